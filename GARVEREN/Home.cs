/*
 * Hosts the main window: a header row of tab buttons and a connection light above one content
 * panel that shows one page control at a time. The constructor wires the activation, login and
 * license dialogs, resets the device channel, shows the Info page, and then either enables the
 * pages after a valid license or opens activation first. A 100 ms timer drives the UpdateTimer
 * method of the open page, and tab clicks swap it through pageUpdateHandler. A 2 s timer polls the
 * adapter and device and repaints the light. The tab buttons and tooltip are static so that
 * ActualizacionUser and RefreshTooltips can reach them; they exist only after a Home has run
 * InitializeComponent.
 */
using BusinessLayer.Interfaces;
using DeviceAccess.Util;
using Nm257Translator;
using Presentation.Recursos;
using Presentation.Views;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Controls;
using Properties = Presentation.Properties;
using Timer = System.Windows.Forms.Timer;

namespace GARVEREN
{
    public class Home : Form
    {
        private InfoUC _infoUC;
        private IAuthBusinessLayer _authBusinessLayer;
        private IRealTimeBusinessLayer _realTimeBusinessLayer;
        private RealTimeUC _realTimeUC;
        private TestUC _testUC;
        private EventsUC _eventsUC;
        private ConfigurationUC _configurationUC;
        private UserUC _userUC;
        private Timer updateTimer;
        private Timer updateTimerCross;
        private EventHandler pageUpdateHandler;
        private LoginUC _loginUC;
        private ActivationUC _activationUC;
        private PrivacyPolicyUC _privacyPolicyUC;
        private HavingLicenseUC _havingLicenseUC;
        private Button openedTab;
        public event Action<UserControl> ShowLogin;
       /// <summary>
       /// Public and static, so it can be read without a Home instance; only CheckUsbStatus writes
       /// it.
       /// </summary>
       public static bool estadoTPIQ;
           private static SfButton btnInfo;
           private static SfButton btnRealTime;
           private static SfButton btnTest;
           private static SfButton btnEvents;
        public TableLayoutPanel tableLayoutPanel;
           private static SfButton btnConfiguration;
           private static SfButton btnLegal;
           private static SfButton btnUser;
        /// <summary>
        /// The last light state stored by CheckUsbStatus. It starts false, which matches the red
        /// image set in InitializeComponent, so the first poll that finds the adapter takes the
        /// change branch.
        /// </summary>
        private bool statusUSB=false;
   private Panel mainPanel;
   private Panel PanelConnectionStatus;
     private static SfToolTip ttTabs;  
    private SfButton sfButton1;
        private System.ComponentModel.IContainer components = null;
    public Home(InfoUC infoUC,HavingLicenseUC havingLicenseUC, LoginUC loginUC, ActivationUC activationUC, IAuthBusinessLayer authBusinessLayer, RealTimeUC realTimeUC, TestUC testUC, UserUC userUC, ConfigurationUC configurationUC, EventsUC eventsUC, IRealTimeBusinessLayer realTimeBusinessLayer, PrivacyPolicyUC privacyPolicyUC)
        {
            try
            {
                InitializeComponent();
                // btnInfo is static and created in InitializeComponent, so this assignment has to
                // come after that call.
                openedTab = btnInfo;
                _infoUC = infoUC;
                _havingLicenseUC = havingLicenseUC;
                _activationUC = activationUC;
                _privacyPolicyUC = privacyPolicyUC;
                _loginUC = loginUC;
                _authBusinessLayer = authBusinessLayer;
                _realTimeBusinessLayer = realTimeBusinessLayer;
                _realTimeUC = realTimeUC;
                _testUC = testUC;
                _userUC = userUC;
                _configurationUC = configurationUC;
                // A null language gives index 0. A non-numeric string throws FormatException,
                // which the general catch below reports, and every later step of the constructor
                // is then skipped, including both timers.
                _configurationUC.selectedLanguage = Program.lang == null ? 0 : int.Parse(Program.lang);
                _eventsUC = eventsUC;
                //Always the same order
                loginUC.DialogResultButtonClicked += LoginUC_DialogResultButtonClicked;
                activationUC.DialogResultButtonClicked += ActivationUC_DialogResultButtonClicked;
                havingLicenseUC.DialogResultButtonClicked += HavingLicenseUC_DialogResultButtonClicked;
                _userUC.ShowLogin += ShowUpdateLicense;
                _testUC.EnableHeader += EnableHeader;
                _testUC.DisableHeader += DisableHeader;
                // The channel and filters are reset here without condition. btnInfo_Click resets
                // them only when the adapter answers.
                DeviceUtil.ResetChannel();
                DeviceUtil.SetFiltersAll();
                CheckUsbStatus();
                _infoUC.GetStaticInfo();
                // Blocks the UI thread for 40 ms after the static info read; btnInfo_Click pauses
                // the same way.
                Thread.Sleep(40);
                ShowInMainPanel(_infoUC); //Initial page
                // Without a valid license, updateTimer stays null until a Yes result from the
                // activation or license dialog calls StartTimer.
                if (CheckLicence())
                {
                    UpdateAuthorizationsInComponents();
                    StartTimer();

                }
                else
                {
                    ShowActivation();
                }
                // Runs in both branches, so the light keeps updating while the activation dialog
                // is open.
                StartTimerCross();

            }
            catch (DeviceAccess.Model.PCANException e)
            {

                string msg = "PCAN FAILURE";
                if (!string.IsNullOrEmpty(e.Message))
                    msg = e.Message;
                MessageBoxAdv.Show(msg, "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                string msg = "GENERAL FAILURE";
                if (!string.IsNullOrEmpty(e.Message))
                    msg = e.Message;
                MessageBoxAdv.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            _privacyPolicyUC = privacyPolicyUC;
        }



        /// <summary>
        /// Subscribed to _testUC.EnableHeader. Enabling the TableLayoutPanel re-enables every tab
        /// button and the light panel inside it.
        /// </summary>
        private void EnableHeader()
        {
            tableLayoutPanel.Enabled = true;
        }


        /// <summary>
        /// Subscribed to _testUC.DisableHeader. Disabling the container disables all the controls
        /// it holds at once.
        /// </summary>
        private void DisableHeader()
        {
            tableLayoutPanel.Enabled = false;
        }
        /// <summary>
        /// Each page's authorization step runs in a fixed order. An exception from one page stops
        /// the pages after it, and its message goes only to the console.
        /// </summary>
        private void UpdateAuthorizationsInComponents()
        {
            //Check metadata
            try
            {
                _infoUC.SetAuthorizationInComponents();
                _realTimeUC.SetAuthorizationInComponents();
                _configurationUC.SetAuthorizationInComponents();
                _testUC.SetAuthorizationInComponents();
                _eventsUC.SetAuthorizationInComponents();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// OK moves to the login page, undocked at y=140. Yes continues as a guest: it builds the
        /// guest license, re-enables the header and starts the page timer. Cancel only closes the
        /// dialog, which is possible when ShowUpdateLicense has made btnCancel visible. Any other
        /// result is ignored.
        /// </summary>
        private void ActivationUC_DialogResultButtonClicked(object sender, DialogResult e)
        {
            if (e == DialogResult.OK)
            {
                _activationUC.RefreshLabels();
                _loginUC.RefreshLabels();
                mainPanel.Controls.Remove(_activationUC);
                _loginUC.Location = new Point(0, 140);
                _loginUC.SetInitialData();
                ShowInMainPanel(_loginUC, DockStyle.None);
            }
            else if (e == DialogResult.Yes)
            {
                mainPanel.Controls.Remove(_activationUC);
                tableLayoutPanel.Enabled = true;
                _infoUC.Enabled = true;
                SetLicenseInfoAsGuest();
                UpdateAuthorizationsInComponents();
                StartTimer();
            }
            else if (e == DialogResult.Cancel)
            {
                mainPanel.Controls.Remove(_activationUC);
                tableLayoutPanel.Enabled = true;
                UpdateAuthorizationsInComponents();
                _userUC.ChangeEnabledProperties();
            }
        }
        /// <summary>
        /// Replaces the auth layer's license with a level-0, zero-day license whose names and type
        /// are the Guest resource text. The Yes branch calls this before
        /// UpdateAuthorizationsInComponents, so the pages are set up after the new license exists.
        /// </summary>
        private void SetLicenseInfoAsGuest()
        {
            BusinessLayer.Model.ClientData clientData = new BusinessLayer.Model.ClientData()
            {
                UserName = Resources.Guest,
                UserLastName = Resources.Guest,
                CompanyName = Resources.Guest
            };
            _authBusinessLayer.license = new BusinessLayer.Model.License()
            {
                DurationInDays = 0,
                UserInformation = clientData,
                Level = 0,
                Type = Resources.Guest
            };
        }
        /// <summary>
        /// The dialogs form a chain from activation to login to license. Cancel steps back one page
        /// and Yes steps forward. Result 11 refreshes the labels of all three dialogs and starts
        /// sign-up while the login page stays shown.
        /// </summary>
        private void LoginUC_DialogResultButtonClicked(object sender, DialogResult e)
        {
            if (e == DialogResult.Cancel)
            {
                mainPanel.Controls.Remove(_loginUC);
                ShowInMainPanel(_activationUC, DockStyle.None);
            }
            else if (e == DialogResult.Yes)
            {
                mainPanel.Controls.Remove(_loginUC);
                _havingLicenseUC.Location = new Point(0, 220);
                _havingLicenseUC.RefreshLabels();
                ShowInMainPanel(_havingLicenseUC, DockStyle.None);
            }
            else if(e ==(DialogResult)11) // DialogResult.Continue, which net48 lacks
            {
                _havingLicenseUC.RefreshLabels();
                _loginUC.RefreshLabels();
                _activationUC.RefreshLabels();
                _loginUC.SignUp();
            }
        }
        /// <summary>
        /// Cancel goes back to the login page, which keeps the location it was given before. Yes
        /// finishes the same way as the guest path, but also loads the license data into the user
        /// page.
        /// </summary>
        private void HavingLicenseUC_DialogResultButtonClicked(object sender, DialogResult e)
        {
            if (e == DialogResult.Cancel)
            {
                mainPanel.Controls.Remove(_havingLicenseUC);
                ShowInMainPanel(_loginUC, DockStyle.None);
            }
            else if (e == DialogResult.Yes)
            {
                mainPanel.Controls.Remove(_havingLicenseUC);
                tableLayoutPanel.Enabled = true;
                _infoUC.Enabled = true;
                UpdateAuthorizationsInComponents();
                _userUC.LoadLicenseData();
                StartTimer();
            }
        }
        /// <summary>
        /// Disables the Info page and the header, so the activation dialog is the only control left
        /// usable. ShowInMainPanel brings the dialog to the front of the Info page, which stays in
        /// the panel.
        /// </summary>
        public void ShowActivation()
        {
            _activationUC.RefreshLabels();
            _infoUC.Enabled = false;
            tableLayoutPanel.Enabled = false;
            _activationUC.BackColor = Color.White;
            _activationUC.Location = new Point(0, 210);
            ShowInMainPanel(_activationUC, DockStyle.None);
        }

        /// <summary>
        /// Subscribed to _userUC.ShowLogin. It hides the guest option and shows cancel, so this
        /// dialog can close with Cancel. Unlike ShowActivation, it leaves the Info page enabled.
        /// </summary>
        public void ShowUpdateLicense()
        {
            _activationUC.btnGuest.Visible = false;
            _activationUC.btnCancel.Visible = true;
            tableLayoutPanel.Enabled=false;
            _activationUC.BackColor = Color.White;
            _activationUC.Location = new Point(0, 210);
            _activationUC.RefreshLabels();
            ShowInMainPanel(_activationUC, DockStyle.None);
        }
        /// <summary>
        /// .Result blocks the UI thread until validation ends. Any failure, including a faulted
        /// task, shows a warning and counts as no license.
        /// </summary>
        private bool CheckLicence()
        {
            try
            {
                return _authBusinessLayer.ValidateLicenseAsync().Result;
            }
            catch (Exception)
            {
                MessageBoxAdv.Show(Resources.ProblemsWithLicense, Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        /// <summary>
        /// One timer serves every page. Each tab click swaps which UpdateTimer it drives through
        /// pageUpdateHandler, so the handler is attached only when the timer is first created.
        /// </summary>
        private void StartTimer()
        {
            if (updateTimer == null)
            {
                updateTimer = new Timer();
                // 100 ms gives ten page updates per second.
                updateTimer.Interval = 100;
                pageUpdateHandler = new EventHandler(_infoUC.UpdateTimer);
                updateTimer.Tick += pageUpdateHandler;
                updateTimer.Start();
            }
            else
            {
                // A second call adds no handler; Stop then Start only restarts the 100 ms count.
                updateTimer.Stop();
                updateTimer.Start();
            }
        }

        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so each poll's device calls block the
        /// window while they run. A second call only restarts the 2000 ms count.
        /// </summary>
        private void StartTimerCross()
        {
            if (updateTimerCross == null)
            {
                updateTimerCross = new Timer();
                updateTimerCross.Interval = 2000;
                updateTimerCross.Tick += new EventHandler(updaterTimerCross);
                updateTimerCross.Start();
            }
            else
            {
                updateTimerCross.Stop();
                updateTimerCross.Start();
            }
        }

        public void updaterTimerCross(object sender, EventArgs e) 
        {
            CheckUsbStatus();
        }

        /// <summary>
        /// Runs on construction and every 2 s. The light turns green only when the adapter answers
        /// and the device answers both checks. Example: adapter plugged in but no device gives
        /// status true against stored false, so the change branch runs. The device check forces
        /// status back to false, and false is stored. The next poll sees the same difference and
        /// runs the checks again, but the Info tab is clicked only when the light changes.
        /// </summary>
        public void CheckUsbStatus()
        {
            // Starts from the adapter's answer; the device checks below can only lower it to
            // false.
            bool status = _realTimeBusinessLayer.CheckUsbConnection();

            
            if (statusUSB != status)
            {
                if (!status)
                {
                    // Reading is stopped as soon as the adapter is gone, before the device checks
                    // run.
                    _realTimeUC.abortReading();
                }

                // Only a change of state runs the full device check, and only a change of the light
                // moves the user to Info.
                // Steady polls only repeat CheckTirePilot, and estadoTPIQ becomes true only in
                // this branch.
                if (!_realTimeBusinessLayer.CheckTirePilot())
                {
                     status = false;
                    estadoTPIQ= false;
                    _realTimeUC.abortReading();
                }
                else
                {
                    estadoTPIQ = true;
                    // Passing CheckTirePilot but failing this check leaves estadoTPIQ true while
                    // the light turns red.
                    if (!_realTimeBusinessLayer.CheckIsTirePilot())
                    {
                        status = false;
                        _realTimeUC.abortReading();
                    }
                }
                if (status != statusUSB)
                {
                    // PerformClick runs btnInfo_Click, which rewires the page timer, resets the
                    // channel when the adapter answers, and shows the Info page.
                    btnInfo.PerformClick();
                    btnInfo.Focus();
                }

            }else
            {
                // Verificar conexión con TIREPILOT
                if (!_realTimeBusinessLayer.CheckTirePilot())
                {
                    // Example: stored true, adapter still true, CheckTirePilot fails. Status
                    // becomes false and is stored, and the light turns red without the Info click.
                    // The next poll sees adapter true against stored false and runs the full
                    // checks.
                    status = false;
                    estadoTPIQ = false;
                    _realTimeUC.abortReading();
                }
            }

            statusUSB = status;
            // The light always shows the stored state, which is also the state the next poll
            // compares against.
            PanelConnectionStatus.BackgroundImage = statusUSB ? Properties.Resources._06___Connection_Green : Properties.Resources._06___Disconection_Red;
        }
        private void btn_Click(object sender, EventArgs e)
        {
           

        }
        /// <summary>
        /// Paints every SfButton in the header white and then the chosen one blue, the same color
        /// the designer uses for hover and focus; the connection Panel fails the cast and is left
        /// alone. Leaving for any tab other than real time stops reading. That test matches the
        /// Name string set in InitializeComponent, so renaming the button changes the behavior.
        /// </summary>
        private void tabBehaivior(object sender)
        {
            SfButton btn = sender as SfButton;
            if (btn != null)
            {
                openedTab = btn;
                foreach (Control control in tableLayoutPanel.Controls)
                {
                    SfButton button = control as SfButton;
                    if (button != null)
                    {
                        button.BackColor = Color.White;
                        button.Style.FocusedBackColor = Color.White;     
                    }
                }
                btn.BackColor = Color.FromArgb(74, 170, 216);
                btn.Style.FocusedBackColor = Color.FromArgb(74, 170, 216);
                if (btn.Name != "btnRealTime")
                    _realTimeUC.abortReading();

            }
        }

        /// <summary>
        /// Only the focus color goes back to white; the blue BackColor that tabBehaivior set stays
        /// on the open tab.
        /// </summary>
        private void btn_LostFocus(object sender, EventArgs e)
        {
            SfButton btn = sender as SfButton;
            if (btn != null)
            {
                btn.Style.FocusedBackColor = Color.White;
            }
        }
        private void btnInfo_Click(object sender, EventArgs e)
        {
            updateTimer.Stop();
            // The handler must be removed before the new one is added, or both tab pages would
            // update on every tick. pageUpdateHandler keeps the exact delegate so that -= finds it.
            updateTimer.Tick -= pageUpdateHandler; //Remove last timer event

            tabBehaivior(sender);

            // The channel and filters are reset only when the adapter answers.
            if (_realTimeBusinessLayer.CheckUsbConnection())
            {
                //Reset values set in tests done before
                DeviceUtil.ResetChannel();
                DeviceUtil.SetFiltersAll();
            }

            _infoUC.RefreshLabels();
            _infoUC.GetStaticInfo();
            Thread.Sleep(40);

            // A new delegate is created each time so that the next tab click removes exactly this
            // one.
            pageUpdateHandler = new EventHandler(_infoUC.UpdateTimer);
            updateTimer.Tick += pageUpdateHandler;
            updateTimer.Start();
            CleanMainPanel();
            ShowInMainPanel(_infoUC);
        }

        /// <summary>
        /// The old handler is removed before reading starts and before the new one is attached.
        /// tabBehaivior runs last, and since the sender is btnRealTime it does not abort the
        /// reading just started.
        /// </summary>
        private void btnRealTime_Click(object sender, EventArgs e)
        {
            updateTimer.Stop();
            updateTimer.Tick -= pageUpdateHandler;

            pageUpdateHandler = new EventHandler(_realTimeUC.UpdateTimer);
            _realTimeUC.RefreshLabels();
            _realTimeUC.startReading();
            updateTimer.Tick += pageUpdateHandler;
            updateTimer.Start();

            CleanMainPanel();
            ShowInMainPanel(_realTimeUC);
            tabBehaivior(sender);

        }

        /// <summary>
        /// Stops the page timer but leaves the last handler attached; the next Info or real-time
        /// click removes it before adding its own. Through tabBehaivior, this page and the Events,
        /// Configuration, Legal and User pages all stop real-time reading.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            updateTimer.Stop();

            _testUC.RefreshLabels();

            CleanMainPanel();
            ShowInMainPanel(_testUC);
            tabBehaivior(sender);
            _testUC.InitialValuesTest();
        }

        /// <summary>
        /// Like the Test tab, this page is shown with the shared timer stopped and gets its
        /// starting values after it is in the panel.
        /// </summary>
        private void btnEvents_Click(object sender, EventArgs e)
        {
            updateTimer.Stop();

            _eventsUC.RefreshLabels();
            CleanMainPanel();
            ShowInMainPanel(_eventsUC);
            tabBehaivior(sender);
            _eventsUC.InitialValuesEvents();
        }
        /// <summary>
        /// The configuration values are read and its own date-time timer is started before the page
        /// is put in the panel.
        /// </summary>
        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            updateTimer.Stop();
            tabBehaivior(sender);
            _configurationUC.GetInitialValues();
            _configurationUC.StartTimerDateTime();
            CleanMainPanel();
            ShowInMainPanel(_configurationUC);
        }
        /// <summary>
        /// Labels are refreshed before the timer stops and the page is shown; apart from that it
        /// follows the same steps as the other tabs.
        /// </summary>
        private void btnLegal_Click(object sender, EventArgs e)
        {
            _privacyPolicyUC.RefreshLabels();
            updateTimer.Stop();
            CleanMainPanel();
            ShowInMainPanel(_privacyPolicyUC);
            tabBehaivior(sender);
        }
        /// <summary>
        /// The activation and license dialogs are refreshed here as well, because the user page can
        /// open the activation dialog through ShowLogin.
        /// </summary>
        private void btnUser_Click(object sender, EventArgs e)
        {
            updateTimer.Stop();
            _activationUC.RefreshLabels(); //Esto se hace para que si cambio de idioma se refreshen los labels del controler
            _havingLicenseUC.RefreshLabels();
            _userUC.RefreshLabels();
            _userUC.LoadLicenseData();
            CleanMainPanel();
            ShowInMainPanel(_userUC);
            tabBehaivior(sender);
        }
        //Read config from other UserControls
        public static void ActualizacionUser()
        {
            btnUser.PerformClick();
            btnUser.Focus(); // Me quita el focus de cualquier control, así mantengo colores claros del navbar
        }
        /// <summary>
        /// Controls.Clear removes the pages without disposing them, so the same page instances can
        /// be shown again later.
        /// </summary>
        private void CleanMainPanel()
        {
            mainPanel.Controls.Clear();
        }
        /// <summary>
        /// BringToFront puts the new control above anything still in the panel. At startup, for
        /// example, the activation dialog is added over the Info page without clearing it first.
        /// </summary>
        private void ShowInMainPanel(Control control, DockStyle dockStyle = DockStyle.Fill)
        {
            control.Dock = dockStyle;
            mainPanel.Controls.Add(control);
            control.BringToFront();
        }

        /// <summary>
        /// Stops real-time reading before the window closes.
        /// </summary>
        private void Home_FormClosing(object sender, FormClosingEventArgs e)
        {
            _realTimeUC.abortReading();
        }

     


        private void PanelConnectionStatus_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads each tab's tooltip text from Resources again and assigns it to the static buttons,
        /// so it needs a Home that has been built.
        /// </summary>
        public static void RefreshTooltips()
        {
            ttTabs.SetToolTip(btnEvents, Resources.toolTipEvents);
            ttTabs.SetToolTip(btnConfiguration, Resources.toolTipConfiguration);
            ttTabs.SetToolTip(btnInfo, Resources.toolTipInfo);
            ttTabs.SetToolTip(btnLegal, Resources.toolTipLegal);
            ttTabs.SetToolTip(btnRealTime, Resources.toolTipRealTime);
            ttTabs.SetToolTip(btnTest, Resources.toolTipTest);
            ttTabs.SetToolTip(btnUser, Resources.toolTipUser);

        }
        private void tabControlMain_DrawItem(object sender, DrawItemEventArgs e)
        {

            int[] tabWidths = new int[] { 50, 50, 50, 50, 50, 300, 50 }; // Ancho personalizado para cada tab

            // Asegúrate de que hay suficientes elementos en tabWidths para los tabs creados
            if (e.Index >= 0 && e.Index < tabWidths.Length)
            {
                TabControl tabControl = sender as TabControl;
                TabPage tabPage = tabControl.TabPages[e.Index];

                // Fondo del ítem
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);

                // Texto del ítem
                e.Graphics.DrawString(tabPage.Text, e.Font, Brushes.Black, e.Bounds);

                // Ajustar el ancho de cada ítem
                int itemWidth = tabWidths[e.Index];
                int itemHeight = tabControl.ItemSize.Height;
                tabControl.ItemSize = new Size(itemWidth, itemHeight);
            }
        }

        /// <summary>
        /// components owns the tooltip, which was built with it, so disposing the form also
        /// disposes the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void button_MouseEnter(object sender, EventArgs e)
        {
            (sender as SfButton).BackColor = System.Drawing.Color.Blue;
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            (sender as SfButton).BackColor = System.Drawing.SystemColors.Control;

        }

        /// <summary>
        /// Builds new static buttons each time it runs, so the static members refer to the last
        /// Home built. The header has 8 equal columns of 12.5%: tabs fill columns 0 to 5 and column
        /// 7, and the light is in column 6. The icon is loaded from a file next to the executable;
        /// if that fails, the exception reaches the constructor's general catch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
            btnInfo = new Syncfusion.WinForms.Controls.SfButton();
            btnRealTime = new Syncfusion.WinForms.Controls.SfButton();
            btnTest = new Syncfusion.WinForms.Controls.SfButton();
            btnEvents = new Syncfusion.WinForms.Controls.SfButton();
            tableLayoutPanel = new TableLayoutPanel();
            btnLegal = new Syncfusion.WinForms.Controls.SfButton();
            btnConfiguration = new Syncfusion.WinForms.Controls.SfButton();
            btnUser = new Syncfusion.WinForms.Controls.SfButton();
            PanelConnectionStatus = new Panel();
            mainPanel = new Panel();
            ttTabs = new Syncfusion.Windows.Forms.SfToolTip(components);
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // btnInfo
            // 
           
            btnInfo.AccessibleName = "Button";
            btnInfo.BackColor = System.Drawing.Color.White;
            btnInfo.BackgroundImage = Properties.Resources._00___Info;
            btnInfo.BackgroundImageLayout = ImageLayout.Zoom;
            btnInfo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point);
            btnInfo.ForeColor = System.Drawing.Color.Black;
            btnInfo.Location = new Point(6, 7);
            btnInfo.Margin = new Padding(3, 4, 3, 4);
            btnInfo.Name = "btnInfo";
            btnInfo.Size = new Size(105, 79);
            btnInfo.Style.BackColor = System.Drawing.Color.White;
            btnInfo.Style.FocusedBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnInfo.Style.ForeColor = System.Drawing.Color.Black;
            btnInfo.Style.HoverBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnInfo.TabIndex = 1;
            ttTabs.SetToolTip(btnInfo, Resources.toolTipInfo);
            btnInfo.UseVisualStyleBackColor = false;

            btnInfo.Click += btnInfo_Click;
            
            
            btnInfo.LostFocus += btn_LostFocus;
            // 
            // btnRealTime
            // 

            btnRealTime.AccessibleName = "Button";
            btnRealTime.BackColor = System.Drawing.Color.White;
            btnRealTime.BackgroundImage = Properties.Resources._01___Real_time;
            btnRealTime.BackgroundImageLayout = ImageLayout.Zoom;
            btnRealTime.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point);
            btnRealTime.ForeColor = System.Drawing.Color.Black;
            btnRealTime.Location = new Point(120, 7);
            btnRealTime.Margin = new Padding(3, 4, 3, 4);
            btnRealTime.Name = "btnRealTime";
            btnRealTime.Size = new Size(105, 79);
            btnRealTime.Style.BackColor = System.Drawing.Color.White;
            btnRealTime.Style.FocusedBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnRealTime.Style.ForeColor = System.Drawing.Color.Black;
            btnRealTime.Style.HoverBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnRealTime.TabIndex = 2;
            ttTabs.SetToolTip(btnRealTime, Resources.toolTipRealTime);
            btnRealTime.UseVisualStyleBackColor = false;
            
            btnRealTime.Click += btnRealTime_Click;
            
            btnRealTime.LostFocus += btn_LostFocus;
            // 
            // btnTest
            // 

            btnTest.AccessibleName = "Button";
            btnTest.BackColor = System.Drawing.Color.White;
            btnTest.BackgroundImage = Properties.Resources._02___Test;
            btnTest.BackgroundImageLayout = ImageLayout.Zoom;
            btnTest.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point);
            btnTest.Location = new Point(234, 7);
            btnTest.Margin = new Padding(3, 4, 3, 4);
            btnTest.Name = "btnTest";
            btnTest.Size = new Size(105, 79);
            btnTest.Style.BackColor = System.Drawing.Color.White;
            btnTest.Style.FocusedBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnTest.Style.HoverBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnTest.TabIndex = 3;
            ttTabs.SetToolTip(btnTest, Resources.toolTipTest);
            btnTest.UseVisualStyleBackColor = false;

            btnTest.Click += btnTest_Click;

            btnTest.LostFocus += btn_LostFocus;
            // 
            // btnEvents
            // 

            btnEvents.AccessibleName = "Button";
            btnEvents.BackColor = System.Drawing.Color.White;
            btnEvents.BackgroundImage = Properties.Resources._04___Events;
            btnEvents.BackgroundImageLayout = ImageLayout.Zoom;
            btnEvents.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point);
            btnEvents.Location = new Point(348, 7);
            btnEvents.Margin = new Padding(3, 4, 3, 4);
            btnEvents.Name = "btnEvents";
            btnEvents.Size = new Size(105, 79);
            btnEvents.Style.BackColor = System.Drawing.Color.White;
            btnEvents.Style.FocusedBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnEvents.Style.HoverBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnEvents.TabIndex = 4;
            ttTabs.SetToolTip(btnEvents, Resources.toolTipEvents);
            btnEvents.UseVisualStyleBackColor = false;
  
            btnEvents.Click += btnEvents_Click;
           
            btnEvents.LostFocus += btn_LostFocus;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            tableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.InsetDouble;
            tableLayoutPanel.ColumnCount = 8;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.499999F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.499999F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.499999F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.499999F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.499999F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.499999F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.499999F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.499999F));
            tableLayoutPanel.Controls.Add(btnLegal, 5, 0);
            tableLayoutPanel.Controls.Add(btnInfo, 0, 0);
            tableLayoutPanel.Controls.Add(btnEvents, 3, 0);
            tableLayoutPanel.Controls.Add(btnRealTime, 1, 0);
            tableLayoutPanel.Controls.Add(btnTest, 2, 0);
            tableLayoutPanel.Controls.Add(btnConfiguration, 4, 0);
            tableLayoutPanel.Controls.Add(btnUser, 7, 0);
            tableLayoutPanel.Controls.Add(PanelConnectionStatus, 6, 0);
            tableLayoutPanel.Location = new Point(1, 3);
            tableLayoutPanel.Margin = new Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Size = new Size(915, 93);
            tableLayoutPanel.TabIndex = 5;
            // 
            // btnLegal
            // 
           
            btnLegal.AccessibleName = "Button";
            btnLegal.BackColor = System.Drawing.Color.White;
            btnLegal.BackgroundImage = Properties.Resources._06_A___Security_Policies;
            btnLegal.BackgroundImageLayout = ImageLayout.Zoom;
            btnLegal.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point);
            btnLegal.Location = new Point(576, 7);
            btnLegal.Margin = new Padding(3, 4, 3, 4);
            btnLegal.Name = "btnLegal";
            btnLegal.Size = new Size(105, 79);
            btnLegal.Style.BackColor = System.Drawing.Color.White;
            btnLegal.Style.FocusedBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnLegal.Style.HoverBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnLegal.TabIndex = 6;
            ttTabs.SetToolTip(btnLegal, Resources.toolTipLegal);
            btnLegal.UseVisualStyleBackColor = false;
            ttTabs.SetToolTip(btnLegal, Resources.toolTipLegal);
            
            btnLegal.Click += btnLegal_Click;
            
           
            btnLegal.LostFocus += btn_LostFocus;
            // 
            // btnConfiguration
            // 

            btnConfiguration.AccessibleName = "Button";
            btnConfiguration.BackColor = System.Drawing.Color.White;
            btnConfiguration.BackgroundImage = Properties.Resources._05___Configuration;
            btnConfiguration.BackgroundImageLayout = ImageLayout.Zoom;
            btnConfiguration.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point);
            btnConfiguration.Location = new Point(462, 7);
            btnConfiguration.Margin = new Padding(3, 4, 3, 4);
            btnConfiguration.Name = "btnConfiguration";
            btnConfiguration.Size = new Size(105, 79);
            btnConfiguration.Style.BackColor = System.Drawing.Color.White;
            btnConfiguration.Style.FocusedBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnConfiguration.Style.HoverBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnConfiguration.TabIndex = 5;
            ttTabs.SetToolTip(btnConfiguration, Resources.toolTipConfiguration);
            btnConfiguration.UseVisualStyleBackColor = false;
           
            btnConfiguration.Click += btnConfiguration_Click;
            
            
            btnConfiguration.LostFocus += btn_LostFocus;
            // 
            // btnUser
            // 
            btnUser.AccessibleName = "Button";
            btnUser.BackColor = System.Drawing.Color.White;
            btnUser.BackgroundImage = Properties.Resources._07___User;
            btnUser.BackgroundImageLayout = ImageLayout.Zoom;
            btnUser.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Regular, GraphicsUnit.Point);
            btnUser.Location = new Point(804, 7);
            btnUser.Margin = new Padding(3, 4, 3, 4);
            btnUser.Name = "btnUser";
            btnUser.Size = new Size(105, 79);
            btnUser.Style.BackColor = System.Drawing.Color.White;
            btnUser.Style.FocusedBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnUser.Style.HoverBackColor = System.Drawing.Color.FromArgb(74, 170, 216);
            btnUser.TabIndex = 7;
            ttTabs.SetToolTip(btnUser, Resources.toolTipUser);
            btnUser.UseVisualStyleBackColor = false;
            
            btnUser.Click += btnUser_Click;
            
            
            btnUser.LostFocus += btn_LostFocus;
            // 
            // PanelConnectionStatus
            // 
            PanelConnectionStatus.BackgroundImage = Properties.Resources._06___Disconection_Red;
            PanelConnectionStatus.BackgroundImageLayout = ImageLayout.Center;
            PanelConnectionStatus.Location = new Point(690, 7);
            PanelConnectionStatus.Margin = new Padding(3, 4, 3, 4);
            PanelConnectionStatus.Name = "PanelConnectionStatus";
            PanelConnectionStatus.Size = new Size(105, 79);
            PanelConnectionStatus.TabIndex = 8;
            ttTabs.SetToolTip(PanelConnectionStatus, Resources.connectionStatus);
            PanelConnectionStatus.Click += PanelConnectionStatus_Click;
            // 
            // mainPanel
            // 
            mainPanel.AutoSize = true;

            mainPanel.BackColor = SystemColors.Window;
            mainPanel.BorderStyle = BorderStyle.FixedSingle;
            mainPanel.Location = new Point(0, 95);
            mainPanel.Margin = new Padding(3, 4, 3, 4);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new Size(920, 858);
            mainPanel.TabIndex = 6;
            // 
            // Home
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(915, 941);
            Controls.Add(mainPanel);
            Controls.Add(tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            string iconPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Recursos", "tire_pilot_icon.ico");
            this.Icon = new System.Drawing.Icon(iconPath);
            Text = "TIRE PILOT";
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            Name = "Home";
            FormClosing += Home_FormClosing;
            tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
