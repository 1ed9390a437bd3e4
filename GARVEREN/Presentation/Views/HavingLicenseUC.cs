using Presentation.Recursos;
using BusinessLayer.Interfaces;
using Syncfusion.Windows.Forms;

namespace Presentation.Views
{
  /// <summary>
  /// Partial class of HavingLicenseUC that contains its interface logic.
  /// </summary>
  public partial class HavingLicenseUC : UserControl
  {
    #region Vars/prop 
    // Business layer dependency (auth)
    readonly private IAuthBusinessLayer _authBusinessLayer;
    #endregion

    #region Public events
    /// <summary>
    /// Event to signal if this form must be closed with the internal buttons.
    /// </summary>
    public event EventHandler<DialogResult> DialogResultButtonClicked;
    #endregion

    #region Constructor
    /// <summary>
    /// Constructor of HavingLicenseUC.cs
    /// </summary>
    /// <param name="authBusinessLayer">an auth business layer instance (injected by DI).</param>
    public HavingLicenseUC(IAuthBusinessLayer authBusinessLayer)
    {
      _authBusinessLayer = authBusinessLayer;

      InitializeComponent();
    }
    #endregion

    #region Events Methods
    /// <summary>
    /// Event handler of exit button.
    /// </summary>
    /// <param name="sender">sender of event.</param>
    /// <param name="e">arguments of event.</param>
    private void btnExit_Click(object sender, EventArgs e)
    {
      // Warning the listener that the button CANCEL was triggered.
      DialogResultButtonClicked?.Invoke(this, DialogResult.Cancel);
    }
    /// <summary>
    /// Event handler of validate button.
    /// </summary>
    /// <param name="sender">sender of event.</param>
    /// <param name="e">arguments of event.</param>
    private async void btnValidate_Click(object sender, EventArgs e)
    {
      // Only a non-empty field is sent for validation; whitespace alone counts as non-empty.
      if (tbLicense.Text.Length > 0)
      {
        // Warning the listener that the button YES was triggered.
        if (await _authBusinessLayer.ValidateSerialAsync(tbLicense.Text))
        DialogResultButtonClicked?.Invoke(this, DialogResult.Yes);
        
        // This runs once validation finishes, whatever its result.
        UserUC.EnablePanels();
      }
      else 
      {
        // An empty field raises no DialogResultButtonClicked event; only the message is shown.
        string message = Resources.PleaseFillTheFieldWithYourLicenseCode;
      
        MessageBoxAdv.Show(message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    #endregion

    #region Refresh labels
    /// <summary>
    /// Texts are read again from Resources, so they follow a culture change made after
    /// construction.
    /// </summary>
    public void RefreshLabels()
    {
      lblEnterLicense.Text = Resources.lblEnterLicense_Text;
      btnExit.Text = Resources.btnExit_Text;
      btnValidate.Text = Resources.btnValidate_Text;
    }
    #endregion
  }
}
