using Syncfusion.WinForms.Controls;

namespace Presentation.Views
{
  partial class TestUC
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
      lblEoLTest = new Label();
      btnStart = new SfButton();
      btnCancelEoL = new SfButton();
      dgvTest = new DataGridView();
      colDescription = new DataGridViewTextBoxColumn();
      colStatus = new DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)dgvTest).BeginInit();
      SuspendLayout();
      // lblEoLTest
      lblEoLTest.AutoSize = true;
      lblEoLTest.Font = new Font("Segoe UI Semibold", 14F);
      lblEoLTest.Location = new Point(40, 30);
      lblEoLTest.Name = "lblEoLTest";
      // btnStart, btnCancelEoL (level 2 only)
      SetButton(btnStart, "btnStart", new Point(40, 85), btnStart_Click);
      SetButton(btnCancelEoL, "btnCancelEoL", new Point(300, 85), btnCancelEoL_Click);
      btnCancelEoL.Visible = false;
      // colDescription
      colDescription.DataPropertyName = "Description";
      colDescription.FillWeight = 80F;
      colDescription.Name = "colDescription";
      colDescription.ReadOnly = true;
      // colStatus
      colStatus.DataPropertyName = "Status";
      colStatus.FillWeight = 20F;
      colStatus.Name = "colStatus";
      colStatus.ReadOnly = true;
      // dgvTest: one row per step
      dgvTest.AllowUserToAddRows = false;
      dgvTest.AllowUserToDeleteRows = false;
      dgvTest.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      dgvTest.AutoGenerateColumns = false;
      dgvTest.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      dgvTest.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      dgvTest.BackgroundColor = SystemColors.Window;
      dgvTest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgvTest.DefaultCellStyle.Font = new Font("Segoe UI", 11F);
      dgvTest.Columns.AddRange(new DataGridViewColumn[] { colDescription, colStatus });
      dgvTest.Location = new Point(40, 160);
      dgvTest.Name = "dgvTest";
      dgvTest.ReadOnly = true;
      dgvTest.RowHeadersVisible = false;
      dgvTest.Size = new Size(840, 650);
      dgvTest.CellFormatting += dgvTest_CellFormatting;
      // TestUC
      BackColor = SystemColors.Window;
      Controls.Add(lblEoLTest);
      Controls.Add(btnStart);
      Controls.Add(btnCancelEoL);
      Controls.Add(dgvTest);
      Font = new Font("Segoe UI", 11F);
      Name = "TestUC";
      Size = new Size(920, 858);
      ((System.ComponentModel.ISupportInitialize)dgvTest).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    private void SetButton(SfButton button, string name, Point location, EventHandler click)
    {
      button.BackColor = Color.FromArgb(0, 140, 255);
      button.ForeColor = Color.White;
      button.Location = location;
      button.Name = name;
      button.Size = new Size(230, 45);
      button.Style.BackColor = Color.FromArgb(0, 140, 255);
      button.Style.ForeColor = Color.White;
      button.TabStop = false;
      button.UseVisualStyleBackColor = false;
      button.Click += click;
    }
    #endregion

    private Label lblEoLTest;
    private SfButton btnStart;
    private SfButton btnCancelEoL;
    private DataGridView dgvTest;
    private DataGridViewTextBoxColumn colDescription;
    private DataGridViewTextBoxColumn colStatus;
  }
}
