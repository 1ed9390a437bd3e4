namespace Presentation.Views
{
    partial class SetCustomPressure
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetCustomPressure));
            numPressure = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            lblEnterPressure = new System.Windows.Forms.Label();
            btnConfirm = new Syncfusion.WinForms.Controls.SfButton();
            ttSetPressure = new Syncfusion.Windows.Forms.SfToolTip(components);
            lblRange = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)numPressure).BeginInit();
            SuspendLayout();
            // 
            // numPressure
            // 
            resources.ApplyResources(numPressure, "numPressure");
            numPressure.BeforeTouchSize = new System.Drawing.Size(137, 27);
            numPressure.DecimalPlaces = 1;
            numPressure.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numPressure.Maximum = new decimal(new int[] { 93, 0, 0, 65536 });
            numPressure.Minimum = new decimal(new int[] { 750, 0, 0, 131072 });
            numPressure.Name = "numPressure";
            ttSetPressure.SetToolTip(numPressure, "Range allowed: 7,50 to 9,30 BAR");
            numPressure.Value = new decimal(new int[] { 750, 0, 0, 131072 });
            numPressure.KeyPress += numPressure_KeyPress;
            // 
            // lblEnterPressure
            // 
            resources.ApplyResources(lblEnterPressure, "lblEnterPressure");
            lblEnterPressure.Name = "lblEnterPressure";
            // 
            // btnConfirm
            // 
            resources.ApplyResources(btnConfirm, "btnConfirm");
            btnConfirm.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            btnConfirm.ForeColor = System.Drawing.Color.White;
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            btnConfirm.Style.ForeColor = System.Drawing.Color.White;
            btnConfirm.TabStop = false;
            btnConfirm.UseVisualStyleBackColor = false;
            btnConfirm.Click += btnConfirm_Click;
            // 
            // lblRange
            // 
            resources.ApplyResources(lblRange, "lblRange");
            lblRange.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblRange.Name = "lblRange";
            // 
            // SetCustomPressure
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(lblRange);
            Controls.Add(numPressure);
            Controls.Add(lblEnterPressure);
            Controls.Add(btnConfirm);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetCustomPressure";
            ShowIcon = false;
            Load += SetCustomPressure_Load;
            ((System.ComponentModel.ISupportInitialize)numPressure).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public Syncfusion.Windows.Forms.Tools.NumericUpDownExt numPressure;
        private System.Windows.Forms.Label lblEnterPressure;
        private Syncfusion.WinForms.Controls.SfButton btnConfirm;
        private Syncfusion.Windows.Forms.SfToolTip ttSetPressure;
        private System.Windows.Forms.Label lblRange;
    }
}
