namespace Presentation.Views
{
  partial class HavingLicenseUC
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HavingLicenseUC));
      btnExit = new Syncfusion.WinForms.Controls.SfButton();
      tbLicense = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
      lblEnterLicense = new System.Windows.Forms.Label();
      btnValidate = new Syncfusion.WinForms.Controls.SfButton();
      ((System.ComponentModel.ISupportInitialize)tbLicense).BeginInit();
      SuspendLayout();
      // 
      // btnExit
      // 
      resources.ApplyResources(btnExit, "btnExit");
      btnExit.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
      btnExit.ForeColor = System.Drawing.Color.White;
      btnExit.Name = "btnExit";
      btnExit.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
      btnExit.Style.ForeColor = System.Drawing.Color.White;
      btnExit.UseVisualStyleBackColor = false;
      btnExit.Click += new System.EventHandler(btnExit_Click);
      // 
      // tbLicense
      // 
      resources.ApplyResources(tbLicense, "tbLicense");
      tbLicense.BeforeTouchSize = new System.Drawing.Size(311, 27);
      tbLicense.Name = "tbLicense";
      tbLicense.ThemeStyle.BackColor = System.Drawing.Color.Transparent;
      tbLicense.ThemeStyle.BorderColor = System.Drawing.Color.Transparent;
      // 
      // lblEnterLicense
      // 
      resources.ApplyResources(lblEnterLicense, "lblEnterLicense");
      lblEnterLicense.Name = "lblEnterLicense";
      // 
      // btnValidate
      // 
      resources.ApplyResources(btnValidate, "btnValidate");
      btnValidate.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
      btnValidate.ForeColor = System.Drawing.Color.White;
      btnValidate.Name = "btnValidate";
      btnValidate.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
      btnValidate.Style.ForeColor = System.Drawing.Color.White;
      btnValidate.UseVisualStyleBackColor = false;
      btnValidate.Click += new System.EventHandler(btnValidate_Click);
      // 
      // HavingLicenseUC
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(btnExit);
      Controls.Add(tbLicense);
      Controls.Add(lblEnterLicense);
      Controls.Add(btnValidate);
      Name = "HavingLicenseUC";
      ((System.ComponentModel.ISupportInitialize)tbLicense).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion

    public Syncfusion.WinForms.Controls.SfButton btnExit;
    public Syncfusion.Windows.Forms.Tools.TextBoxExt tbLicense;
    public System.Windows.Forms.Label lblEnterLicense;
    public Syncfusion.WinForms.Controls.SfButton btnValidate;
  }
}
