/*
 * Shows ECU data as twenty caption-and-value rows built by the designer. The constructor fills in
 * the captions. GetStaticInfo writes the eight static values into rows 0-7, and the timer handler
 * UpdateTimer writes the twelve live values into rows 8-19.
 */
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using Presentation.Recursos;

namespace Presentation.Views
{
  /// <summary>
  /// Info tab: static data of the ECU (rows 0-7) and its live status (rows 8-19).
  /// </summary>
  public partial class InfoUC : UserControl
  {
    private readonly IRealTimeBusinessLayer _realTimeBusinessLayer;
    // The 100 ms timer may tick again while a slow read is still running.
    private bool busy;

    public InfoUC(IRealTimeBusinessLayer realTimeBusinessLayer)
    {
      InitializeComponent();
      _realTimeBusinessLayer = realTimeBusinessLayer;
      // Must run after InitializeComponent, because the label arrays are filled there.
      RefreshLabels();
    }

    public void GetStaticInfo()
    {
      RealTimeDTO data = _realTimeBusinessLayer.StatusStaticRead();
      SetValues(0, data.FirmwareVersion, data.HardwareVersion, data.BootLoaderVersion, data.SerialNumber, data.SetPointTyrePressure, data.EolDate, data.ComPort, data.BaudRate);
    }

    public void UpdateTimer(object sender, EventArgs e)
    {
      if (busy) return;
      busy = true;
      try
      {
        RealTimeDTO data = _realTimeBusinessLayer.StatusLiveRead(true);
        // The arguments must stay in caption order from row 8 onwards, since SetValues places them
        // by position. CANTermination "1" shows Enabled and any other non-empty value shows
        // Disabled. EBSConnection "True" shows Connected and any other non-empty value shows
        // Disconnected. An empty string leaves the row blank.
        SetValues(8, data.EcuDate, data.SupplyPressure, data.OutputPressure, data.VehiclePneumaticSuplyStatus, data.TyrePressureStatus,
          data.ElectrovalveStateError, data.ElectrovalveLifecycleCounter, data.BoosterLifecycleCounter, data.ElectrovalveState,
          data.CANTermination == "" ? "" : data.CANTermination == "1" ? Resources.Enabled : Resources.Disabled,
          data.EBSConnection == "" ? "" : data.EBSConnection == "True" ? Resources.Connected : Resources.Disconnected,
          data.PowerSupply);
      }
      finally
      {
        // Reset in finally so that a failed read does not block every later tick; the exception
        // still propagates.
        busy = false;
      }
    }

    /// <summary>
    /// firstRow plus the number of values must not exceed 20, the size of lblValues, or the index
    /// goes out of range.
    /// </summary>
    private void SetValues(int firstRow, params string[] values)
    {
      for (int i = 0; i < values.Length; i++)
        lblValues[firstRow + i].Text = values[i];
    }

    /// <summary>
    /// Nothing on this page depends on the licence level.
    /// </summary>
    public void SetAuthorizationInComponents()
    {
    }

    public void RefreshLabels()
    {
      // The order here defines the rows, because caption i labels lblValues[i]; it must match the
      // argument order in GetStaticInfo and UpdateTimer.
      string[] captions = { Resources.lblFirmwareVersion_Text, Resources.lblHardwareVersion_Text, Resources.lblBootloaderVersion_Text,
        Resources.lblSerialNumber_Text, Resources.lblSetPointTyrePressure_Text, Resources.lblEolDate_Text, Resources.lblComPort_Text,
        Resources.lblBaudRate_Text, Resources.lblEcuDate_Text, Resources.lblSupplyPressure_Text, Resources.lblOutputPressure_Text,
        Resources.lblPneumaticSupplyStatus_Text, Resources.lblTyrePressureStatus_Text, Resources.lblElectrovalveError_Text,
        Resources.lblElectrovalveCounter_Text, Resources.lblBoosterCounter_Text, Resources.lblElectrovalveState_Text,
        Resources.lblCanTermination_Text, Resources.lblEbsConnection_Text, Resources.lblPowerSupply_Text };
      for (int i = 0; i < captions.Length; i++)
        lblCaptions[i].Text = captions[i];
    }
  }
}
