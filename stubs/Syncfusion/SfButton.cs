// Stand-in for Syncfusion WinForms (paid, not to be had here): SfButton as a flat Windows Forms Button.
namespace Syncfusion.WinForms.Controls
{
    public class SfButton : Button
    {
        public SfButton()
        {
            FlatStyle = FlatStyle.Flat;
            Style = new SfButtonStyle(this);
        }

        public SfButtonStyle Style { get; }
    }

    public class SfButtonStyle
    {
        private readonly Button _button;

        internal SfButtonStyle(Button button) { _button = button; }

        public Color BackColor { get => _button.BackColor; set => _button.BackColor = value; }
        public Color ForeColor { get => _button.ForeColor; set => _button.ForeColor = value; }
        public Color HoverBackColor { get => _button.FlatAppearance.MouseOverBackColor; set => _button.FlatAppearance.MouseOverBackColor = value; }
        public Color FocusedBackColor { get; set; }
    }
}
