/*
 * Dialog that lets the user choose a pressure. Confirming copies the numeric field's value into
 * SelectedValue as a float, sets DialogResult to OK and closes, so callers should read
 * SelectedValue only after an OK result.
 */
using System;
using System.Windows.Forms;

namespace Presentation.Views
{
    public partial class SetCustomPressure : Form
    {
        public SetCustomPressure()
        {
            InitializeComponent();
        }
        public float SelectedValue { get; set; }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The field holds values from 7.50 to 9.30 in steps of 0.1.
            SelectedValue = (float)numPressure.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Setting Handled drops the keystroke before the field receives it.
        /// </summary>
        private void numPressure_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only allows numbers, decimal separators and control characters
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != ',' && e.KeyChar != '.')
                e.Handled = true;
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void SetCustomPressure_Load(object sender, EventArgs e)
        {

        }
    }
}
