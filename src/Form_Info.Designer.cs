namespace Pendal {
    partial class Form_Info {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Info));
            this.textBox_Content = new System.Windows.Forms.TextBox();
            this.button_FormClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_Content
            // 
            this.textBox_Content.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.textBox_Content.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Content.Location = new System.Drawing.Point(0, 0);
            this.textBox_Content.Multiline = true;
            this.textBox_Content.Name = "textBox_Content";
            this.textBox_Content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Content.Size = new System.Drawing.Size(800, 395);
            this.textBox_Content.TabIndex = 1;
            // 
            // button_FormClose
            // 
            this.button_FormClose.Location = new System.Drawing.Point(363, 414);
            this.button_FormClose.Name = "button_FormClose";
            this.button_FormClose.Size = new System.Drawing.Size(75, 23);
            this.button_FormClose.TabIndex = 1;
            this.button_FormClose.Text = "Закрыть";
            this.button_FormClose.UseVisualStyleBackColor = true;
            this.button_FormClose.Click += new System.EventHandler(this.button_FormClose_Click);
            // 
            // Form_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.button_FormClose);
            this.Controls.Add(this.textBox_Content);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Info";
            this.Text = "О программе";
            this.Load += new System.EventHandler(this.Form_Info_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_FormClose;
        public System.Windows.Forms.TextBox textBox_Content;
    }
}
