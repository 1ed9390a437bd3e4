/*
 * Shows diagnostic trouble codes in a grid and lets a licensed user refresh or clear them through
 * the injected DTC business layer. UpdateDtc reads the DTC list and the ECU error bits, merges
 * duplicate records into one row per group and detail text, and binds the rows to dgvEvents; both
 * button handlers go through it. Access depends on the auth layer's license level, and
 * InitialValuesEvents also requires a USB connection reported by the real-time layer. The button
 * handlers disable both buttons while they run and re-enable them in finally blocks.
 */
using System.Windows.Forms;
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using Presentation.Recursos;
using Syncfusion.Windows.Forms;

namespace Presentation.Views
{
  /// <summary>
  /// Partial class of EventsUC that handles DTC and event interface logic.
  /// </summary>
  public partial class EventsUC : UserControl
  {
    #region Vars/prop 
    // Business layer dependency
    private IDtcAndEventsBusinessLayer _dtcBusinessLayer;
    /// <summary>
    /// Read for license.Level, which decides whether the controls on this tab are enabled.
    /// </summary>
    private IAuthBusinessLayer _authBusinessLayer;
    /// <summary>
    /// Used only to ask whether the USB link is up before enabling the buttons.
    /// </summary>
    private IRealTimeBusinessLayer _realTimeBusinessLayer;
    #endregion
    
    #region Constructor
    /// <summary>
    /// Constructor of event tab.
    /// </summary>
    /// <param name="dtcBusinessLayer">a dtc business layer instance (injected by DI).</param>
    /// <param name="authBusinessLayer">a auth business layer instance (injected by DI).</param>
    /// <param name="realTimeBusinessLayer">a real time business layer instance (injected by DI).</param>
    public EventsUC(IDtcAndEventsBusinessLayer dtcBusinessLayer, IAuthBusinessLayer authBusinessLayer, IRealTimeBusinessLayer realTimeBusinessLayer)
    {
      InitializeComponent();
      _dtcBusinessLayer = dtcBusinessLayer;
      _authBusinessLayer = authBusinessLayer;
      _realTimeBusinessLayer = realTimeBusinessLayer;
    }
    #endregion

    #region Internal Methods
    internal void SetAuthorizationInComponents()
    {
      // Enables all three controls first, so a later call with a higher license level undoes an
      // earlier disable.
      dgvEvents.Enabled = true;
      btnReset.Enabled = true;
      btnUpdateList.Enabled = true;

      //1. DISABLE if is anonimous user
      if (_authBusinessLayer.license.Level < 1)
      {
        dgvEvents.Enabled = false;
        btnReset.Enabled = false;
        btnUpdateList.Enabled = false;
      }
    }
    /// <summary>
    /// Initial setup of action buttons.
    /// </summary>
    public void InitialValuesEvents()
    {
      // Both conditions are needed: a level-1 license with no USB connection still disables the
      // buttons. The grid's Enabled state is not changed here.
      if (_realTimeBusinessLayer.CheckUsbConnection() && (_authBusinessLayer.license.Level >= 1))
      {
        btnReset.Enabled = true;
        btnUpdateList.Enabled = true;
      }
      else
      {
        btnReset.Enabled = false;
        btnUpdateList.Enabled = false;
      }
    }
    /// <summary>
    /// Populate DTC grid with current DTC data.
    /// </summary>
    internal void UpdateDtc()
    {
      try
      {
        var dtcs = _dtcBusinessLayer.GetDTCs();
        EcuStatusDTO ecuStatusDto = _dtcBusinessLayer.GetErrorBits();

        // Records with the same (DtcGroup, Details) pair become one row, so three identical
        // records give Occurrences = 3. Severity, code and the DtcKey checked against the error
        // bits come from the first record in each group. The status is Active when that key's bit
        // is set and Historic otherwise.
        var sortedDTCs = dtcs
          .GroupBy(d => (d.DtcGroup, d.Details))
          .Select(row => new DtcAndEventRowDTO
          {
            Details = row.Key.Details,
            Occurrences = row.Count(),
            Severity = row.First().Severity,
            DiagnosticTroubleCode = row.First().DiagnosticTroubleCode,
            DtcGroup = row.Key.DtcGroup,
            StatusOfDtc = ecuStatusDto.checkErrorBit(row.First().DtcKey) ? @Resources.Active : @Resources.Historic,
          })
          .ToList();

        dgvEvents.DataSource = sortedDTCs;
        // Binding generates columns named after the row DTO's properties, so these lookups depend
        // on those names. The weights total 100, so in Fill mode each one is that column's
        // percentage of the grid width.
        dgvEvents.Columns["Details"].FillWeight = 28;
        dgvEvents.Columns["Severity"].FillWeight = 15;
        dgvEvents.Columns["DiagnosticTroubleCode"].FillWeight = 14;
        dgvEvents.Columns["DtcGroup"].FillWeight = 20;
        dgvEvents.Columns["StatusOfDtc"].FillWeight = 10;
        dgvEvents.Columns["Occurrences"].FillWeight = 13;

        dgvEvents.Columns["Details"].HeaderText = Resources.Details;
        dgvEvents.Columns["Severity"].HeaderText = Resources.Severity;
        dgvEvents.Columns["DiagnosticTroubleCode"].HeaderText = Resources.DTCCode;
        dgvEvents.Columns["DtcGroup"].HeaderText = Resources.DTCGroup;
        dgvEvents.Columns["StatusOfDtc"].HeaderText = Resources.DTCStatus;
        dgvEvents.Columns["Occurrences"].HeaderText = Resources.Occurrences;

        // Makes the grid display-only and lets the fill weights above take effect.
        foreach (DataGridViewColumn column in dgvEvents.Columns)
        {
          column.ReadOnly = true;
          column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
      }
      catch (Exception)
      {
        // Any exception in the read, grouping or column setup is reported with this message only
        // and is not rethrown.
        MessageBoxAdv.Show(@Resources.ErrorWhileReadingDTCTryAgain, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion

    #region Events Methods
    /// <summary>
    /// Event handler of reset dtc button.
    /// </summary>
    /// <param name="sender">sender of event.</param>
    /// <param name="e">arguments of event.</param>
    private void btnReset_Click(object sender, EventArgs e)
    {
      try
      {
        // Both buttons stay disabled for the whole operation, including while the confirmation
        // prompt is open.
        this.Cursor = Cursors.WaitCursor;

        btnReset.Enabled = false;
        btnUpdateList.Enabled = false;

        var answer = MessageBoxAdv.Show(@Resources.AreYouSureToClearAllLogsAndErrors, @Resources.INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        
        if (answer ==  DialogResult.Yes)
        {
          // The grid is reloaded only when ResetDTC returns true, so the user sees the cleared
          // list before the success message.
          var resultReset = _dtcBusinessLayer.ResetDTC();
          if (resultReset)
          {
            UpdateDtc();
            MessageBoxAdv.Show(@Resources.DTCLogsCleanned, @Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
          {
            MessageBoxAdv.Show(@Resources.DTCLogsNotCleanned, @Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        else  //DialogResult.No
        {
          MessageBoxAdv.Show(@Resources.DTCLogsNotCleanned, @Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
      finally
      {
        // There is no catch block, so this runs even if ResetDTC throws. Both buttons end up
        // enabled whatever the outcome.
        this.Cursor = Cursors.Default;
        btnReset.Enabled = true;
        btnUpdateList.Enabled = true;
      }
    }
    /// <summary>
    /// Event handler of update dtc button.
    /// </summary>
    /// <param name="sender">sender of event.</param>
    /// <param name="e">arguments of event.</param>
    private void btnUpdateList_Click(object sender, EventArgs e)
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;

        btnReset.Enabled = false;
        btnUpdateList.Enabled = false;

        // UpdateDtc handles its own errors, so this handler only manages the cursor and the
        // buttons around it.
        UpdateDtc();
      }
      finally
      {
        this.Cursor = Cursors.Default;
        btnReset.Enabled = true;
        btnUpdateList.Enabled = true;
      }
    }
    #endregion

    #region Refresh labels
    internal void RefreshLabels()
    {
      // Reads the resource strings at call time, so the texts follow the resource culture in
      // effect when this is called.
      btnReset.Text = Resources.btnReset_Text;
      btnUpdateList.Text = Resources.btnUpdateList_Text;
      lblDTCAndEvents.Text = Resources.lblDTCAndEvents_Text;
    }
    #endregion
  }
}
