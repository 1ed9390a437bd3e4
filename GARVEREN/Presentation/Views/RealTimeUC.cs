using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using Presentation.Recursos;

namespace Presentation.Views
{
  /// <summary>
  /// Real-time tab: shows the pressures and leakage that the business layer's reader thread keeps
  /// up to date.
  /// </summary>
  public partial class RealTimeUC : UserControl
  {
    private readonly IRealTimeBusinessLayer _realTimeBusinessLayer;

    public RealTimeUC(IRealTimeBusinessLayer realTimeBusinessLayer)
    {
      InitializeComponent();
      _realTimeBusinessLayer = realTimeBusinessLayer;
      RefreshLabels();
    }

    public void startReading()
    {
      _realTimeBusinessLayer.StartRead();
    }

    public void abortReading()
    {
      _realTimeBusinessLayer.abortRead();
    }

    public void UpdateTimer(object sender, EventArgs e)
    {
      RealTimeDTO data = _realTimeBusinessLayer.GetRealTimeData();
      lblValues[0].Text = data.SupplyPressure;
      lblValues[1].Text = data.OutputPressure;
      lblValues[2].Text = data.LeakageAirFlow;
    }

    /// <summary>
    /// Nothing on this page depends on the licence level.
    /// </summary>
    public void SetAuthorizationInComponents()
    {
    }

    public void RefreshLabels()
    {
      lblCaptions[0].Text = Resources.lblSupplyPressure_Text;
      lblCaptions[1].Text = Resources.lblOutputPressure_Text;
      lblCaptions[2].Text = Resources.lblLeakageAirFlow_Text;
    }
  }
}
