// Stand-in for Syncfusion WinForms (paid, not to be had here): MessageBoxAdv and SfToolTip on plain Windows Forms.
using System.ComponentModel;

namespace Syncfusion.Windows.Forms
{
    public static class MessageBoxAdv
    {
        public enum Style { Default, VS2010 }

        public static Style MessageBoxStyle { get; set; }

        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    public class SfToolTip : ToolTip
    {
        public SfToolTip(IContainer container) : base(container) { }
    }
}
