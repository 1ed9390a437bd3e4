namespace Presentation.Views
{
  partial class RealTimeUC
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
      tlpRealTime = new TableLayoutPanel();
      tlpRealTime.SuspendLayout();
      SuspendLayout();
      // tlpRealTime: one row per reading, caption left and value right
      tlpRealTime.ColumnCount = 2;
      tlpRealTime.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
      tlpRealTime.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
      tlpRealTime.Dock = DockStyle.Top;
      tlpRealTime.Name = "tlpRealTime";
      tlpRealTime.Padding = new Padding(60, 60, 60, 0);
      tlpRealTime.RowCount = lblCaptions.Length;
      tlpRealTime.Size = new Size(920, 360);
      for (int i = 0; i < lblCaptions.Length; i++)
      {
        tlpRealTime.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
        lblCaptions[i] = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        lblValues[i] = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Font = new Font("Segoe UI Semibold", 24F), ForeColor = Color.FromArgb(0, 140, 255) };
        tlpRealTime.Controls.Add(lblCaptions[i], 0, i);
        tlpRealTime.Controls.Add(lblValues[i], 1, i);
      }
      // RealTimeUC
      BackColor = SystemColors.Window;
      Controls.Add(tlpRealTime);
      Font = new Font("Segoe UI", 16F);
      Name = "RealTimeUC";
      Size = new Size(920, 858);
      tlpRealTime.ResumeLayout(false);
      ResumeLayout(false);
    }
    #endregion

    private TableLayoutPanel tlpRealTime;
    private Label[] lblCaptions = new Label[3];
    private Label[] lblValues = new Label[3];
  }
}
