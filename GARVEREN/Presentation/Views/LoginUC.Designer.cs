using Syncfusion.WinForms.Controls;

namespace Presentation.Views
{
  partial class LoginUC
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
      lblSignUp = new Label();
      tlpFields = new TableLayoutPanel();
      lblFirstName = new Label();
      lblLastName = new Label();
      lblEmail = new Label();
      lblTelephone = new Label();
      lblCompanyName = new Label();
      lblCompanyAddress = new Label();
      tbFirstName = new TextBox();
      tbLastName = new TextBox();
      tbEmail = new TextBox();
      tbTelephone = new TextBox();
      tbCompanyName = new TextBox();
      tbCompanyAddress = new TextBox();
      btnBack = new SfButton();
      btnHaveLicense = new SfButton();
      btnSignUp = new SfButton();
      tlpFields.SuspendLayout();
      SuspendLayout();
      // lblSignUp
      lblSignUp.AutoSize = true;
      lblSignUp.Font = new Font("Segoe UI Semibold", 12F);
      lblSignUp.Location = new Point(40, 15);
      lblSignUp.Name = "lblSignUp";
      // tlpFields: one row per client field
      tlpFields.ColumnCount = 2;
      tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
      tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
      tlpFields.Location = new Point(40, 60);
      tlpFields.Name = "tlpFields";
      tlpFields.RowCount = 6;
      tlpFields.Size = new Size(720, 276);
      AddField(lblFirstName, tbFirstName, 0);
      AddField(lblLastName, tbLastName, 1);
      AddField(lblEmail, tbEmail, 2);
      AddField(lblTelephone, tbTelephone, 3);
      AddField(lblCompanyName, tbCompanyName, 4);
      AddField(lblCompanyAddress, tbCompanyAddress, 5);
      // buttons (kept within 800 px, the width of Home under Mono's font scaling)
      SetButton(btnBack, "btnBack", new Point(40, 350), 200, btnBack_Click);
      SetButton(btnHaveLicense, "btnHaveLicense", new Point(280, 350), 240, btnHaveLicense_Click);
      SetButton(btnSignUp, "btnSignUp", new Point(560, 350), 200, btnSignUp_Click);
      // LoginUC
      BackColor = SystemColors.Window;
      Controls.Add(lblSignUp);
      Controls.Add(tlpFields);
      Controls.Add(btnBack);
      Controls.Add(btnHaveLicense);
      Controls.Add(btnSignUp);
      Font = new Font("Segoe UI", 11F);
      Name = "LoginUC";
      Size = new Size(915, 420);
      tlpFields.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    private void AddField(Label label, TextBox textBox, int row)
    {
      tlpFields.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 6));
      label.AutoSize = true;
      label.Anchor = AnchorStyles.Left;
      textBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      tlpFields.Controls.Add(label, 0, row);
      tlpFields.Controls.Add(textBox, 1, row);
    }

    private void SetButton(SfButton button, string name, Point location, int width, EventHandler click)
    {
      button.BackColor = Color.FromArgb(0, 140, 255);
      button.ForeColor = Color.White;
      button.Location = location;
      button.Name = name;
      button.Size = new Size(width, 45);
      button.Style.BackColor = Color.FromArgb(0, 140, 255);
      button.Style.ForeColor = Color.White;
      button.UseVisualStyleBackColor = false;
      button.Click += click;
    }
    #endregion

    private Label lblSignUp;
    private TableLayoutPanel tlpFields;
    private Label lblFirstName;
    private Label lblLastName;
    private Label lblEmail;
    private Label lblTelephone;
    private Label lblCompanyName;
    private Label lblCompanyAddress;
    private TextBox tbFirstName;
    private TextBox tbLastName;
    private TextBox tbEmail;
    private TextBox tbTelephone;
    private TextBox tbCompanyName;
    private TextBox tbCompanyAddress;
    private SfButton btnBack;
    private SfButton btnHaveLicense;
    private SfButton btnSignUp;
  }
}
