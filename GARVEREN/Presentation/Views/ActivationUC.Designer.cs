namespace Presentation.Views
{
    partial class ActivationUC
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationUC));
            this.btnGuest = new Syncfusion.WinForms.Controls.SfButton();
            this.btnActivate = new Syncfusion.WinForms.Controls.SfButton();
            this.btnCancel = new Syncfusion.WinForms.Controls.SfButton();
            this.SuspendLayout();
            // 
            // btnGuest
            // 
            resources.ApplyResources(this.btnGuest, "btnGuest");
            this.btnGuest.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            this.btnGuest.ForeColor = System.Drawing.Color.White;
            this.btnGuest.Name = "btnGuest";
            this.btnGuest.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            this.btnGuest.Style.ForeColor = System.Drawing.Color.White;
            this.btnGuest.UseVisualStyleBackColor = false;
            this.btnGuest.Click += new System.EventHandler(this.BtnGuest_Click);
            // 
            // btnActivate
            // 
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.btnActivate.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            this.btnActivate.ForeColor = System.Drawing.Color.White;
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            this.btnActivate.Style.ForeColor = System.Drawing.Color.White;
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
            this.btnCancel.Style.ForeColor = System.Drawing.Color.White;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // ActivationUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnGuest);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnCancel);
            this.Name = "ActivationUC";
            this.ResumeLayout(false);
        }

        #endregion

        public Syncfusion.WinForms.Controls.SfButton btnGuest;
        private Syncfusion.WinForms.Controls.SfButton btnActivate;
        public Syncfusion.WinForms.Controls.SfButton btnCancel;
    }
}
