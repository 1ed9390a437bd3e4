/*
 * Drives the End-of-Line test from the UI. Both buttons go through Run, which locks the header and
 * the buttons, clears the step list, and restores them afterwards. RunEoLTest calls the
 * IEoLBusinessLayer steps in sequence and asks for the set point and the lock decision in dialogs
 * taken from the service provider. Each outcome is recorded in steps, which the grid displays.
 */
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using Microsoft.Extensions.DependencyInjection;
using Presentation.Recursos;
using Syncfusion.Windows.Forms;

namespace Presentation.Views
{
  /// <summary>
  /// Test tab: runs the End-of-Line steps in order and lists the result of each one.
  /// </summary>
  public partial class TestUC : UserControl
  {
    private readonly IEoLBusinessLayer _eolBusinessLayer;
    private readonly IAuthBusinessLayer _authBusinessLayer;
    private readonly IRealTimeBusinessLayer _realTimeBusinessLayer;
    private readonly IServiceProvider _serviceProvider;
    /// <summary>
    /// Bound to dgvTest; ShowSteps binds it again after every change.
    /// </summary>
    private readonly List<PdfListObject> steps = new List<PdfListObject>();

    /// <summary>
    /// The header is disabled while a test runs, so the page cannot be left.
    /// </summary>
    public event Action EnableHeader;
    public event Action DisableHeader;

    public TestUC(IEoLBusinessLayer eolBusinessLayer, IAuthBusinessLayer authBusinessLayer, IRealTimeBusinessLayer realTimeBusinessLayer, IServiceProvider serviceProvider)
    {
      InitializeComponent();
      _eolBusinessLayer = eolBusinessLayer;
      _authBusinessLayer = authBusinessLayer;
      _realTimeBusinessLayer = realTimeBusinessLayer;
      _serviceProvider = serviceProvider;
      RefreshLabels();
    }

    /// <summary>
    /// Ignores the USB state, unlike InitialValuesTest, which Run calls after each test.
    /// </summary>
    public void SetAuthorizationInComponents()
    {
      btnStart.Enabled = _authBusinessLayer.license.Level >= 1;
      btnCancelEoL.Visible = btnCancelEoL.Enabled = _authBusinessLayer.license.Level >= 2;
    }

    /// <summary>
    /// The test needs the adapter and a licence level of at least 1 (2 to cancel an EoL).
    /// </summary>
    public void InitialValuesTest()
    {
      // Both buttons stay off without the adapter, whatever the licence level.
      bool allowed = _realTimeBusinessLayer.CheckUsbConnection() && _authBusinessLayer.license.Level >= 1;
      btnStart.Enabled = allowed;
      btnCancelEoL.Enabled = allowed && _authBusinessLayer.license.Level >= 2;
    }

    /// <summary>
    /// async void because it is an event handler; Run catches the exceptions thrown by the test
    /// itself.
    /// </summary>
    private async void btnStart_Click(object sender, EventArgs e)
    {
      await Run(RunEoLTest);
    }

    private async void btnCancelEoL_Click(object sender, EventArgs e)
    {
      // Runs synchronously inside a Task-returning lambda so that cancelling shares Run's header
      // locking and error handling.
      await Run(() =>
      {
        Report(Resources.StepCancelEoL, _eolBusinessLayer.CancelEoLTest(), Resources.EoLCancelled);
        return Task.CompletedTask;
      });
    }

    private async Task Run(Func<Task> test)
    {
      DisableHeader?.Invoke();
      // Disabled before the first await, so a second click cannot start another run.
      btnStart.Enabled = btnCancelEoL.Enabled = false;
      Cursor = Cursors.WaitCursor;
      steps.Clear();
      ShowSteps();
      try
      {
        await test();
      }
      catch (Exception ex)
      {
        // Steps already listed stay in the grid after an error.
        MessageBoxAdv.Show(ex.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        Cursor = Cursors.Default;
        EnableHeader?.Invoke();
        // Button state is recomputed from the licence and the adapter, not restored to what it was
        // before.
        InitialValuesTest();
      }
    }

    /// <summary>
    /// Each step runs only if every step before it passed.
    /// </summary>
    private async Task RunEoLTest()
    {
      // || short-circuits, so the first failed step stops the sequence; Step has already turned
      // inflation off and shown the message.
      if (!Step(Resources.StepConnectionToIpIQ, _eolBusinessLayer.CheckConnectionToIpIQ())
        || !Step(Resources.StepConnectionToEBS, _eolBusinessLayer.CheckConnectionToEBS())
        || !Step(Resources.StepElecComponents, _eolBusinessLayer.CheckFunctionalityOfElecComponents()))
        return;

      // Closing this dialog without OK ends the test with no set-point step listed; the dialog is
      // disposed either way.
      using (SetCustomPressure setCustomPressure = _serviceProvider.GetRequiredService<SetCustomPressure>())
      {
        if (setCustomPressure.ShowDialog() != DialogResult.OK
          || !Step(Resources.StepSetPoint, _eolBusinessLayer.ConfigureTirePressure(setCustomPressure.SelectedValue)))
          return;
      }

      if (!Step(Resources.StepInflation, await _eolBusinessLayer.TurnOnInflationAndCheckPressure())
        || !Step(Resources.StepLeaksAndPressure, await _eolBusinessLayer.LeaksAndPressureTest()))
        return;

      // The set point is read back from the ECU rather than taken from the dialog.
      float setPoint = _eolBusinessLayer.RequestTirePressure(false).value;
      string eolDate = _realTimeBusinessLayer.StatusStaticRead().EolDate;
      string canTermination;
      try
      {
        // A failed read here does not abort the test; the lock dialog gets an empty string.
        canTermination = _realTimeBusinessLayer.GetCANTermination();
      }
      catch (Exception)
      {
        canTermination = "";
      }

      // The lock can be confirmed only while the EoL has not been done yet; then the other button is "Repeat EoL".
      bool lockAllowed = eolDate == Resources.PresionBloqueada, repeat;
      using (LockTirePressure lockTirePressure = _serviceProvider.GetRequiredService<LockTirePressure>())
      {
        lockTirePressure.Presion(setPoint, eolDate, canTermination, lockAllowed);
        lockTirePressure.ShowDialog();
        if (lockTirePressure.ConfirmationValue)
          Report(Resources.StepEoLSaved, _eolBusinessLayer.SuccesfulEOLTests(), Resources.EoLTestCompleted);
        // A repeat happens only when the lock was offered and not confirmed.
        repeat = !lockTirePressure.ConfirmationValue && lockAllowed;
      }
      if (repeat)
      {
        steps.Clear();
        ShowSteps();
        // Restarts from the first step with a cleared list; each repeat nests one more call inside
        // the same Run, so the header stays disabled the whole time.
        await RunEoLTest();
      }
    }

    /// <summary>
    /// Lists the step; a failed step turns inflation off and shows its message.
    /// </summary>
    private bool Step(string name, ResponseEolDTO response)
    {
      // The step is listed before any failure handling, so the failed row is already painted
      // behind the message box.
      AddStep(name, response);
      if (!response.responseStatus)
      {
        // Called on any failed step, including the ones that run before inflation is started.
        _eolBusinessLayer.TurnOffInflation();
        MessageBoxAdv.Show(response.message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return response.responseStatus;
    }

    /// <summary>
    /// Unlike Step, a failure here does not turn inflation off, and nothing is returned for the
    /// caller to stop on.
    /// </summary>
    private void Report(string name, ResponseEolDTO response, string successMessage)
    {
      AddStep(name, response);
      if (response.responseStatus)
        MessageBoxAdv.Show(successMessage, Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
      else
        MessageBoxAdv.Show(response.message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void AddStep(string name, ResponseEolDTO response)
    {
      // A failed step shows its message after the name, as "name: message", with Status 0; a
      // passed step shows only the name, with Status 1.
      steps.Add(new PdfListObject
      {
        Description = response.responseStatus ? name : name + ": " + response.message,
        Status = response.responseStatus ? 1 : 0
      });
      ShowSteps();
    }

    private void ShowSteps()
    {
      // Setting null first forces the grid to bind again, since a plain List raises no change
      // notifications.
      dgvTest.DataSource = null;
      dgvTest.DataSource = steps;
      // Painted now: the synchronous steps keep the UI thread busy.
      dgvTest.Refresh();
    }

    private void dgvTest_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      // Only the Status column is formatted: 1 shows the Passed text in green, and any other int
      // shows the Failed text in red.
      if (e.ColumnIndex == colStatus.Index && e.Value is int status)
      {
        e.Value = status == 1 ? Resources.Passed : Resources.Failed;
        e.CellStyle.ForeColor = status == 1 ? Color.Green : Color.Red;
        e.FormattingApplied = true;
      }
    }

    /// <summary>
    /// Reads every text from Resources again, so calling it later picks up any change in their
    /// values.
    /// </summary>
    public void RefreshLabels()
    {
      lblEoLTest.Text = Resources.lblEoLTest_Text;
      btnStart.Text = Resources.btnStartTest_Text;
      btnCancelEoL.Text = Resources.btnCancelEoL_Text;
      colDescription.HeaderText = Resources.Description;
      colStatus.HeaderText = Resources.Status;
    }
  }
}
