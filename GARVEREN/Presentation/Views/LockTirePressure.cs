/*
 * Shows a fixed dialog for locking the tire pressure set point. Presion fills in the pressure, EoL
 * lock state and CAN termination state, and picks one of two label and button sets. The operator
 * can hold the confirm button until a one-second timer counts down from 5, which sets
 * ConfirmationValue to true and closes the form. Or the operator clicks the repeat or end button,
 * which sets it to false and closes. The caller reads ConfirmationValue after the form closes, and
 * contador is the state shared by the press handler and the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Views
{
    public class LockTirePressure : Form
    {
        /// <summary>
        /// A Forms timer raises Tick on the UI thread, so Tick can change the button text and call
        /// Close directly.
        /// </summary>
        private System.Windows.Forms.Timer TimerLock;
        /// <summary>
        /// Starts false by default, and in this class only the tick and the repeat click write it,
        /// so a form closed any other way reports false.
        /// </summary>
        public bool ConfirmationValue { get; set; }
        /// <summary>
        /// Seconds left in the hold countdown: set to 5 on each press and lowered by one on each
        /// tick until it reaches 0.
        /// </summary>
        private int contador;

        private Label lblLockTirePressureSetPoint;
        private Label lblInaccordanceToR156;
        private Label lblActualTirePressure;
        private Label lblVariablePresion;
        private Label lblUnidadPresion;
        private Label lblByClickingAndHolding;
        private Label lblBeAwareNoMoreChanges;
        private Label lblIfYouClickOnRepeat;
        private Syncfusion.WinForms.Controls.SfButton btnRepeatEoLTest;
        private Syncfusion.WinForms.Controls.SfButton btnConfirmLockTirePressure;
        private Label lblEstadoEoLBloqueo;
        private Label label2;
        private Label lblInaccordanceToR156EoLDone;
        private Label lblByClickingAndHoldingEoLDone;
        private Label lblBeAwareNoMoreChangesEoLDone;
        private Label lblCanTerminationLock;
        private Label lblCanTerminationLockValue;
        private Label lblCanTerminationNote;
        private Label lblSettings;
        private System.ComponentModel.IContainer components = null;

        public LockTirePressure()
        {
            // This must run first, because it creates the confirm button that the next line hides.
            InitializeComponent();

            // This stays hidden until Presion is called with stateButtonYes true.
            btnConfirmLockTirePressure.Visible = false;
            // The timer is created stopped, and only a press on the confirm button starts it.
            TimerLock = new System.Windows.Forms.Timer();
            TimerLock.Interval = 1000; // 1000 ms = 1 segundo
            TimerLock.Tick += TimerLock_Tick;
        }
        //Metodo para habilitar desabilitar timer con evento de pulsacion y soltar
        private void btnConfirmLockTirePressure_MouseDown(object sender, MouseEventArgs e)
        {
            // Every press restarts the count at 5, so releasing and pressing again starts over.
            contador = 5;
            // The first Tick fires one interval after the press, so the counter text appears about
            // a second in.
            TimerLock.Start();
        }

        private void btnConfirmLockTirePressure_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing before the count ends cancels the confirmation and removes the counter
            // from the button text.
            TimerLock.Stop();
            // The plain resource text replaces any counter suffix the tick added.
            btnConfirmLockTirePressure.Text = Recursos.Resources.btnConfirmLockTirePressure;
        }

        private void TimerLock_Tick(object sender, EventArgs e)
        {
            // The text is set before the check, so the button shows 5, 4, 3, 2, 1 and then 0 on
            // the tick that closes the form. At 1000 ms per tick, that is the sixth tick, about
            // six seconds after the press.
            btnConfirmLockTirePressure.Text = Recursos.Resources.btnConfirmLockTirePressure + $" ({contador})";

            //Condicion para la cuenta atras
            if (contador > 0)
            {
                contador = contador - 1;
            }
            else
            {
                // Stopping first keeps further ticks from changing the button while the form
                // closes.
                TimerLock.Stop();
                btnConfirmLockTirePressure.Text = Recursos.Resources.btnConfirmLockTirePressure;
                // Only a completed countdown sets this to true; the caller reads it after the form
                // closes.
                ConfirmationValue = true;
                Close();
            }
            
        }
        //Metodo para el boton Repetir EoL / Terminar EoL
        private void btnRepeatEoLTest_Click(object sender, EventArgs e)
        {
            // Both Repeat and End report false.
            ConfirmationValue = false;

            Close();
        }
        //Metodo para mostrar y ocultar botonyes Confirm Tire Pressure
        public void Presion(float PresionSeteada, string EstadoEolBloqueo, string CANTerminationBloqueo, bool stateButtonYes)
        {
            // Only exactly "1" counts as enabled; null, empty or any other text shows Disabled.
            if (CANTerminationBloqueo == "1")
            {
                lblCanTerminationLockValue.Text = Recursos.Resources.Enabled;
            }
            else
            {
                lblCanTerminationLockValue.Text = Recursos.Resources.Disabled;
            }

            // True shows the confirm path. False shows the EoL-done texts, hides the confirm
            // button and relabels the repeat button as end.
            if (stateButtonYes == true)
            {
                btnConfirmLockTirePressure.Visible = true;
                lblIfYouClickOnRepeat.Visible = true;
                lblInaccordanceToR156.Visible = true;
                lblByClickingAndHolding.Visible = true;
                lblBeAwareNoMoreChanges.Visible = true;
                lblInaccordanceToR156EoLDone.Visible = false;
                lblByClickingAndHoldingEoLDone.Visible = false;
                lblBeAwareNoMoreChangesEoLDone.Visible = false;
                lblCanTerminationNote.Visible = true;
                // In confirm mode this button keeps a repeat label, but its click still only
                // reports false and closes.
                btnRepeatEoLTest.Text = Recursos.Resources.RepeatEoL;
            }
            else
            {
                lblInaccordanceToR156.Visible = false;
                lblByClickingAndHolding.Visible = false;
                lblBeAwareNoMoreChanges.Visible = false;
                btnConfirmLockTirePressure.Visible = false;
                lblInaccordanceToR156EoLDone.Visible = true;
                lblByClickingAndHoldingEoLDone.Visible = true;
                lblBeAwareNoMoreChangesEoLDone.Visible = true;
                lblIfYouClickOnRepeat.Visible = false;
                lblCanTerminationNote.Visible = false;
                btnRepeatEoLTest.Text = Recursos.Resources.TerminarEoL;
            }
            // This uses the current culture, so the decimal separator follows the machine
            // settings.
            lblVariablePresion.Text = $"{PresionSeteada}";
            // Interpolating a null state string gives empty text rather than throwing.
            lblEstadoEoLBloqueo.Text = $"{EstadoEolBloqueo}";
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form dispose
        /// itself and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and adds every control, taking text, position and size from the form's resources
        /// through ApplyResources. The only handlers wired are the repeat Click and the confirm
        /// MouseDown and MouseUp. ControlBox is turned off, so the title bar has no close button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockTirePressure));
            lblLockTirePressureSetPoint = new Label();
            lblInaccordanceToR156 = new Label();
            lblActualTirePressure = new Label();
            lblVariablePresion = new Label();
            lblUnidadPresion = new Label();
            lblByClickingAndHolding = new Label();
            lblBeAwareNoMoreChanges = new Label();
            lblIfYouClickOnRepeat = new Label();
            btnRepeatEoLTest = new Syncfusion.WinForms.Controls.SfButton();
            btnConfirmLockTirePressure = new Syncfusion.WinForms.Controls.SfButton();
            lblEstadoEoLBloqueo = new Label();
            label2 = new Label();
            lblInaccordanceToR156EoLDone = new Label();
            lblByClickingAndHoldingEoLDone = new Label();
            lblBeAwareNoMoreChangesEoLDone = new Label();
            lblCanTerminationLock = new Label();
            lblCanTerminationLockValue = new Label();
            lblCanTerminationNote = new Label();
            lblSettings = new Label();
            SuspendLayout();
            // 
            // lblLockTirePressureSetPoint
            // 
            resources.ApplyResources(lblLockTirePressureSetPoint, "lblLockTirePressureSetPoint");
            lblLockTirePressureSetPoint.Name = "lblLockTirePressureSetPoint";
            // 
            // lblInaccordanceToR156
            // 
            resources.ApplyResources(lblInaccordanceToR156, "lblInaccordanceToR156");
            lblInaccordanceToR156.Name = "lblInaccordanceToR156";
            // 
            // lblActualTirePressure
            // 
            resources.ApplyResources(lblActualTirePressure, "lblActualTirePressure");
            lblActualTirePressure.Name = "lblActualTirePressure";
            // 
            // lblVariablePresion
            // 
            resources.ApplyResources(lblVariablePresion, "lblVariablePresion");
            lblVariablePresion.Name = "lblVariablePresion";
            // 
            // lblUnidadPresion
            // 
            resources.ApplyResources(lblUnidadPresion, "lblUnidadPresion");
            lblUnidadPresion.Name = "lblUnidadPresion";
            // 
            // lblByClickingAndHolding
            // 
            resources.ApplyResources(lblByClickingAndHolding, "lblByClickingAndHolding");
            lblByClickingAndHolding.Name = "lblByClickingAndHolding";
            // 
            // lblBeAwareNoMoreChanges
            // 
            resources.ApplyResources(lblBeAwareNoMoreChanges, "lblBeAwareNoMoreChanges");
            lblBeAwareNoMoreChanges.Name = "lblBeAwareNoMoreChanges";
            // 
            // lblIfYouClickOnRepeat
            // 
            resources.ApplyResources(lblIfYouClickOnRepeat, "lblIfYouClickOnRepeat");
            lblIfYouClickOnRepeat.Name = "lblIfYouClickOnRepeat";
            // 
            // btnRepeatEoLTest
            // 
            resources.ApplyResources(btnRepeatEoLTest, "btnRepeatEoLTest");
            btnRepeatEoLTest.BackColor = Color.FromArgb(0, 140, 255);
            btnRepeatEoLTest.ForeColor = Color.White;
            btnRepeatEoLTest.Name = "btnRepeatEoLTest";
            btnRepeatEoLTest.Style.BackColor = Color.FromArgb(0, 140, 255);
            btnRepeatEoLTest.Style.ForeColor = Color.White;
            btnRepeatEoLTest.TabStop = false;
            btnRepeatEoLTest.UseVisualStyleBackColor = false;
            btnRepeatEoLTest.Click += btnRepeatEoLTest_Click;
            // 
            // btnConfirmLockTirePressure
            // 
            resources.ApplyResources(btnConfirmLockTirePressure, "btnConfirmLockTirePressure");
            btnConfirmLockTirePressure.BackColor = Color.FromArgb(0, 140, 255);
            btnConfirmLockTirePressure.ForeColor = Color.White;
            btnConfirmLockTirePressure.Name = "btnConfirmLockTirePressure";
            btnConfirmLockTirePressure.Style.BackColor = Color.FromArgb(0, 140, 255);
            btnConfirmLockTirePressure.Style.ForeColor = Color.White;
            btnConfirmLockTirePressure.TabStop = false;
            btnConfirmLockTirePressure.UseVisualStyleBackColor = false;
            btnConfirmLockTirePressure.MouseDown += btnConfirmLockTirePressure_MouseDown;
            btnConfirmLockTirePressure.MouseUp += btnConfirmLockTirePressure_MouseUp;
            // 
            // lblEstadoEoLBloqueo
            // 
            resources.ApplyResources(lblEstadoEoLBloqueo, "lblEstadoEoLBloqueo");
            lblEstadoEoLBloqueo.Name = "lblEstadoEoLBloqueo";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // lblInaccordanceToR156EoLDone
            // 
            resources.ApplyResources(lblInaccordanceToR156EoLDone, "lblInaccordanceToR156EoLDone");
            lblInaccordanceToR156EoLDone.Name = "lblInaccordanceToR156EoLDone";
            // 
            // lblByClickingAndHoldingEoLDone
            // 
            resources.ApplyResources(lblByClickingAndHoldingEoLDone, "lblByClickingAndHoldingEoLDone");
            lblByClickingAndHoldingEoLDone.Name = "lblByClickingAndHoldingEoLDone";
            // 
            // lblBeAwareNoMoreChangesEoLDone
            // 
            resources.ApplyResources(lblBeAwareNoMoreChangesEoLDone, "lblBeAwareNoMoreChangesEoLDone");
            lblBeAwareNoMoreChangesEoLDone.Name = "lblBeAwareNoMoreChangesEoLDone";
            // 
            // lblCanTerminationLock
            // 
            resources.ApplyResources(lblCanTerminationLock, "lblCanTerminationLock");
            lblCanTerminationLock.Name = "lblCanTerminationLock";
            // 
            // lblCanTerminationLockValue
            // 
            resources.ApplyResources(lblCanTerminationLockValue, "lblCanTerminationLockValue");
            lblCanTerminationLockValue.Name = "lblCanTerminationLockValue";
            // 
            // lblCanTerminationNote
            // 
            resources.ApplyResources(lblCanTerminationNote, "lblCanTerminationNote");
            lblCanTerminationNote.Name = "lblCanTerminationNote";
            // 
            // lblSettings
            // 
            resources.ApplyResources(lblSettings, "lblSettings");
            lblSettings.Name = "lblSettings";
            // 
            // LockTirePressure
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(lblByClickingAndHolding);
            Controls.Add(lblSettings);
            Controls.Add(lblCanTerminationNote);
            Controls.Add(lblCanTerminationLockValue);
            Controls.Add(lblCanTerminationLock);
            Controls.Add(lblEstadoEoLBloqueo);
            Controls.Add(label2);
            Controls.Add(btnConfirmLockTirePressure);
            Controls.Add(btnRepeatEoLTest);
            Controls.Add(lblUnidadPresion);
            Controls.Add(lblVariablePresion);
            Controls.Add(lblActualTirePressure);
            Controls.Add(lblLockTirePressureSetPoint);
            Controls.Add(lblInaccordanceToR156);
            Controls.Add(lblInaccordanceToR156EoLDone);
            Controls.Add(lblBeAwareNoMoreChanges);
            Controls.Add(lblBeAwareNoMoreChangesEoLDone);
            Controls.Add(lblIfYouClickOnRepeat);
            Controls.Add(lblByClickingAndHoldingEoLDone);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "LockTirePressure";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
