/*
 * Shows the current license holder, license terms and application version on a user control. The
 * data comes from the auth layer's license, which LoadLicenseData reads. That method then calls
 * ShowCountryContent, which reads files under LocalApplicationData. The activate button and the
 * three panels are static fields, so ChangeEnabledProperties and EnablePanels change them for
 * every UserUC instance at once. Clicking activate disables them and raises ShowLogin.
 * EnablePanels turns them back on.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Presentation.Views
{
    public partial class UserUC : UserControl
    {
        private BusinessLayer.Interfaces.IAuthBusinessLayer _auth;
        public event Action ShowLogin;
        private HavingLicenseUC _havingLicenseUC;
        private string languageSel;


        /// <summary>
        /// The auth layer is stored before the designer controls are built. A null havingLicense
        /// throws when the handler is attached.
        /// </summary>
        public UserUC(BusinessLayer.Interfaces.IAuthBusinessLayer auth, HavingLicenseUC havingLicense)
        {

            _auth = auth;
            InitializeComponent();
            _havingLicenseUC = havingLicense;
            _havingLicenseUC.DialogResultButtonClicked += HavingLicenseUC_DialogResultButtonClicked;
        }

        private void ShowCountryContent()
        {
            // All paths point into the per-user GARVEREN folder.
            var pathFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GARVEREN");
            var pathCountry = Path.Combine(pathFolder, "Country.txt");
            var pathPreferences = Path.Combine(pathFolder, "Preferences.txt");
            // Preferences.txt must already exist in the GARVEREN folder, or File.OpenText throws
            // before the country check runs.
            using (StreamReader sr = File.OpenText(pathPreferences))
            {
                languageSel = sr.ReadToEnd();
            }

            // On the first call Country.txt is missing, so the else branch creates it and the
            // contact mail and activate button stay as the designer left them. On every later call
            // the file exists, so they are hidden.
            if (File.Exists(pathCountry))
            {
                using (StreamReader sr = File.OpenText(pathCountry))
                {
                    var s = sr.ReadToEnd();
                    lblContactMailVigia.Visible = false;
                    lblContactMail.Visible = false;
                    btnActivate.Enabled = false;
                    btnActivate.Visible = false;
                }
            }
            else
            {
                using (StreamWriter sw = File.CreateText(pathCountry))
                {
                    // After this write the file exists, so the next call takes the hiding branch.
                    sw.Write("13");
                }
            }
        }
        private void EnableActivateButton()
        {
        }

        /// <summary>
        /// Fills the info labels from _auth.license. Only Level values 0, 1 and 2 change the
        /// license labels; any other level leaves them as they were.
        /// </summary>
        public void LoadLicenseData()
        {
            EnableActivateButton();
            var licenseData = _auth.license;
            // Leading zeros are stripped, so "000123" shows as "123". An all-zero id such as "000"
            // becomes an empty string.
            lblUserIdInfo.Text = String.IsNullOrEmpty(licenseData.UserId) ? "" : licenseData.UserId.TrimStart('0');
            lblFirstNameInfo.Text = licenseData.UserInformation?.UserName;
            lblLastNameInfo.Text = licenseData.UserInformation?.UserLastName;
            lblEmailInfo.Text = licenseData.UserInformation?.UserEmail;
            lblCompanyNameInfo.Text = licenseData.UserInformation?.CompanyName;
            lblCompanyAddressInfo.Text = licenseData.UserInformation?.CompanyAddress;
            // Level 0 sets only the type text. It leaves the visibility of the license labels
            // unchanged.
            if (licenseData.Level == 0)
                lblTypeInfo.Text = Presentation.Recursos.Resources.Guest;
            if (licenseData.Level == 1)
            {
                // Level 1 hides every license label, yet still fills their texts below.
                lblTypeInfo.Visible = false;
                lblLicenseRuntimeInfo.Visible = false;
                lblExpirationDateInfo.Visible = false;
                lblType.Visible = false;
                lblLicenseRuntime.Visible = false;
                lblExpirationDate.Visible = false;
                lblLicenseInformation.Visible = false;
                // Integer division: 1000 days shows as "2" plus the years text. Zero or negative
                // durations show the guest-period text.
                lblLicenseRuntimeInfo.Text = licenseData.DurationInDays > 0 ? ((licenseData.DurationInDays / 365).ToString() + " " + Presentation.Recursos.Resources.Years) : Presentation.Recursos.Resources.GuestPeriod;
                lblExpirationDateInfo.Text = licenseData.DurationInDays > 0 ? (licenseData.ActivationDate.AddDays(37000)).ToString("dd/MM/yyyy") : Presentation.Recursos.Resources.GuestPeriod;
            }
            if (licenseData.Level == 2)
            {
                lblTypeInfo.Visible = true;
                lblLicenseRuntimeInfo.Visible = true;
                lblExpirationDateInfo.Visible = true;
                lblType.Visible = true;
                lblLicenseRuntime.Visible = true;
                lblExpirationDate.Visible = true;
                lblLicenseInformation.Visible = true;
                lblTypeInfo.Text = "GARVEREN/EVTETOR";
                lblLicenseRuntimeInfo.Text = licenseData.DurationInDays > 0 ? ((licenseData.DurationInDays / 365).ToString() + " " + Presentation.Recursos.Resources.Years) : Presentation.Recursos.Resources.GuestPeriod;
                // At level 2 the expiry is always three years after activation, whatever
                // DurationInDays holds.
                lblExpirationDateInfo.Text = licenseData.DurationInDays > 0 ? (licenseData.ActivationDate.AddYears(3)).ToString("dd/MM/yyyy") : Presentation.Recursos.Resources.GuestPeriod;
            }
            
            lblVersionInfo.Text = getAppVersion();
            ShowCountryContent();
        }
        public string getAppVersion()
        {
            // The file version comes from the executing assembly. If it has no
            // AssemblyFileVersionAttribute, the resource text for an unknown version is returned.
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyFileVersionAttribute versionAttr = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyFileVersionAttribute));

            return versionAttr?.Version ?? Presentation.Recursos.Resources.UnknownVersion;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Controls are disabled before ShowLogin is raised. Invoke throws
            // NullReferenceException if no handler is subscribed.
            ChangeEnabledProperties();
            ShowLogin.Invoke();
        }
        /// <summary>
        /// Each call flips the current state, so two calls restore it. It acts on the static fields
        /// shared by all instances.
        /// </summary>
        public void ChangeEnabledProperties()
        {
            btnActivate.Enabled = !btnActivate.Enabled;
            panel1.Enabled = !panel1.Enabled;
            panel2.Enabled = !panel2.Enabled;
            panel3.Enabled = !panel3.Enabled;
        }


        private void HavingLicenseUC_DialogResultButtonClicked(object? sender, DialogResult e)
        {
        }

        /// <summary>
        /// Reapplies the localized captions from the resources, for example after a language
        /// change. The value labels filled by LoadLicenseData are not touched.
        /// </summary>
        internal void RefreshLabels()
        {
            btnActivate.Text = Recursos.Resources.btnActivate_Text;
            lblAppInformation.Text = Recursos.Resources.lblAppInformation_Text;
            lblCompanyAddress.Text = Recursos.Resources.lblCompanyAddress_Text;
            lblCompanyName.Text = Recursos.Resources.lblCompanyName_Text;
            lblContactMail.Text = Recursos.Resources.lblContactMail_Text;
            lblEmail.Text = Recursos.Resources.lblEmail_Text;
            lblExpirationDate.Text = Recursos.Resources.lblExpirationDate_Text;
            lblFirstName.Text = Recursos.Resources.lblFirstName_Text;
            lblLastName.Text = Recursos.Resources.lblLastName_Text;
            lblLicenseInformation.Text = Recursos.Resources.lblLicenseInformation_Text;
            lblLicenseRuntime.Text = Recursos.Resources.lblLicenseRuntime_Text;
            lblType.Text = Recursos.Resources.lblType_Text;
            lblUserId.Text = Recursos.Resources.lblUserId_Text;
            lblUserInformation.Text = Recursos.Resources.lblUserInformation_Text;
            lblVersion.Text = Recursos.Resources.lblVersion_Text;
        }

        /// <summary>
        /// Unlike ChangeEnabledProperties, this forces all four controls on regardless of their
        /// current state.
        /// </summary>
        internal static void EnablePanels()
        {
            btnActivate.Enabled = true;
            panel1.Enabled = true;
            panel2.Enabled = true;
            panel3.Enabled = true;
        }

        private void lblVersion_Click(object sender, EventArgs e)
        {
           
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel2_Paint_1(object sender, PaintEventArgs e)
        {
        }

        private void lblVersion_Click_1(object sender, EventArgs e)
        {
           
        }

        internal BusinessLayer.Model.License getLicenseData()
        {
           return _auth.license;
        }

        /// <summary>
        /// Returns the runtime at index 0 and the expiry at index 1. It uses the same formulas as
        /// the Level 1 branch of LoadLicenseData.
        /// </summary>
        internal string[] getLicenseRuntimeandExpirationDate()
        {
            var licenseData = _auth.license;
            string[] result = new string[2];
            result[0] = licenseData.DurationInDays > 0 ? ((licenseData.DurationInDays / 365).ToString() + " " + Presentation.Recursos.Resources.Years) : Presentation.Recursos.Resources.GuestPeriod;
            result[1] = licenseData.DurationInDays > 0 ? (licenseData.ActivationDate.AddDays(37000)).ToString("dd/MM/yyyy") : Presentation.Recursos.Resources.GuestPeriod;
            return result;
        }
    }
}
