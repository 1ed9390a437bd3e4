namespace Presentation.Views
{
    partial class ConfigurationUC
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationUC));
            this.panel1 = new System.Windows.Forms.Panel();
            this.numPSetPoint = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.lblPSetPoint = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtpTimeAndDate = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.lblTimeAndDate = new System.Windows.Forms.Label();
            this.ttConfiguration = new Syncfusion.Windows.Forms.SfToolTip(this.components);
            this.btnSaveChanges = new Syncfusion.WinForms.Controls.SfButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblCANTerminationInfo = new System.Windows.Forms.Label();
            this.cbCANTermination = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPSetPoint)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTimeAndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTimeAndDate.Calendar)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.numPSetPoint);
            this.panel1.Controls.Add(this.lblPSetPoint);
            this.panel1.Name = "panel1";
            this.ttConfiguration.SetToolTip(this.panel1, "Range allowed: 7,50 to 9,30 BAR");
            // 
            // numPSetPoint
            // 
            resources.ApplyResources(this.numPSetPoint, "numPSetPoint");
            this.numPSetPoint.BeforeTouchSize = new System.Drawing.Size(137, 27);
            this.numPSetPoint.DecimalPlaces = 1;
            this.numPSetPoint.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numPSetPoint.Maximum = new decimal(new int[] {
            93,
            0,
            0,
            65536});
            this.numPSetPoint.Minimum = new decimal(new int[] {
            750,
            0,
            0,
            131072});
            this.numPSetPoint.Name = "numPSetPoint";
            this.numPSetPoint.Value = new decimal(new int[] {
            750,
            0,
            0,
            131072});
            this.numPSetPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numPSetPoint_KeyPress);
            // 
            // lblPSetPoint
            // 
            resources.ApplyResources(this.lblPSetPoint, "lblPSetPoint");
            this.lblPSetPoint.Name = "lblPSetPoint";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dtpTimeAndDate);
            this.panel2.Controls.Add(this.lblTimeAndDate);
            this.panel2.Name = "panel2";
            // 
            // dtpTimeAndDate
            // 
            resources.ApplyResources(this.dtpTimeAndDate, "dtpTimeAndDate");
            this.dtpTimeAndDate.BorderColor = System.Drawing.Color.Empty;
            // 
            // 
            // 
            this.dtpTimeAndDate.Calendar.AccessibleDescription = resources.GetString("dtpTimeAndDate.Calendar.AccessibleDescription");
            this.dtpTimeAndDate.Calendar.AccessibleName = resources.GetString("dtpTimeAndDate.Calendar.AccessibleName");
            this.dtpTimeAndDate.Calendar.AllowMultipleSelection = false;
            this.dtpTimeAndDate.Calendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dtpTimeAndDate.Calendar.Anchor")));
            this.dtpTimeAndDate.Calendar.AutoScroll = ((bool)(resources.GetObject("dtpTimeAndDate.Calendar.AutoScroll")));
            this.dtpTimeAndDate.Calendar.AutoSize = ((bool)(resources.GetObject("dtpTimeAndDate.Calendar.AutoSize")));
            this.dtpTimeAndDate.Calendar.AutoSizeMode = ((System.Windows.Forms.AutoSizeMode)(resources.GetObject("dtpTimeAndDate.Calendar.AutoSizeMode")));
            this.dtpTimeAndDate.Calendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtpTimeAndDate.Calendar.BackgroundImage")));
            this.dtpTimeAndDate.Calendar.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("dtpTimeAndDate.Calendar.BackgroundImageLayout")));
            this.dtpTimeAndDate.Calendar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(211)))), ((int)(((byte)(212)))));
            this.dtpTimeAndDate.Calendar.BottomHeight = 30;
            this.dtpTimeAndDate.Calendar.Culture = new System.Globalization.CultureInfo("en-US");
            this.dtpTimeAndDate.Calendar.DayNamesFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dtpTimeAndDate.Calendar.DaysFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtpTimeAndDate.Calendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dtpTimeAndDate.Calendar.Dock")));
            this.dtpTimeAndDate.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("dtpTimeAndDate.Calendar.Font")));
            this.dtpTimeAndDate.Calendar.HeaderFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dtpTimeAndDate.Calendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dtpTimeAndDate.Calendar.ImeMode")));
            this.dtpTimeAndDate.Calendar.Iso8601CalenderFormat = false;
            this.dtpTimeAndDate.Calendar.Location = ((System.Drawing.Point)(resources.GetObject("dtpTimeAndDate.Calendar.Location")));
            this.dtpTimeAndDate.Calendar.MaximumSize = ((System.Drawing.Size)(resources.GetObject("dtpTimeAndDate.Calendar.MaximumSize")));
            this.dtpTimeAndDate.Calendar.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(165)))), ((int)(((byte)(220)))));
            this.dtpTimeAndDate.Calendar.Name = "monthCalendar";
            // 
            // 
            // 
            this.dtpTimeAndDate.Calendar.NoneButton.AccessibleDescription = resources.GetString("dtpTimeAndDate.Calendar.NoneButton.AccessibleDescription");
            this.dtpTimeAndDate.Calendar.NoneButton.AccessibleName = resources.GetString("dtpTimeAndDate.Calendar.NoneButton.AccessibleName");
            this.dtpTimeAndDate.Calendar.NoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.Anchor")));
            this.dtpTimeAndDate.Calendar.NoneButton.AutoSize = ((bool)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.AutoSize")));
            this.dtpTimeAndDate.Calendar.NoneButton.AutoSizeMode = ((System.Windows.Forms.AutoSizeMode)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.AutoSizeMode")));
            this.dtpTimeAndDate.Calendar.NoneButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.BackgroundImage")));
            this.dtpTimeAndDate.Calendar.NoneButton.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.BackgroundImageLayout")));
            this.dtpTimeAndDate.Calendar.NoneButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.Dock")));
            this.dtpTimeAndDate.Calendar.NoneButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.FlatStyle")));
            this.dtpTimeAndDate.Calendar.NoneButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.ImageAlign")));
            this.dtpTimeAndDate.Calendar.NoneButton.ImageIndex = ((int)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.ImageIndex")));
            this.dtpTimeAndDate.Calendar.NoneButton.ImageKey = resources.GetString("dtpTimeAndDate.Calendar.NoneButton.ImageKey");
            this.dtpTimeAndDate.Calendar.NoneButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.ImeMode")));
            this.dtpTimeAndDate.Calendar.NoneButton.Location = ((System.Drawing.Point)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.Location")));
            this.dtpTimeAndDate.Calendar.NoneButton.MaximumSize = ((System.Drawing.Size)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.MaximumSize")));
            this.dtpTimeAndDate.Calendar.NoneButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.RightToLeft")));
            this.dtpTimeAndDate.Calendar.NoneButton.Size = ((System.Drawing.Size)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.Size")));
            this.dtpTimeAndDate.Calendar.NoneButton.Text = resources.GetString("dtpTimeAndDate.Calendar.NoneButton.Text");
            this.dtpTimeAndDate.Calendar.NoneButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.TextAlign")));
            this.dtpTimeAndDate.Calendar.NoneButton.TextImageRelation = ((System.Windows.Forms.TextImageRelation)(resources.GetObject("dtpTimeAndDate.Calendar.NoneButton.TextImageRelation")));
            this.dtpTimeAndDate.Calendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dtpTimeAndDate.Calendar.RightToLeft")));
            this.dtpTimeAndDate.Calendar.Size = ((System.Drawing.Size)(resources.GetObject("dtpTimeAndDate.Calendar.Size")));
            this.dtpTimeAndDate.Calendar.SizeToFit = true;
            this.dtpTimeAndDate.Calendar.TabIndex = ((int)(resources.GetObject("dtpTimeAndDate.Calendar.TabIndex")));
            // 
            // 
            // 
            this.dtpTimeAndDate.Calendar.TodayButton.AccessibleDescription = resources.GetString("dtpTimeAndDate.Calendar.TodayButton.AccessibleDescription");
            this.dtpTimeAndDate.Calendar.TodayButton.AccessibleName = resources.GetString("dtpTimeAndDate.Calendar.TodayButton.AccessibleName");
            this.dtpTimeAndDate.Calendar.TodayButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.Anchor")));
            this.dtpTimeAndDate.Calendar.TodayButton.AutoSize = ((bool)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.AutoSize")));
            this.dtpTimeAndDate.Calendar.TodayButton.AutoSizeMode = ((System.Windows.Forms.AutoSizeMode)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.AutoSizeMode")));
            this.dtpTimeAndDate.Calendar.TodayButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.BackgroundImage")));
            this.dtpTimeAndDate.Calendar.TodayButton.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.BackgroundImageLayout")));
            this.dtpTimeAndDate.Calendar.TodayButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.Dock")));
            this.dtpTimeAndDate.Calendar.TodayButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.FlatStyle")));
            this.dtpTimeAndDate.Calendar.TodayButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.ImageAlign")));
            this.dtpTimeAndDate.Calendar.TodayButton.ImageIndex = ((int)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.ImageIndex")));
            this.dtpTimeAndDate.Calendar.TodayButton.ImageKey = resources.GetString("dtpTimeAndDate.Calendar.TodayButton.ImageKey");
            this.dtpTimeAndDate.Calendar.TodayButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.ImeMode")));
            this.dtpTimeAndDate.Calendar.TodayButton.Location = ((System.Drawing.Point)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.Location")));
            this.dtpTimeAndDate.Calendar.TodayButton.MaximumSize = ((System.Drawing.Size)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.MaximumSize")));
            this.dtpTimeAndDate.Calendar.TodayButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.RightToLeft")));
            this.dtpTimeAndDate.Calendar.TodayButton.Size = ((System.Drawing.Size)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.Size")));
            this.dtpTimeAndDate.Calendar.TodayButton.Text = resources.GetString("dtpTimeAndDate.Calendar.TodayButton.Text");
            this.dtpTimeAndDate.Calendar.TodayButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.TextAlign")));
            this.dtpTimeAndDate.Calendar.TodayButton.TextImageRelation = ((System.Windows.Forms.TextImageRelation)(resources.GetObject("dtpTimeAndDate.Calendar.TodayButton.TextImageRelation")));
            this.dtpTimeAndDate.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtpTimeAndDate.CalendarFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtpTimeAndDate.CalendarSize = new System.Drawing.Size(189, 176);
            this.dtpTimeAndDate.Checked = false;
            this.dtpTimeAndDate.Culture = new System.Globalization.CultureInfo("en-US");
            this.dtpTimeAndDate.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpTimeAndDate.DropDownImage = null;
            this.dtpTimeAndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeAndDate.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(165)))), ((int)(((byte)(220)))));
            this.dtpTimeAndDate.MinValue = new System.DateTime(((long)(0)));
            this.dtpTimeAndDate.Name = "dtpTimeAndDate";
            this.dtpTimeAndDate.NoneButtonVisible = false;
            this.dtpTimeAndDate.ShowCheckBox = false;
            this.dtpTimeAndDate.ShowUpDown = true;
            this.dtpTimeAndDate.Value = new System.DateTime(2023, 11, 9, 0, 0, 0, 0);
            this.dtpTimeAndDate.ValueChanged += new System.EventHandler(this.dtpTimeAndDate_ValueChanged);
            // 
            // lblTimeAndDate
            // 
            resources.ApplyResources(this.lblTimeAndDate, "lblTimeAndDate");
            this.lblTimeAndDate.Name = "lblTimeAndDate";
            // 
            // btnSaveChanges
            // 
            resources.ApplyResources(this.btnSaveChanges, "btnSaveChanges");
            this.btnSaveChanges.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
            this.btnSaveChanges.ForeColor = System.Drawing.Color.White;
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
            this.btnSaveChanges.Style.ForeColor = System.Drawing.Color.White;
            this.btnSaveChanges.UseVisualStyleBackColor = false;
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSaveChanges_Click);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblCANTerminationInfo);
            this.panel4.Controls.Add(this.cbCANTermination);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Name = "panel4";
            // 
            // lblCANTerminationInfo
            // 
            resources.ApplyResources(this.lblCANTerminationInfo, "lblCANTerminationInfo");
            this.lblCANTerminationInfo.Name = "lblCANTerminationInfo";
            // 
            // cbCANTermination
            // 
            resources.ApplyResources(this.cbCANTermination, "cbCANTermination");
            this.cbCANTermination.Name = "cbCANTermination";
            this.cbCANTermination.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.Name = "lblWarning";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.comboBox1);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Name = "panel3";
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3"),
            resources.GetString("comboBox1.Items4"),
            resources.GetString("comboBox1.Items5")});
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // ConfigurationUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.btnSaveChanges);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ConfigurationUC";
            this.Load += new System.EventHandler(this.ConfigurationUC_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPSetPoint)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTimeAndDate.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTimeAndDate)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblElectrovalveState;
        private System.Windows.Forms.Label lblPsiPoint;
        private System.Windows.Forms.Label lblPSetPoint;
        public Syncfusion.Windows.Forms.Tools.NumericUpDownExt numPSetPoint;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTimeAndDate;
        private Syncfusion.WinForms.Controls.SfButton btnSaveChanges;
        public Syncfusion.Windows.Forms.SfToolTip ttConfiguration;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dtpTimeAndDate;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbCANTermination;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblCANTerminationInfo;
    }
}
