/*
 * Exercises the Windows Forms pages through their private fields and buttons, with the business
 * layer running on the PCAN stub. Helpers read fields by reflection, walk the control tree to
 * collect shown texts and click buttons; WithLevel sets a licence level before a page is taken.
 * Dialogs go through Support.Answering, which returns the box texts the assertions compare, and
 * Support.PumpUntil keeps messages flowing so timers and awaited work can finish. Several tests
 * rewrite or delete the stub's file mid-test to silence the ECU or unplug the adapter.
 */
using System.Globalization;
using System.Reflection;
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using GARVEREN;
using Presentation.Views;
using Xunit;

namespace Tests
{
    public class PresentationTests
    {
        /// <summary>
        /// Reads any instance or static field, public or not, by its exact name. A name that
        /// matches no field makes GetField return null, and the call then throws.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);

        /// <summary>
        /// Every descendant of root in depth-first order, each control before its children; root
        /// itself is left out.
        /// </summary>
        private static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static List<string> Texts(Control root) => All(root).Select(c => c.Text).ToList();

        /// <summary>
        /// PerformClick fires only when the button can be selected, so a hidden or disabled button
        /// gives no click.
        /// </summary>
        private static void Click(object owner, string button) => Field<Button>(owner, button).PerformClick();

        /// <summary>
        /// Licence user 7 at the given level is set before any page is taken from these services.
        /// </summary>
        private static IServiceProvider WithLevel(int level, string ecu = Support.Ecu)
        {
            var services = Support.Services(ecu);
            services.Get<IAuthBusinessLayer>().license = new License { UserId = "7", Level = level };
            return services;
        }

        [Fact]
        public void WithoutLicenceHomeShowsActivationAndGuestOpensLevelZero()
        {
            var services = Support.Services();
            var home = services.Get<Home>();
            home.Show();
            var activation = Field<ActivationUC>(home, "_activationUC");
            Assert.Same(Field<Panel>(home, "mainPanel"), activation.Parent);
            // Until a licence or the guest choice is made, the menu stays disabled and the
            // activation page fills the main panel.
            Assert.False(home.tableLayoutPanel.Enabled);

            activation.btnGuest.PerformClick();
            Assert.Null(activation.Parent);
            Assert.True(home.tableLayoutPanel.Enabled);
            Assert.Equal(0, services.Get<IAuthBusinessLayer>().license.Level);
        }

        [Fact]
        public void InfoShowsTheStaticAndLiveValues()
        {
            var info = Support.Services().Get<InfoUC>();
            info.GetStaticInfo();
            // UpdateTimer is called directly with no sender, so the live values appear without
            // waiting for the page's timer.
            info.UpdateTimer(null, EventArgs.Empty);
            var texts = Texts(info);
            Assert.Contains("1.2.34", texts);
            Assert.Contains("24110815", texts);
            Assert.Contains("EoL not realised", texts);
            Assert.Contains("38211", texts);
            Assert.Contains("20-01-2025 08:15:00", texts);
        }

        [Fact]
        public void RealTimeShowsPressuresAfterStartReading()
        {
            var realTime = Support.Services().Get<RealTimeUC>();
            realTime.startReading();
            // abortReading runs in finally, so the background reading stops even when an assertion
            // fails.
            try
            {
                // Each poll calls UpdateTimer so the page shows what the reading has fetched;
                // PumpUntil returns false if its limit passes first.
                Assert.True(Support.PumpUntil(() => { realTime.UpdateTimer(null, EventArgs.Empty); return Texts(realTime).Any(t => t.Contains(8.2f.ToString())); }, 10));
                Assert.Contains(Texts(realTime), t => t.Contains(8.5f.ToString()));
            }
            finally { realTime.abortReading(); }
        }

        [Fact]
        public void EventsGroupsTheDtcsAndResetsThem()
        {
            var events = WithLevel(1).Get<EventsUC>();
            events.InitialValuesEvents();
            events.UpdateDtc();
            var rows = (List<DtcAndEventRowDTO>)Field<DataGridView>(events, "dgvEvents").DataSource;
            // The active DTC and error bit 0 are the same fault: one row, two occurrences.
            Assert.Equal(new[] { 2, 1, 1 }, rows.Select(r => r.Occurrences));
            Assert.Equal("Active", rows[0].StatusOfDtc);

            // The confirmation is answered Yes; the two boxes are the question and the report of
            // the clear.
            var boxes = Support.Answering(DialogResult.Yes, () => Click(events, "btnReset"));
            Assert.Equal(new[] { "Are you sure you want to clear all logs and errors?", "The DTC logs have been cleared." }, boxes);
            rows = (List<DtcAndEventRowDTO>)Field<DataGridView>(events, "dgvEvents").DataSource;
            // Only the rows of error bits 0 and 20 remain, the stored DTCs having been cleared in
            // the ECU.
            Assert.Equal(new[] { 1, 1 }, rows.Select(r => r.Occurrences));
        }

        [Fact]
        public void ConfigurationSavesANewSetPointAndReadsItBack()
        {
            var services = WithLevel(1);
            var configuration = services.Get<ConfigurationUC>();
            configuration.SetAuthorizationInComponents();
            configuration.GetInitialValues();
            configuration.StartTimerDateTime();
            Assert.Equal(8.5m, configuration.numPSetPoint.Value);
            Assert.True(configuration.numPSetPoint.Enabled);

            // A digit typed into the set-point passes.
            var key = new KeyPressEventArgs('8');
            // OnKeyPress is protected, so it is invoked through reflection to run the control's
            // key handling as a real key press would.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(configuration.numPSetPoint, new object[] { key });
            Assert.False(key.Handled);

            configuration.numPSetPoint.Value = 8.1m;
            var boxes = Support.Answering(DialogResult.OK, () => Click(configuration, "btnSaveChanges"));
            Assert.Equal("The set tyre pressure has been updated successfully: " + 8.1f + " BAR.", boxes.Last());
            Assert.Equal(8.1f, services.Get<IEoLBusinessLayer>().RequestTirePressure().value);

            // The CAN termination cannot be read back after the reboot: the save says so.
            Support.UseEcu(Support.Ecu.Replace("18FF09CF FC 01 FF FF FF FF FF FF", ""));
            Field<CheckBox>(configuration, "cbCANTermination").Checked = false;
            Assert.Equal(new[] { "Error" }, Support.Answering(DialogResult.OK, () => Click(configuration, "btnSaveChanges")));

            // Level 2, date picker untouched (it follows the PC clock): nothing to write, no reboot.
            var level2 = WithLevel(2).Get<ConfigurationUC>();
            level2.SetAuthorizationInComponents();
            level2.GetInitialValues();
            level2.StartTimerDateTime();
            // A condition that never holds lets the date timer tick for the whole wait.
            Support.PumpUntil(() => false, 2);
            Assert.Empty(Support.Answering(DialogResult.OK, () => Click(level2, "btnSaveChanges")));
        }

        [Fact]
        public void SignUpWritesTheKeyFiles()
        {
            var home = Support.Services().Get<Home>();
            home.Show();
            // Activate swaps the activation page for the sign-up page in the main panel.
            Click(Field<ActivationUC>(home, "_activationUC"), "btnActivate");
            var login = Field<LoginUC>(home, "_loginUC");
            Assert.Same(Field<Panel>(home, "mainPanel"), login.Parent);
            Field<TextBox>(login, "tbFirstName").Text = "Ana";
            Field<TextBox>(login, "tbCompanyName").Text = "Trailers SA";

            var boxes = Support.Answering(DialogResult.OK, () => Click(login, "btnSignUp"));
            string desktopFile = Path.Combine(Support.Home, "Desktop", "GARVEREN-key.csv");
            Assert.Contains(boxes, b => b.Contains(desktopFile));
            Assert.Contains(",Ana,", File.ReadAllText(desktopFile));
            Assert.True(File.Exists(Path.Combine(Support.AppPath, "GARVEREN-key.json")));
        }

        [Fact]
        public void TestPageRunsTheEndOfLineStepsAndRepeatsThemFromTheLockDialog()
        {
            // A Windows Forms context on the test thread makes the page's awaited work resume
            // here, where PumpUntil pumps the messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // No error bits: the electrical components pass.
            string ecu = Support.Ecu.Replace("18FF05CF 03 54 41 FC 01 00 10 00", "18FF05CF 03 54 41 FC 00 00 00 00");
            var services = WithLevel(1, ecu);
            var test = services.Get<TestUC>();
            int headerOff = 0, headerOn = 0;
            test.DisableHeader += () => headerOff++;
            test.EnableHeader += () => headerOn++;
            test.InitialValuesTest();
            var shown = new List<LockTirePressure>();

            // The first lock dialog is answered with Repeat EoL, the second is confirmed.
            Support.Answering(form =>
            {
                // The highest set-point the range allows, typed in as a user does.
                if (form is SetCustomPressure pressure) { Field<NumericUpDown>(pressure, "numPressure").Text = "9" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "3"; Click(pressure, "btnConfirm"); return DialogResult.None; }
                if (!(form is LockTirePressure lockDialog)) return DialogResult.OK;
                if (!shown.Contains(lockDialog)) shown.Add(lockDialog);
                // Repeat EoL on the first lock dialog reruns the steps, so a second lock dialog
                // follows. A dialog already seen is not counted twice.
                if (shown.Count == 1) { Click(lockDialog, "btnRepeatEoLTest"); return DialogResult.None; }
                lockDialog.ConfirmationValue = true;
                return DialogResult.OK;
            }, () =>
            {
                Click(test, "btnStart");
                Assert.True(Support.PumpUntil(() => headerOn == 1, 300));
            });

            var steps = (List<PdfListObject>)Field<DataGridView>(test, "dgvTest").DataSource;
            // On failure the message lists every step with its status, to show where the sequence
            // stopped.
            Assert.True(shown.Count == 2, string.Join("; ", steps.Select(s => s.Description + " " + s.Status)));
            Assert.Equal(1, headerOff);
            Assert.Equal(7, steps.Count);
            Assert.All(steps, s => Assert.Equal(1, s.Status));
            Assert.Equal("EoL saved", steps.Last().Description);
            // 9.3 is the set-point typed into the custom pressure dialog, now held by the ECU.
            Assert.Equal(9.3f, services.Get<IEoLBusinessLayer>().RequestTirePressure().value);

            // The tyre never reaches the set-point (status 0): the inflation step fails and the test ends there.
            var failing = WithLevel(1, ecu.Replace("18FEC6CF 52 03 34 03 F5", "18FEC6CF 52 03 34 03 F4")).Get<TestUC>();
            bool ended = false;
            failing.EnableHeader += () => ended = true;
            failing.InitialValuesTest();
            var boxes = Support.Answering(form =>
            {
                // Here the value is set directly rather than typed.
                if (form is SetCustomPressure pressure) pressure.SelectedValue = 8.0f;
                return DialogResult.OK;
            }, () =>
            {
                Click(failing, "btnStart");
                Assert.True(Support.PumpUntil(() => ended, 300));
            });
            steps = (List<PdfListObject>)Field<DataGridView>(failing, "dgvTest").DataSource;
            // Four steps pass and the fifth, the inflation, fails; no step after it is added.
            Assert.Equal(new[] { 1, 1, 1, 1, 0 }, steps.Select(s => s.Status));
            Assert.Equal(new[] { DeviceAccess.DeviceConstants.TYRE_PRESSURE_NOT_REACHED }, boxes);
        }

        [Fact]
        public void ConnectionLightFollowsTheAdapter()
        {
            var services = Support.Services();
            var home = services.Get<Home>();
            home.Show();
            var light = Field<Panel>(home, "PanelConnectionStatus");
            // Samples the centre pixel of the status image: green above red means connected, red
            // above green means unplugged.
            Func<Color> colour = () => ((Bitmap)light.BackgroundImage).GetPixel(light.BackgroundImage.Width / 2, light.BackgroundImage.Height / 2);
            Assert.True(colour().G > colour().R);
            Field<ActivationUC>(home, "_activationUC").btnGuest.PerformClick();

            string file = Environment.GetEnvironmentVariable("PCAN_STANDIN");
            // With the file gone, the stub reports no hardware on its next call, which the light
            // must show within the wait.
            File.Delete(file);
            Assert.True(Support.PumpUntil(() => colour().R > colour().G, 10));

            // The adapter comes back without the TIRE PILOT: the light stays red and the open page stays.
            File.WriteAllText(file, "18FEC4C8 FF FF FF FF FF FF FF FF");
            Click(home, "btnLegal");
            // A wait that never ends early gives the connection check time to run while the legal
            // page is open.
            Support.PumpUntil(() => false, 5);
            Assert.Same(Field<Panel>(home, "mainPanel"), Field<PrivacyPolicyUC>(home, "_privacyPolicyUC").Parent);
            Assert.True(colour().R > colour().G);

            // The TIRE PILOT answers again: green, and the Info page opens.
            File.WriteAllText(file, Support.Ecu);
            Assert.True(Support.PumpUntil(() => colour().G > colour().R, 10));
            // Reconnection with the ECU answering replaces the open page with the Info page.
            Assert.Same(Field<Panel>(home, "mainPanel"), Field<InfoUC>(home, "_infoUC").Parent);
        }

        [Fact]
        public void SpanishCultureReadsPagesAndFaultsInSpanish()
        {
            var before = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
            // The UI culture is restored in finally, so later tests on this thread keep their own
            // culture.
            try
            {
                var activation = Support.Services().Get<ActivationUC>();
                // The guest button is translated already at construction, while btnActivate is
                // checked only after RefreshLabels.
                Assert.Equal("Invitado", activation.btnGuest.Text);
                activation.RefreshLabels();
                Assert.Equal("Activar", Field<Button>(activation, "btnActivate").Text);
                // ErrorBits "1" sets bit 0; the expected Spanish text keeps its trailing carriage
                // return.
                Assert.Equal("¿Presión de entrada baja?\r", new EcuStatusDTO { ErrorBits = "1" }.ActiveError);
            }
            finally { Thread.CurrentThread.CurrentUICulture = before; }
        }
    }
}
