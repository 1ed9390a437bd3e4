using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using Presentation.Recursos;
using Syncfusion.Windows.Forms;

namespace Presentation.Views
{
  /// <summary>
  /// Sign-up form: the client data for the key file that is sent to get a licence code.
  /// </summary>
  public partial class LoginUC : UserControl
  {
    private readonly IAuthBusinessLayer _authBusinessLayer;

    /// <summary>
    /// Cancel means back, Yes means the user already has a licence code, Continue means sign up.
    /// </summary>
    public event EventHandler<DialogResult> DialogResultButtonClicked;

    public LoginUC(IAuthBusinessLayer authBusinessLayer)
    {
      InitializeComponent();
      _authBusinessLayer = authBusinessLayer;
      RefreshLabels();
    }

    public void SetInitialData()
    {
      foreach (TextBox textBox in new[] { tbFirstName, tbLastName, tbEmail, tbTelephone, tbCompanyName, tbCompanyAddress })
        textBox.Clear();
    }

    /// <summary>
    /// Writes the key files; the CPUID is added by the business layer.
    /// </summary>
    public void SignUp()
    {
      try
      {
        ClientData clientData = new ClientData
        {
          UserName = tbFirstName.Text,
          UserLastName = tbLastName.Text,
          UserEmail = tbEmail.Text,
          Telephone = tbTelephone.Text,
          CompanyName = tbCompanyName.Text,
          CompanyAddress = tbCompanyAddress.Text
        };
        if (_authBusinessLayer.CreateSeedFile(clientData))
        {
          string keyFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "GARVEREN-key.csv");
          MessageBoxAdv.Show(Resources.KeyFileCreated + Environment.NewLine + keyFile, Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception ex)
      {
        MessageBoxAdv.Show(Resources.KeyFileNotCreated + Environment.NewLine + ex.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void btnBack_Click(object sender, EventArgs e)
    {
      DialogResultButtonClicked?.Invoke(this, DialogResult.Cancel);
    }

    private void btnHaveLicense_Click(object sender, EventArgs e)
    {
      DialogResultButtonClicked?.Invoke(this, DialogResult.Yes);
    }

    private void btnSignUp_Click(object sender, EventArgs e)
    {
      // DialogResult.Continue (11) is missing from net48's enum.
      DialogResultButtonClicked?.Invoke(this, (DialogResult)11);
    }

    public void RefreshLabels()
    {
      lblSignUp.Text = Resources.lblSignUp_Text;
      lblFirstName.Text = Resources.lblFirstName_Text;
      lblLastName.Text = Resources.lblLastName_Text;
      lblEmail.Text = Resources.lblEmail_Text;
      lblTelephone.Text = Resources.lblTelephone_Text;
      lblCompanyName.Text = Resources.lblCompanyName_Text;
      lblCompanyAddress.Text = Resources.lblCompanyAddress_Text;
      btnBack.Text = Resources.btnBack_Text;
      btnHaveLicense.Text = Resources.btnHaveLicense_Text;
      btnSignUp.Text = Resources.btnSignUp_Text;
    }
  }
}
