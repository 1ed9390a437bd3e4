namespace Presentation.Views
{
  partial class PrivacyPolicyUC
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

    #region Component Designer generated code
    private void InitializeComponent()
    {
      lblPrivacyPolicy = new Label();
      tbPrivacyPolicy = new TextBox();
      SuspendLayout();
      // lblPrivacyPolicy
      lblPrivacyPolicy.AutoSize = true;
      lblPrivacyPolicy.Font = new Font("Segoe UI Semibold", 14F);
      lblPrivacyPolicy.Location = new Point(40, 30);
      lblPrivacyPolicy.Name = "lblPrivacyPolicy";
      // tbPrivacyPolicy
      tbPrivacyPolicy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tbPrivacyPolicy.BackColor = SystemColors.Window;
      tbPrivacyPolicy.BorderStyle = BorderStyle.None;
      tbPrivacyPolicy.Location = new Point(40, 90);
      tbPrivacyPolicy.Multiline = true;
      tbPrivacyPolicy.Name = "tbPrivacyPolicy";
      tbPrivacyPolicy.ReadOnly = true;
      tbPrivacyPolicy.ScrollBars = ScrollBars.Vertical;
      tbPrivacyPolicy.Size = new Size(840, 720);
      tbPrivacyPolicy.TabStop = false;
      // PrivacyPolicyUC
      BackColor = SystemColors.Window;
      Controls.Add(lblPrivacyPolicy);
      Controls.Add(tbPrivacyPolicy);
      Font = new Font("Segoe UI", 11F);
      Name = "PrivacyPolicyUC";
      Size = new Size(920, 858);
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion

    private Label lblPrivacyPolicy;
    private TextBox tbPrivacyPolicy;
  }
}
