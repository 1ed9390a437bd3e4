/*
 * A user control with three buttons that reports the user's choice to its host through one event
 * instead of closing anything itself: activate sends OK, guest sends Yes and cancel sends Cancel.
 * RefreshLabels reloads the button texts from the resource strings.
 */
using System;
using System.Windows.Forms;


namespace Presentation.Views
{
    public partial class ActivationUC : UserControl
    {
        private LoginUC _loginUC;

        public event EventHandler<DialogResult> DialogResultButtonClicked;

        public ActivationUC(LoginUC loginUC)
        {
            InitializeComponent();
            _loginUC = loginUC;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            btnActivate.Text = Recursos.Resources.btnActivate_Text;
            DialogResultButtonClicked?.Invoke(this, DialogResult.OK);
        }

        private void BtnGuest_Click(object sender, EventArgs e)
        {
            DialogResultButtonClicked?.Invoke(this, DialogResult.Yes);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResultButtonClicked?.Invoke(this, DialogResult.Cancel);

            GARVEREN.Home.ActualizacionUser();
        }

        /// <summary>
        /// Resource strings are read in the current UI culture, so calling this after a culture
        /// change relabels the buttons without recreating the control.
        /// </summary>
        internal void RefreshLabels()
        {
            btnActivate.Text = Recursos.Resources.btnActivate_Text;
            btnCancel.Text = Recursos.Resources.btnCancelText;
            btnGuest.Text = Recursos.Resources.btnGuestText;
        }
    }
}
