namespace Presentation.Views
{
  partial class InfoUC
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
      tlpInfo = new TableLayoutPanel();
      tlpInfo.SuspendLayout();
      SuspendLayout();
      // tlpInfo: one row per reading, caption left and value right
      tlpInfo.ColumnCount = 2;
      tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
      tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
      tlpInfo.Dock = DockStyle.Fill;
      tlpInfo.Name = "tlpInfo";
      tlpInfo.Padding = new Padding(40, 20, 40, 20);
      tlpInfo.RowCount = lblCaptions.Length;
      for (int i = 0; i < lblCaptions.Length; i++)
      {
        tlpInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / lblCaptions.Length));
        lblCaptions[i] = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Font = new Font("Segoe UI Semibold", 11F) };
        lblValues[i] = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        tlpInfo.Controls.Add(lblCaptions[i], 0, i);
        tlpInfo.Controls.Add(lblValues[i], 1, i);
      }
      // InfoUC
      BackColor = SystemColors.Window;
      Controls.Add(tlpInfo);
      Font = new Font("Segoe UI", 11F);
      Name = "InfoUC";
      Size = new Size(920, 858);
      tlpInfo.ResumeLayout(false);
      ResumeLayout(false);
    }
    #endregion

    private TableLayoutPanel tlpInfo;
    private Label[] lblCaptions = new Label[20];
    private Label[] lblValues = new Label[20];
  }
}
