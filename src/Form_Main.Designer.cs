namespace Pendal
{
    partial class Form_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            label_Info = new System.Windows.Forms.Label();
            timer_RestartTaskWithInterval = new System.Windows.Forms.Timer(components);
            menuStrip_Меню = new System.Windows.Forms.MenuStrip();
            ToolStripMenuItem_Файл = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_Файл_Выход = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_Настройка = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_Настройка_Параметры = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_Справка = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_Справка_ИнструкцияПользователя = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_Справка_ОПрограмме = new System.Windows.Forms.ToolStripMenuItem();
            label_Версия = new System.Windows.Forms.Label();
            menuStrip_Меню.SuspendLayout();
            SuspendLayout();
            // 
            // label_Info
            // 
            label_Info.AutoSize = true;
            label_Info.Location = new System.Drawing.Point(32, 63);
            label_Info.Name = "label_Info";
            label_Info.Size = new System.Drawing.Size(28, 15);
            label_Info.TabIndex = 0;
            label_Info.Text = "Info";
            // 
            // timer_RestartTaskWithInterval
            // 
            timer_RestartTaskWithInterval.Interval = 3600000;
            timer_RestartTaskWithInterval.Tick += timer_RestartTaskWithInterval_Tick;
            // 
            // menuStrip_Меню
            // 
            menuStrip_Меню.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripMenuItem_Файл, ToolStripMenuItem_Настройка, ToolStripMenuItem_Справка });
            menuStrip_Меню.Location = new System.Drawing.Point(0, 0);
            menuStrip_Меню.Name = "menuStrip_Меню";
            menuStrip_Меню.Size = new System.Drawing.Size(361, 24);
            menuStrip_Меню.TabIndex = 1;
            menuStrip_Меню.Text = "menuStrip_Меню";
            // 
            // ToolStripMenuItem_Файл
            // 
            ToolStripMenuItem_Файл.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripMenuItem_Файл_Выход });
            ToolStripMenuItem_Файл.Name = "ToolStripMenuItem_Файл";
            ToolStripMenuItem_Файл.Size = new System.Drawing.Size(48, 20);
            ToolStripMenuItem_Файл.Text = "Файл";
            // 
            // ToolStripMenuItem_Файл_Выход
            // 
            ToolStripMenuItem_Файл_Выход.Name = "ToolStripMenuItem_Файл_Выход";
            ToolStripMenuItem_Файл_Выход.Size = new System.Drawing.Size(108, 22);
            ToolStripMenuItem_Файл_Выход.Text = "Выход";
            ToolStripMenuItem_Файл_Выход.Click += toolStripMenuItem_Файл_Выход_Click;
            // 
            // ToolStripMenuItem_Настройка
            // 
            ToolStripMenuItem_Настройка.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripMenuItem_Настройка_Параметры });
            ToolStripMenuItem_Настройка.Name = "ToolStripMenuItem_Настройка";
            ToolStripMenuItem_Настройка.Size = new System.Drawing.Size(78, 20);
            ToolStripMenuItem_Настройка.Text = "Настройка";
            // 
            // ToolStripMenuItem_Настройка_Параметры
            // 
            ToolStripMenuItem_Настройка_Параметры.Name = "ToolStripMenuItem_Настройка_Параметры";
            ToolStripMenuItem_Настройка_Параметры.Size = new System.Drawing.Size(138, 22);
            ToolStripMenuItem_Настройка_Параметры.Text = "Параметры";
            ToolStripMenuItem_Настройка_Параметры.Click += ToolStripMenuItem_Настройка_Параметры_Click;
            // 
            // ToolStripMenuItem_Справка
            // 
            ToolStripMenuItem_Справка.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripMenuItem_Справка_ИнструкцияПользователя, ToolStripMenuItem_Справка_ОПрограмме });
            ToolStripMenuItem_Справка.Name = "ToolStripMenuItem_Справка";
            ToolStripMenuItem_Справка.Size = new System.Drawing.Size(65, 20);
            ToolStripMenuItem_Справка.Text = "Справка";
            // 
            // ToolStripMenuItem_Справка_ИнструкцияПользователя
            // 
            ToolStripMenuItem_Справка_ИнструкцияПользователя.Name = "ToolStripMenuItem_Справка_ИнструкцияПользователя";
            ToolStripMenuItem_Справка_ИнструкцияПользователя.Size = new System.Drawing.Size(218, 22);
            ToolStripMenuItem_Справка_ИнструкцияПользователя.Text = "Инструкция пользователя";
            ToolStripMenuItem_Справка_ИнструкцияПользователя.Click += toolStripMenuItem_Справка_ИнструкцияПользователя_Click;
            // 
            // ToolStripMenuItem_Справка_ОПрограмме
            // 
            ToolStripMenuItem_Справка_ОПрограмме.Name = "ToolStripMenuItem_Справка_ОПрограмме";
            ToolStripMenuItem_Справка_ОПрограмме.Size = new System.Drawing.Size(218, 22);
            ToolStripMenuItem_Справка_ОПрограмме.Text = "О программе";
            ToolStripMenuItem_Справка_ОПрограмме.Click += toolStripMenuItem_Справка_ОПрограмме_Click;
            // 
            // label_Версия
            // 
            label_Версия.AutoSize = true;
            label_Версия.Location = new System.Drawing.Point(2, 152);
            label_Версия.Name = "label_Версия";
            label_Версия.Size = new System.Drawing.Size(0, 15);
            label_Версия.TabIndex = 2;
            // 
            // Form_Main
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(361, 171);
            Controls.Add(label_Версия);
            Controls.Add(label_Info);
            Controls.Add(menuStrip_Меню);
            Font = new System.Drawing.Font("Segoe UI", 9F);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip_Меню;
            Name = "Form_Main";
            Text = "Пендаль";
            Load += Form_Main_Load;
            FormClosed += Form_Main_FormClosed;
            menuStrip_Меню.ResumeLayout(false);
            menuStrip_Меню.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.Timer timer_RestartTaskWithInterval;
        private System.Windows.Forms.MenuStrip menuStrip_Меню;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Файл;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Файл_Выход;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Настройка;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Настройка_Параметры;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Справка;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Справка_ИнструкцияПользователя;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Справка_ОПрограмме;
        private System.Windows.Forms.Label label_Версия;
    }
}
