/*
 * Settings panel that reads the connected device's set tire pressure and CAN termination, lets the
 * user edit them and the ECU date and time, writes the changes and checks them. The host calls
 * SetAuthorizationInComponents to enable controls by license level, GetInitialValues to read the
 * device and lock controls further, and StartTimerDateTime so the date picker follows the PC clock
 * until the user edits it. A save writes each changed value, reboots once if any write succeeded,
 * waits, then reads back each changed value. Picking another language swaps the UI culture,
 * rebuilds the controls, stores the choice in a preferences file and restarts the program.
 */
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using DeviceAccess.Util;
using GARVEREN;
using Syncfusion.Windows.Forms;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Presentation.Views
{
    using Recursos = Presentation.Recursos.Resources;

    public partial class ConfigurationUC : UserControl
    {
        /// <summary>
        /// Services passed in through the constructor; every device read, write, reboot and license
        /// check goes through them.
        /// </summary>
        private readonly IEoLBusinessLayer _eolBusinessLayer;
        private readonly IAuthBusinessLayer _authBusinessLayer;
        private readonly IRealTimeBusinessLayer _realTimeBusinessLayer;
        private readonly IConfigurationBusinessLayer _configurationBusinessLayer;

        /// <summary>
        /// Starts at DateTime's default value and is set only when CheckNewDateTime confirms a
        /// write.
        /// </summary>
        private DateTime initialDateTime;
        private DateTime updatedDateTime;
        /// <summary>
        /// Null until StartTimerDateTime runs, and both btnSaveChanges_Click and
        /// dtpTimeAndDate_ValueChanged use it, so StartTimerDateTime must run before either can
        /// fire.
        /// </summary>
        private System.Windows.Forms.Timer updateTimer;

        /// <summary>
        /// Pressure last read from or confirmed on the device; the 7.5 default is the lowest value
        /// numPSetPoint accepts.
        /// </summary>
        private float initialSettedPressure = 7.5F;
        /// <summary>
        /// Pressure sent by the last write, which CheckNewPressure compares with the readback.
        /// </summary>
        private float updatedSettedPressure = 7.5F;

        /// <summary>
        /// Index into comboBox1's items, which comboBox1_SelectedIndexChanged maps to a culture in
        /// the same order.
        /// </summary>
        public int selectedLanguage;

        // Store current panel configuration values
        private DateTime currentConfigurationDateTime;
        /// <summary>
        /// Snapshot taken just before the controls are rebuilt for a language change, then put back
        /// by SetValues.
        /// </summary>
        private bool currentConfigurationDBCanTermination;
        private decimal currentConfigurationNumPSetPoint;
        private bool currentConfigurationDBCanTerminationEnabled;
        private bool currentConfigurationNumPSetPointEnabled;
        /// <summary>
        /// Set by any successful Update* call so one reboot covers every write; cleared in the save
        /// handler's finally block.
        /// </summary>
        private bool needReboot = false;

        private bool initalCanTermination = false;
        private bool updatedCanTermination = false;

        /// <summary>
        /// Each flag is set before its write and cleared only when the readback matches, so a
        /// failed check leaves it set and the next save checks that value again.
        /// </summary>
        private bool pressureChanged = false;
        private bool dateTimeChanged = false;
        private bool canTerminationChanged = false;

        public ConfigurationUC(
            IEoLBusinessLayer eoLBusinessLayer, 
            IAuthBusinessLayer authBusinessLayer,
            IRealTimeBusinessLayer realTimeBusinessLayer,
            IConfigurationBusinessLayer configurationBusinessLayer
        )
        {
            // Only stores the services; nothing is read from the device until the host calls the
            // public methods.
            _eolBusinessLayer = eoLBusinessLayer;
            _authBusinessLayer = authBusinessLayer;
            _realTimeBusinessLayer = realTimeBusinessLayer;
            _configurationBusinessLayer = configurationBusinessLayer;

            InitializeComponent();
        }

        public void StartTimerDateTime()
        {
            updateTimer?.Dispose(); // the timer of the last visit would keep overwriting the user's edit
            updateTimer = new System.Windows.Forms.Timer();
            // Each tick runs UpdateTime, which sets the picker to DateTime.Now.
            updateTimer.Interval = 1000;
            updateTimer.Tick += new EventHandler(this.UpdateTime);
            updateTimer.Start();
        }

        /// <summary>
        /// Enables all four controls, then turns them off by license level: below 2 the date picker
        /// is off, below 1 pressure, CAN termination and save are off too. For example, level 1
        /// enables everything except the date picker.
        /// </summary>
        public void SetAuthorizationInComponents()
        {
            dtpTimeAndDate.Enabled = true;
            numPSetPoint.Enabled = true;
            btnSaveChanges.Enabled = true;
            cbCANTermination.Enabled = true;

            if (_authBusinessLayer.license.Level < 2)
            {
                dtpTimeAndDate.Enabled = false;
            }

            if(_authBusinessLayer.license.Level < 1)
            {
                numPSetPoint.Enabled = false;
                btnSaveChanges.Enabled = false;
                cbCANTermination.Enabled = false;
            }
        }

        /// <summary>
        /// Only disables controls and never enables them, so whatever SetAuthorizationInComponents
        /// enabled is the most it can leave on.
        /// </summary>
        public void GetInitialValues()
        {
            var status = _realTimeBusinessLayer.StatusStaticRead();

            GetSettedPressure();
            GetCANTermination();

            // With USB connected and level at least 1, the three controls lock only when EolDate
            // differs from the PresionBloqueada resource. Otherwise save is always off, and
            // pressure and CAN termination lock under that same comparison.
            if (_realTimeBusinessLayer.CheckUsbConnection() && _authBusinessLayer.license.Level >= 1)
            {
                if (status.EolDate != Recursos.PresionBloqueada)
                {
                    btnSaveChanges.Enabled = false;
                    numPSetPoint.Enabled = false;
                    cbCANTermination.Enabled = false;
                }
            }
            else
            {
                btnSaveChanges.Enabled = false;
                if (status.EolDate != Recursos.PresionBloqueada)
                {
                    numPSetPoint.Enabled = false;
                    cbCANTermination.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Reads nothing without a USB connection; a reply of "1" checks the box, and any other
        /// reply leaves it unchecked.
        /// </summary>
        private void GetCANTermination()
        {
            if (_realTimeBusinessLayer.CheckUsbConnection())
            {
                try
                {
                    // Blocks the UI thread for half a second before the read.
                    Thread.Sleep(500);
                    initalCanTermination = _realTimeBusinessLayer.GetCANTermination() == "1";
                    cbCANTermination.Checked = initalCanTermination;
                }
                catch (Exception)
                {
                    // A failed read leaves initalCanTermination as it was, so the save compares
                    // against that older value.
                    MessageBoxAdv.Show(Recursos.ErrorInCanTerminationReading, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void GetSettedPressure()
        {
            // Without a USB connection neither the control nor initialSettedPressure changes.
            if (_realTimeBusinessLayer.CheckUsbConnection())
            {
                Thread.Sleep(800);
                var responsePressure = _eolBusinessLayer.RequestTirePressure(true);

                if (responsePressure.responseStatus == false)
                {
                    MessageBoxAdv.Show(responsePressure.message, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Readings outside 7.5 to 9.3, the range in numPSetPoint's tooltip and limits,
                    // are ignored, so the control keeps its previous value.
                    if (responsePressure.value >= 7.5F && responsePressure.value <= 9.3F)
                    {
                        initialSettedPressure = responsePressure.value;
                        numPSetPoint.Value = (decimal)responsePressure.value;
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: every write comes first, then one reboot, then a 4.2 s pause, then the
        /// readbacks, so each check sees the device after the reboot.
        /// </summary>
        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            try
            {
                btnSaveChanges.Enabled = false; 
                Cursor = Cursors.WaitCursor;

                if (_authBusinessLayer.license.Level >= 1)
                {
                    // Compared with the value last read or confirmed, so toggling the box and
                    // toggling it back writes nothing.
                    if (initalCanTermination != cbCANTermination.Checked)
                    {
                        canTerminationChanged = true;
                        updatedCanTermination = cbCANTermination.Checked;
                        UpdateCANTermination();
                    }
                }

                // Rounded to one decimal before comparing with the float; Math.Round on a decimal
                // rounds halves to even, so 8.25 becomes 8.2.
                if (initialSettedPressure != (float)Math.Round(numPSetPoint.Value, 1))
                {
                    DialogResult result = MessageBoxAdv.Show(Recursos.YouAreGoingToSetANewTirePressure, Recursos.WARNING, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                    // Cancel only shows a notice, so pressureChanged stays as it was and nothing
                    // is written.
                    if (result == DialogResult.Cancel)
                        MessageBoxAdv.Show(Recursos.PressureChangeCanceled, Recursos.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        pressureChanged = true;
                        updatedSettedPressure = (float)Math.Round(numPSetPoint.Value, 1);
                        UpdatePressure();
                    }
                }

                // This matches the level-2 rule in SetAuthorizationInComponents that enables the
                // date picker. While the picker still follows the PC clock the user has picked no
                // date, and nothing is written.
                if (_authBusinessLayer.license.Level > 1)
                {
                    // updateTimer is stopped only by dtpTimeAndDate_ValueChanged, when the picked
                    // time differs from the PC clock.
                    if (!updateTimer.Enabled && initialDateTime != dtpTimeAndDate.Value)
                    {
                        dateTimeChanged = true;
                        updatedDateTime = dtpTimeAndDate.Value;

                        UpdateDateTime();
                    }
                }

                // A reboot happens only if at least one write reported success; a failed write
                // still gets its readback below, which then reports the failure.
                if (needReboot == true)
                {
                    RebootDevice();
                    // Blocks the UI thread, and the readbacks below start only after this pause.
                    Thread.Sleep(4200);
                }

                if (dateTimeChanged)
                {
                    CheckNewDateTime();
                }

                if (pressureChanged)
                {
                    CheckNewPressure();
                }

                if (canTerminationChanged)
                {
                    CheckNewCANTermination();
                }

                Program.Refresh();
            }
            catch (Exception ex)
            {
                MessageBoxAdv.Show(ex.Message, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Save comes back on only while USB is connected, whatever happened above.
                if (_realTimeBusinessLayer.CheckUsbConnection())
                {
                    btnSaveChanges.Enabled = true;
                }
                else
                {
                    btnSaveChanges.Enabled = false;
                }

                Cursor = Cursors.Default;
                // Reset here so a later save reboots only if it writes something again.
                needReboot = false;
            }
        }

        /// <summary>
        /// An empty reply counts as an unverified read; otherwise "1" means enabled and any other
        /// text means disabled, and that state is compared with the value that was written.
        /// </summary>
        private void CheckNewCANTermination()
        {
            var value = _realTimeBusinessLayer.GetCANTermination();
            Thread.Sleep(200);
            if (value == string.Empty)
            {
                MessageBoxAdv.Show(Recursos.ItIsNotPossibleToVerifyTheUpdateOfCANTerminationValue, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                bool number = value == "1";
                if (number == updatedCanTermination)
                {
                    MessageBoxAdv.Show(Recursos.CANTerminationHasBeenUpdatedSuccesfully + " " + (number ? Recursos.Enabled : Recursos.Disabled), Recursos.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    initalCanTermination = updatedCanTermination;
                    canTerminationChanged = false;
                }
                else
                    MessageBoxAdv.Show(Recursos.CANTerminationCouldNotBeUpdatedSuccesfully, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CheckNewPressure()
        {
             // Passes false where GetSettedPressure passes true.
             var responsePressure = _eolBusinessLayer.RequestTirePressure(false);

            if (responsePressure.responseStatus == false)
            {
                MessageBoxAdv.Show(responsePressure.message, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // An exact float comparison with the value sent, so any difference in the reply
                // counts as a failed update.
                if(responsePressure.value == updatedSettedPressure)
                {
                    MessageBoxAdv.Show(Recursos.TheSetTirePressureHasBeenUpdatedSuccesfully + " " + responsePressure.value.ToString() + " BAR.", Recursos.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    initialSettedPressure = updatedSettedPressure;
                    pressureChanged = false;
                }
                else
                    MessageBoxAdv.Show(Recursos.TheSetTirePressureCouldNotBeUpdatedSuccesfully, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cuts both times to whole seconds and accepts them if they are less than 30 s apart. For
        /// example, writing 10:00:00 and reading back 10:00:25 passes, while 10:00:31 fails.
        /// </summary>
        private void CheckNewDateTime()
        {
            Thread.Sleep(50);
            var configurationEcuTimeAndDate = _configurationBusinessLayer.GetEcuDate();

            DateTime ecuDate = configurationEcuTimeAndDate;
            // Rebuilding the DateTime drops milliseconds, so only whole seconds are compared.
            ecuDate = new DateTime(ecuDate.Year, ecuDate.Month, ecuDate.Day, ecuDate.Hour, ecuDate.Minute, ecuDate.Second);

            DateTime updatedDate = updatedDateTime;
            updatedDate = new DateTime(updatedDate.Year, updatedDate.Month, updatedDate.Day, updatedDate.Hour, updatedDate.Minute, updatedDate.Second);

            // The ECU clock runs on through the 4.2 s pause after the reboot, so an exact match is
            // not required.
            if (Math.Abs((ecuDate - updatedDate).TotalSeconds) < 30)
            {
                MessageBoxAdv.Show(Recursos.TheTimeAndDateHaveBeenUpdatedSuccesfully + " " + configurationEcuTimeAndDate.ToString(), Recursos.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                initialDateTime = updatedDateTime;
                dateTimeChanged = false;
            }
            else
                MessageBoxAdv.Show(Recursos.TheTimeAndDateCouldNotBeUpdatedSuccesfully, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void RebootDevice()
        {
            // A failed reboot only shows a message; the save handler still runs the readbacks
            // after it.
            ResponseEolDTO responseEol = _eolBusinessLayer.RequestReboot();

            if (responseEol.responseStatus == false)
            {
                MessageBoxAdv.Show(Recursos.TheTimeAndDateCouldNotBeUpdatedSuccesfully, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void UpdateCANTermination()
        {
            // Failure shows the device's message and leaves needReboot unchanged; success asks for
            // the shared reboot.
            ResponseEolDTO response = _eolBusinessLayer.ConfigureCanTermination(updatedCanTermination);
            if (response.responseStatus == false)
            {
                MessageBox.Show (response.message, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                needReboot = true;
        }

        private void UpdatePressure()
        {
            // Sends the rounded value kept in updatedSettedPressure, which CheckNewPressure later
            // compares against.
            ResponseEolDTO response = _eolBusinessLayer.ConfigureTirePressure(updatedSettedPressure);
            if (response.responseStatus == false)
            {
                MessageBoxAdv.Show(response.message, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                needReboot = true;
        }

        private void UpdateDateTime()
        {
            // ConfigureDate returns only a bool, so on failure a fixed resource message is shown
            // instead of a device message.
            if (_configurationBusinessLayer.ConfigureDate(updatedDateTime) == false)
            {
                MessageBoxAdv.Show(Recursos.TheTimeAndDateCouldNotBeUpdated, Recursos.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                needReboot = true;
        }

        private void UpdateTime(Object sender, EventArgs e)
        {
            // Detached during the update so this timed change does not run
            // dtpTimeAndDate_ValueChanged, which would stop the timer on a tick whose time misses
            // the second it compares against.
            dtpTimeAndDate.ValueChanged -= new EventHandler(this.dtpTimeAndDate_ValueChanged);
            dtpTimeAndDate.Value = DateTime.Now;
            dtpTimeAndDate.ValueChanged += new EventHandler(this.dtpTimeAndDate_ValueChanged);
        }

        private void numPSetPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, the decimal separator and control keys such as Backspace.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar.ToString() != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                // Marking the key handled drops it, so letters and other symbols never reach the
                // control; the separator follows the current culture, for example "," under es-ES.
                e.Handled = true;
            }
        }

        private void dtpTimeAndDate_ValueChanged(object sender, EventArgs e)
        {
            // Any user edit stops the clock updates; the timer restarts only if the picked time
            // equals the PC clock to the second. For example, picking 10:15:00 while the PC shows
            // 10:14:58 leaves it stopped, and the save then writes that date.
            updateTimer.Stop();

            DateTime pcDate = DateTime.Now;
            pcDate = new DateTime(pcDate.Year, pcDate.Month, pcDate.Day, pcDate.Hour, pcDate.Minute, pcDate.Second);
            DateTime userDateTimePickser = dtpTimeAndDate.Value;
            userDateTimePickser = new DateTime(userDateTimePickser.Year, userDateTimePickser.Month, userDateTimePickser.Day, userDateTimePickser.Hour, userDateTimePickser.Minute, userDateTimePickser.Second);

            if (userDateTimePickser == pcDate)
            {
                updateTimer.Start();
            }
        }

        private void comboDropDown1_Click(object sender, EventArgs e)
        {
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Kept so that Cancel can restore the culture and the selection that were active.
            CultureInfo oldCi = Thread.CurrentThread.CurrentUICulture;
            int oldLanguage = selectedLanguage;
            // Re-selecting the current index returns early, which also stops this handler from
            // running again when Cancel, or the rebuild below, sets SelectedIndex back.
            if (((ComboBox)sender).SelectedIndex == selectedLanguage)
            {
                return;
            }

            selectedLanguage = ((ComboBox)sender).SelectedIndex;
            // Cases must follow the order of comboBox1's items; any other index falls back to
            // en-US.
            switch (selectedLanguage)
            {
                case 0:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    break;
                case 1:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
                    break;
                case 2:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
                    break;
                case 3:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                    break;
                case 4:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
                    break;
                case 5:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                    break;
                default:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    break;
            }

            DialogResult result = MessageBoxAdv.Show(Recursos.ChangingLanguageMsg, Recursos.WARNING, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            
            if (result == DialogResult.Cancel)
            {
                Thread.CurrentThread.CurrentUICulture = oldCi;
                // selectedLanguage is restored before SelectedIndex is set back, so the handler
                // that this raises returns at the early check.
                selectedLanguage = oldLanguage;
                ((ComboBox)sender).SelectedIndex = oldLanguage;
            }
            else
            {
                // Values and enabled states are saved first because Controls.Clear and
                // InitializeComponent replace every control with one holding its designer
                // defaults.
                currentConfigurationDateTime = dtpTimeAndDate.Value;
                currentConfigurationDBCanTermination = cbCANTermination.Checked;
                currentConfigurationNumPSetPoint = numPSetPoint.Value;
                currentConfigurationDBCanTerminationEnabled = cbCANTermination.Enabled;
                currentConfigurationNumPSetPointEnabled = numPSetPoint.Enabled;

                Home.RefreshTooltips();
                Controls.Clear();
                // Builds new controls and attaches their event handlers again, so they pick up the
                // new UI culture's resources.
                InitializeComponent();
                // The picker value is set here, which raises dtpTimeAndDate_ValueChanged on the
                // new picker.
                SetValues(currentConfigurationDateTime, currentConfigurationDBCanTermination, currentConfigurationNumPSetPoint);

                comboBox1.SelectedIndex = selectedLanguage;

                // Stores the language in a file under the local application data folder.
                string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GARVEREN");
                string preferencesFilePath = Path.Combine(folderPath, "Preferences.txt");

                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                // CreateText overwrites the file, which holds only the index as text, for example
                // "2" for pl-PL.
                using (StreamWriter writer = File.CreateText(preferencesFilePath))
                {
                    writer.Write(selectedLanguage.ToString());
                }

                DeviceUtil.Uninitialize();

                Thread.Sleep(500);

                Program.languageRestart();
            }
        }

        private void SetValues(DateTime currentConfigurationDateTime, bool currentConfigurationDBCanTermination, decimal currentConfigurationNumPSetPoint)
        {
            // Enabled states come from the snapshot fields rather than the parameters, so the
            // rebuild does not unlock controls that were locked before.
            cbCANTermination.Enabled = currentConfigurationDBCanTerminationEnabled;
            numPSetPoint.Enabled = currentConfigurationNumPSetPointEnabled;

            // Raises dtpTimeAndDate_ValueChanged, which stops updateTimer unless this value equals
            // the PC clock to the second.
            dtpTimeAndDate.Value = currentConfigurationDateTime;
            cbCANTermination.Checked = currentConfigurationDBCanTermination;
            numPSetPoint.Value = currentConfigurationNumPSetPoint;
        }

        private void ConfigurationUC_Load(object sender, EventArgs e)
        {
            try
            {
                // Anything that fails here, such as text that is not a number or an index the
                // combo box rejects, falls back to index 0.
                comboBox1.SelectedIndex = int.Parse(Program.lang);
            }
            catch 
            {
                comboBox1.SelectedIndex = 0;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
