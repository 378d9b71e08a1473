/*
 * Edits the task launch options kept in Settings.Default: each control's change handler writes its
 * value into the settings at once, and the save button persists them with Save before closing.
 * Load fills the current-value labels and the controls from the stored settings. The labels are
 * set nowhere else, so they keep showing the values as they were when the form opened. The four
 * interval boxes are stored together on every change, and their visibility follows the interval
 * check box.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Pendal.Properties;

namespace Pendal
{
    public class Form_Settings : Form
    {
        private Button button_SaveAndClose;

        private Label label_Agent_ipAddress;

        private TextBox textBox_Agent_ipAddress;

        private Label label_Agent_SNMP_Protocol_Version;

        private ComboBox comboBox_Agent_SNMP_Protocol_Version;

        private Label label_Agent_Read_community;

        private TextBox textBox_Agent_Read_community;

        private Label label_Agent_Write_community;

        private TextBox textBox_Agent_Write_community;

        private Label label_OID_COMMAND;

        private TextBox textBox_OID_COMMAND;

        private Label label_OID_REPORT;

        private TextBox textBox_OID_REPORT;

        private Label label_Command_Restart_Task;

        private Label label_Command_Restart_PC;

        private TextBox textBox_Command_Restart_Task;

        private TextBox textBox_Command_Restart_PC;

        private Label label_Task_Name;

        private Label label_Task_File;

        private TextBox textBox_Task_Name;

        private Button button_Task_File_Select;

        private OpenFileDialog openFileDialog_Task_File_Select;

        private Label label_Current_Task_File;

        private Label label_Current_Task_Name;

        private Label label_Current_Command_Restart_PC;

        private Label label_Current_Command_Restart_Task;

        private Label label_Current_OID_REPORT;

        private Label label_Current_OID_COMMAND;

        private Label label_Current_Agent_Write_community;

        private Label label_Current_Agent_Read_community;

        private Label label_Current_Agent_SNMP_Protocol_Version;

        private Label label_Current_Agent_ipAddress;

        private Label label_Current_TaskRestartWithInterval;

        private Label label_Interval;

        private TextBox textBox_Interval;

        private Label label_Current_Task_Args;

        private TextBox textBox_Task_Args;

        private Label label_Task_Args;

        private TextBox textBox_Sys_Disk;

        private Label label_Current_Sys_Disk;

        private Label label_Sys_Disk;

        private Label label_Current_Server_ipAddress;

        private TextBox textBox_Server_ipAddress;

        private Label label_Server_ipAddress;

        private Label label_Current_Server_trapPort;

        private TextBox textBox_Server_trapPort;

        private Label label_Server_trapPort;

        private Label label_Command_Start_Sprut;

        private TextBox textBox_Command_Start_Sprut;

        private Label label_Current_Command_Start_Sprut;

        private CheckBox checkBox_Control_Start_Sprut;

        private NumericUpDown numericUpDown_Interval_Days;

        private NumericUpDown numericUpDown_Interval_Hours;

        private NumericUpDown numericUpDown_Interval_Minutes;

        private NumericUpDown numericUpDown_Interval_Seconds;

        private Label label_Time_Measure_Units;

        private CheckBox checkBox_RunTaskAsAdministrator;

        private Label label_Current_RunTaskAsAdministrator;

        private CheckBox checkBox_KeepTaskAlive;

        private Label label_Current_KeepTaskAlive;

        private CheckBox checkBox_TaskRestartWithInterval;

        private IContainer components;

        public Form_Settings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigning Checked and Value here raises the change handlers wired in
        /// InitializeComponent, so loading also writes the same values back into the settings.
        /// </summary>
        private void Form_Settings_Load(object sender, EventArgs e)
        {
            label_Current_Task_Name.Text = Settings.Default.Task_Name;
            label_Current_Task_Args.Text = Settings.Default.Task_Args;
            label_Current_Task_File.Text = Settings.Default.Task_File;

            checkBox_RunTaskAsAdministrator.Checked = Settings.Default.RunTaskAsAdministrator;
            label_Current_RunTaskAsAdministrator.Text = ((Settings.Default.RunTaskAsAdministrator) ? "Включено" : "Отключено");
            checkBox_KeepTaskAlive.Checked = Settings.Default.KeepTaskAlive;
            label_Current_KeepTaskAlive.Text = ((Settings.Default.KeepTaskAlive) ? "Включено" : "Отключено");
            checkBox_TaskRestartWithInterval.Checked = Settings.Default.TaskRestartWithInterval;
            // Must run before the next line, which reads the text this call leaves in
            // GlobalVariables.DisplayedInterval.
            ShowCurrentInterval();
            label_Current_TaskRestartWithInterval.Text = (Settings.Default.TaskRestartWithInterval ? (GlobalVariables.DisplayedInterval + " Включено") : "Выключено");

            // The boxes start from the stored interval, so changing one keeps the other parts.
            // Each change stores all four boxes, so every part is read before any box is set.
            int intervalDays = Settings.Default.Interval_Days;
            int intervalHours = Settings.Default.Interval_Hours;
            int intervalMinutes = Settings.Default.Interval_Minutes;
            int intervalSeconds = Settings.Default.Interval_Seconds;
            // Setting a box to the value it already holds raises no ValueChanged, so a stored
            // 0/0/0/0 fires no handler, the seconds minimum keeps its designer value and all four
            // boxes show zero.
            numericUpDown_Interval_Days.Value = intervalDays;
            numericUpDown_Interval_Hours.Value = intervalHours;
            numericUpDown_Interval_Minutes.Value = intervalMinutes;
            numericUpDown_Interval_Seconds.Value = intervalSeconds;
            // Called directly because when the stored flag is false the check box was already
            // unchecked, no CheckedChanged fired, and the boxes would otherwise stay visible.
            UpdateIntervalControlsVisibility();
        }

        /// <summary>
        /// Joins the nonzero parts with spaces in day, hour, minute, second order; for example
        /// 1/0/30/0 gives "1 сут. 30 мин.", and all parts zero give "1 мин.".
        /// </summary>
        private void ShowCurrentInterval()
        {
            if (!Settings.Default.TaskRestartWithInterval)
            {
                GlobalVariables.DisplayedInterval = "Выключено";
            }
            else
            {
                int intervalDays = Settings.Default.Interval_Days;
                int intervalHours = Settings.Default.Interval_Hours;
                int intervalMinutes = Settings.Default.Interval_Minutes;
                int intervalSeconds = Settings.Default.Interval_Seconds;

                var intervalParts = new List<string>();

                if (intervalDays > 0) intervalParts.Add($"{intervalDays} сут.");
                if (intervalHours > 0) intervalParts.Add($"{intervalHours} ч.");
                if (intervalMinutes > 0) intervalParts.Add($"{intervalMinutes} мин.");
                if (intervalSeconds > 0) intervalParts.Add($"{intervalSeconds} с.");

                GlobalVariables.DisplayedInterval = intervalParts.Count == 0 ? "1 мин." : string.Join(" ", intervalParts);
            }
        }

        /// <summary>
        /// Runs on every keystroke and stores each partial text, but skips empty text; deleting
        /// "abc" one character at a time stores "ab", then "a", and the empty box leaves "a"
        /// stored.
        /// </summary>
        private void textBox_Task_Name_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBox_Task_Name.Text))
            {
                Settings.Default.Task_Name = textBox_Task_Name.Text;
            }
        }

        /// <summary>
        /// Empty text is skipped as for the task name, so the stored arguments are emptied only by
        /// typing the exact marker text, which stores an empty string instead; each prefix typed on
        /// the way is stored in turn.
        /// </summary>
        private void textBox_Task_Args_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBox_Task_Args.Text))
            {
                if (textBox_Task_Args.Text == "CLEAR-TASK-ARGS")
                {
                    Settings.Default.Task_Args = string.Empty;
                }
                else
                {
                    Settings.Default.Task_Args = textBox_Task_Args.Text;
                }
            }
        }

        /// <summary>
        /// A cancelled dialog leaves the stored path unchanged.
        /// </summary>
        private void button_Task_File_Select_Click(object sender, EventArgs e)
        {
            if (openFileDialog_Task_File_Select.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.Task_File = openFileDialog_Task_File_Select.FileName;
            }
        }

        private void checkBox_RunTaskAsAdministrator_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.RunTaskAsAdministrator = checkBox_RunTaskAsAdministrator.Checked;
        }

        private void checkBox_KeepTaskAlive_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.KeepTaskAlive = checkBox_KeepTaskAlive.Checked;
        }

        /// <summary>
        /// Keeps the interval boxes shown only while restart with interval is on.
        /// </summary>
        private void checkBox_TaskRestartWithInterval_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.TaskRestartWithInterval = checkBox_TaskRestartWithInterval.Checked;
            UpdateIntervalControlsVisibility();
        }

        private void UpdateIntervalControlsVisibility()
        {
            bool isVisible = checkBox_TaskRestartWithInterval.Checked;

            numericUpDown_Interval_Days.Visible = isVisible;
            numericUpDown_Interval_Hours.Visible = isVisible;
            numericUpDown_Interval_Minutes.Visible = isVisible;
            numericUpDown_Interval_Seconds.Visible = isVisible;
            label_Time_Measure_Units.Visible = isVisible;
        }

        /// <summary>
        /// Stores all four boxes together, so a change to one also rewrites the other three from
        /// their boxes. With days, hours and minutes all zero the seconds box gets a minimum of 10,
        /// and NumericUpDown lifts a lower Value up to a new Minimum: lowering 0/0/1/0 to 0/0/0/0
        /// leaves 0/0/0/10. That lift raises ValueChanged and re-enters this method, which sees the
        /// same zero state and stores the lifted values before the outer call stores them again.
        /// </summary>
        private void SaveAllIntervalComponents()
        {
            bool isTimeZero = (int)numericUpDown_Interval_Days.Value == 0 && (int)numericUpDown_Interval_Hours.Value == 0 && (int)numericUpDown_Interval_Minutes.Value == 0;

            if (isTimeZero)
            {
                numericUpDown_Interval_Seconds.Minimum = 10;
            }
            else
            {
                // A nonzero larger part allows zero seconds, as in 0/0/1/0.
                numericUpDown_Interval_Seconds.Minimum = 0;
            }

            Settings.Default.Interval_Days = (int)numericUpDown_Interval_Days.Value;
            Settings.Default.Interval_Hours = (int)numericUpDown_Interval_Hours.Value;
            Settings.Default.Interval_Minutes = (int)numericUpDown_Interval_Minutes.Value;
            Settings.Default.Interval_Seconds = (int)numericUpDown_Interval_Seconds.Value;
        }

        /// <summary>
        /// All four box handlers call the same method, so the order in which boxes change does not
        /// matter.
        /// </summary>
        private void numericUpDown_Interval_Days_ValueChanged(object sender, EventArgs e)
        {
            SaveAllIntervalComponents();
        }

        private void numericUpDown_Interval_Hours_ValueChanged(object sender, EventArgs e)
        {
            SaveAllIntervalComponents();
        }

        private void numericUpDown_Interval_Minutes_ValueChanged(object sender, EventArgs e)
        {
            SaveAllIntervalComponents();
        }

        private void numericUpDown_Interval_Seconds_ValueChanged(object sender, EventArgs e)
        {
            SaveAllIntervalComponents();
        }

        /// <summary>
        /// This is the form's only call to Save; closing by other means does not reach it.
        /// </summary>
        private void button_SaveAndClose_Click(object sender, EventArgs e)
        {
            Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// Disposes the designer container only when disposing from code and when it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires each handler used above. The NumericUpDown
        /// boxes are set up between BeginInit and EndInit, and layout stays suspended until all
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Settings));
            button_SaveAndClose = new Button();
            label_Task_Name = new Label();
            label_Task_File = new Label();
            textBox_Task_Name = new TextBox();
            button_Task_File_Select = new Button();
            openFileDialog_Task_File_Select = new OpenFileDialog();
            label_Current_Task_File = new Label();
            label_Current_Task_Name = new Label();
            label_Current_TaskRestartWithInterval = new Label();
            label_Current_Task_Args = new Label();
            textBox_Task_Args = new TextBox();
            label_Task_Args = new Label();
            numericUpDown_Interval_Days = new NumericUpDown();
            numericUpDown_Interval_Hours = new NumericUpDown();
            numericUpDown_Interval_Minutes = new NumericUpDown();
            numericUpDown_Interval_Seconds = new NumericUpDown();
            label_Time_Measure_Units = new Label();
            checkBox_RunTaskAsAdministrator = new CheckBox();
            label_Current_RunTaskAsAdministrator = new Label();
            checkBox_KeepTaskAlive = new CheckBox();
            label_Current_KeepTaskAlive = new Label();
            checkBox_TaskRestartWithInterval = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Interval_Days).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Interval_Hours).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Interval_Minutes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Interval_Seconds).BeginInit();
            SuspendLayout();
            // 
            // button_SaveAndClose
            // 
            button_SaveAndClose.Location = new Point(367, 607);
            button_SaveAndClose.Name = "button_SaveAndClose";
            button_SaveAndClose.Size = new Size(143, 23);
            button_SaveAndClose.TabIndex = 0;
            button_SaveAndClose.Text = "Сохранить и закрыть";
            button_SaveAndClose.UseVisualStyleBackColor = true;
            button_SaveAndClose.Click += button_SaveAndClose_Click;
            // 
            // label_Task_Name
            // 
            label_Task_Name.AutoSize = true;
            label_Task_Name.Location = new Point(12, 22);
            label_Task_Name.Name = "label_Task_Name";
            label_Task_Name.Size = new Size(99, 15);
            label_Task_Name.TabIndex = 17;
            label_Task_Name.Text = "Название задачи";
            // 
            // label_Task_File
            // 
            label_Task_File.AutoSize = true;
            label_Task_File.Location = new Point(12, 85);
            label_Task_File.Name = "label_Task_File";
            label_Task_File.Size = new Size(120, 15);
            label_Task_File.TabIndex = 18;
            label_Task_File.Text = "Путь к файлу задачи";
            // 
            // textBox_Task_Name
            // 
            textBox_Task_Name.BorderStyle = BorderStyle.FixedSingle;
            textBox_Task_Name.Location = new Point(200, 19);
            textBox_Task_Name.MaxLength = 1024;
            textBox_Task_Name.Name = "textBox_Task_Name";
            textBox_Task_Name.Size = new Size(183, 23);
            textBox_Task_Name.TabIndex = 19;
            textBox_Task_Name.TextChanged += textBox_Task_Name_TextChanged;
            // 
            // button_Task_File_Select
            // 
            button_Task_File_Select.Location = new Point(200, 81);
            button_Task_File_Select.Name = "button_Task_File_Select";
            button_Task_File_Select.Size = new Size(183, 23);
            button_Task_File_Select.TabIndex = 20;
            button_Task_File_Select.Text = "Выбрать";
            button_Task_File_Select.UseVisualStyleBackColor = true;
            button_Task_File_Select.Click += button_Task_File_Select_Click;
            // 
            // openFileDialog_Task_File_Select
            // 
            openFileDialog_Task_File_Select.FileName = "openFileDialog1";
            // 
            // label_Current_Task_File
            // 
            label_Current_Task_File.AutoSize = true;
            label_Current_Task_File.Location = new Point(402, 85);
            label_Current_Task_File.Name = "label_Current_Task_File";
            label_Current_Task_File.Size = new Size(0, 15);
            label_Current_Task_File.TabIndex = 30;
            // 
            // label_Current_Task_Name
            // 
            label_Current_Task_Name.AutoSize = true;
            label_Current_Task_Name.Location = new Point(402, 22);
            label_Current_Task_Name.Name = "label_Current_Task_Name";
            label_Current_Task_Name.Size = new Size(0, 15);
            label_Current_Task_Name.TabIndex = 29;
            // 
            // label_Current_TaskRestartWithInterval
            // 
            label_Current_TaskRestartWithInterval.AutoSize = true;
            label_Current_TaskRestartWithInterval.Location = new Point(402, 183);
            label_Current_TaskRestartWithInterval.Name = "label_Current_TaskRestartWithInterval";
            label_Current_TaskRestartWithInterval.Size = new Size(0, 15);
            label_Current_TaskRestartWithInterval.TabIndex = 33;
            // 
            // label_Current_Task_Args
            // 
            label_Current_Task_Args.AutoSize = true;
            label_Current_Task_Args.Location = new Point(402, 52);
            label_Current_Task_Args.Name = "label_Current_Task_Args";
            label_Current_Task_Args.Size = new Size(0, 15);
            label_Current_Task_Args.TabIndex = 37;
            // 
            // textBox_Task_Args
            // 
            textBox_Task_Args.BorderStyle = BorderStyle.FixedSingle;
            textBox_Task_Args.Location = new Point(200, 49);
            textBox_Task_Args.MaxLength = 1024;
            textBox_Task_Args.Name = "textBox_Task_Args";
            textBox_Task_Args.Size = new Size(183, 23);
            textBox_Task_Args.TabIndex = 36;
            textBox_Task_Args.TextChanged += textBox_Task_Args_TextChanged;
            // 
            // label_Task_Args
            // 
            label_Task_Args.AutoSize = true;
            label_Task_Args.Location = new Point(12, 52);
            label_Task_Args.Name = "label_Task_Args";
            label_Task_Args.Size = new Size(172, 15);
            label_Task_Args.TabIndex = 35;
            label_Task_Args.Text = "Аргументы задачи (если есть)";
            // 
            // numericUpDown_Interval_Days
            // 
            numericUpDown_Interval_Days.Location = new Point(200, 181);
            numericUpDown_Interval_Days.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            numericUpDown_Interval_Days.Name = "numericUpDown_Interval_Days";
            numericUpDown_Interval_Days.Size = new Size(40, 23);
            numericUpDown_Interval_Days.TabIndex = 38;
            numericUpDown_Interval_Days.ValueChanged += numericUpDown_Interval_Days_ValueChanged;
            // 
            // numericUpDown_Interval_Hours
            // 
            numericUpDown_Interval_Hours.Location = new Point(248, 181);
            numericUpDown_Interval_Hours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            numericUpDown_Interval_Hours.Name = "numericUpDown_Interval_Hours";
            numericUpDown_Interval_Hours.Size = new Size(40, 23);
            numericUpDown_Interval_Hours.TabIndex = 39;
            numericUpDown_Interval_Hours.ValueChanged += numericUpDown_Interval_Hours_ValueChanged;
            // 
            // numericUpDown_Interval_Minutes
            // 
            numericUpDown_Interval_Minutes.Location = new Point(296, 181);
            numericUpDown_Interval_Minutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            numericUpDown_Interval_Minutes.Name = "numericUpDown_Interval_Minutes";
            numericUpDown_Interval_Minutes.Size = new Size(40, 23);
            numericUpDown_Interval_Minutes.TabIndex = 40;
            numericUpDown_Interval_Minutes.ValueChanged += numericUpDown_Interval_Minutes_ValueChanged;
            // 
            // numericUpDown_Interval_Seconds
            // 
            numericUpDown_Interval_Seconds.Location = new Point(343, 181);
            numericUpDown_Interval_Seconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            numericUpDown_Interval_Seconds.Name = "numericUpDown_Interval_Seconds";
            numericUpDown_Interval_Seconds.RightToLeft = RightToLeft.Yes;
            numericUpDown_Interval_Seconds.Size = new Size(40, 23);
            numericUpDown_Interval_Seconds.TabIndex = 41;
            numericUpDown_Interval_Seconds.ValueChanged += numericUpDown_Interval_Seconds_ValueChanged;
            // 
            // label_Time_Measure_Units
            // 
            label_Time_Measure_Units.AutoSize = true;
            label_Time_Measure_Units.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            label_Time_Measure_Units.Location = new Point(200, 204);
            label_Time_Measure_Units.Name = "label_Time_Measure_Units";
            label_Time_Measure_Units.Size = new Size(173, 13);
            label_Time_Measure_Units.TabIndex = 42;
            label_Time_Measure_Units.Text = "  сут.           ч.          мин.        сек.";
            // 
            // checkBox_RunTaskAsAdministrator
            // 
            checkBox_RunTaskAsAdministrator.AutoSize = true;
            checkBox_RunTaskAsAdministrator.Location = new Point(12, 118);
            checkBox_RunTaskAsAdministrator.Name = "checkBox_RunTaskAsAdministrator";
            checkBox_RunTaskAsAdministrator.Size = new Size(252, 19);
            checkBox_RunTaskAsAdministrator.TabIndex = 43;
            checkBox_RunTaskAsAdministrator.Text = "Запуск задачи от имени администратора";
            checkBox_RunTaskAsAdministrator.UseVisualStyleBackColor = true;
            checkBox_RunTaskAsAdministrator.CheckedChanged += checkBox_RunTaskAsAdministrator_CheckedChanged;
            // 
            // label_Current_RunTaskAsAdministrator
            // 
            label_Current_RunTaskAsAdministrator.AutoSize = true;
            label_Current_RunTaskAsAdministrator.Location = new Point(402, 122);
            label_Current_RunTaskAsAdministrator.Name = "label_Current_RunTaskAsAdministrator";
            label_Current_RunTaskAsAdministrator.Size = new Size(0, 15);
            label_Current_RunTaskAsAdministrator.TabIndex = 44;
            // 
            // checkBox_KeepTaskAlive
            // 
            checkBox_KeepTaskAlive.AutoSize = true;
            checkBox_KeepTaskAlive.Location = new Point(12, 150);
            checkBox_KeepTaskAlive.Name = "checkBox_KeepTaskAlive";
            checkBox_KeepTaskAlive.Size = new Size(214, 19);
            checkBox_KeepTaskAlive.TabIndex = 45;
            checkBox_KeepTaskAlive.Text = "Поддержание выполнения задачи";
            checkBox_KeepTaskAlive.UseVisualStyleBackColor = true;
            checkBox_KeepTaskAlive.CheckedChanged += checkBox_KeepTaskAlive_CheckedChanged;
            // 
            // label_Current_KeepTaskAlive
            // 
            label_Current_KeepTaskAlive.AutoSize = true;
            label_Current_KeepTaskAlive.Location = new Point(402, 151);
            label_Current_KeepTaskAlive.Name = "label_Current_KeepTaskAlive";
            label_Current_KeepTaskAlive.Size = new Size(0, 15);
            label_Current_KeepTaskAlive.TabIndex = 46;
            // 
            // checkBox_TaskRestartWithInterval
            // 
            checkBox_TaskRestartWithInterval.AutoSize = true;
            checkBox_TaskRestartWithInterval.Location = new Point(12, 182);
            checkBox_TaskRestartWithInterval.Name = "checkBox_TaskRestartWithInterval";
            checkBox_TaskRestartWithInterval.Size = new Size(169, 19);
            checkBox_TaskRestartWithInterval.TabIndex = 47;
            checkBox_TaskRestartWithInterval.Text = "Перезапуск с интервалом";
            checkBox_TaskRestartWithInterval.UseVisualStyleBackColor = true;
            checkBox_TaskRestartWithInterval.CheckedChanged += checkBox_TaskRestartWithInterval_CheckedChanged;
            // 
            // Form_Settings
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(881, 640);
            Controls.Add(checkBox_TaskRestartWithInterval);
            Controls.Add(label_Current_KeepTaskAlive);
            Controls.Add(checkBox_KeepTaskAlive);
            Controls.Add(label_Current_RunTaskAsAdministrator);
            Controls.Add(checkBox_RunTaskAsAdministrator);
            Controls.Add(label_Time_Measure_Units);
            Controls.Add(numericUpDown_Interval_Seconds);
            Controls.Add(numericUpDown_Interval_Minutes);
            Controls.Add(numericUpDown_Interval_Hours);
            Controls.Add(numericUpDown_Interval_Days);
            Controls.Add(label_Current_Task_Args);
            Controls.Add(textBox_Task_Args);
            Controls.Add(label_Task_Args);
            Controls.Add(label_Current_TaskRestartWithInterval);
            Controls.Add(label_Current_Task_File);
            Controls.Add(label_Current_Task_Name);
            Controls.Add(button_Task_File_Select);
            Controls.Add(textBox_Task_Name);
            Controls.Add(label_Task_File);
            Controls.Add(label_Task_Name);
            Controls.Add(button_SaveAndClose);
            Font = new Font("Segoe UI", 9F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Form_Settings";
            Text = "Параметры";
            Load += Form_Settings_Load;
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Interval_Days).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Interval_Hours).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Interval_Minutes).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Interval_Seconds).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
