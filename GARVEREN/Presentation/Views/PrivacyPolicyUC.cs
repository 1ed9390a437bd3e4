using Presentation.Recursos;

namespace Presentation.Views
{
  /// <summary>
  /// Legal tab: what the program stores and where.
  /// </summary>
  public partial class PrivacyPolicyUC : UserControl
  {
    public PrivacyPolicyUC()
    {
      InitializeComponent();
      RefreshLabels();
    }

    public void RefreshLabels()
    {
      lblPrivacyPolicy.Text = Resources.lblPrivacyPolicy_Text;
      tbPrivacyPolicy.Text = Resources.PrivacyPolicyText.Replace("\n", Environment.NewLine);
    }
  }
}
