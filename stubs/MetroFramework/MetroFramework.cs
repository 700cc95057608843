// Stand-in for the MetroFramework UI library: only the members that the QR window calls, handing on
// to plain Windows Forms.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroButtonWeight
    {
        Regular
    }

    public static class MetroMessageBox
    {
        /// <summary>
        /// Shows a plain Windows Forms message box, whereas MetroFramework shows its own styled
        /// box.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, title, buttons, icon);
        }
    }

    public class MetroMessageBoxProperties
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A borderless box whose Body shows Properties.Title above Properties.Message.
    /// </summary>
    public class MetroMessageBoxControl : Form
    {
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 40, Font = new System.Drawing.Font(Control.DefaultFont.FontFamily, 14) };
        readonly Label message = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public Panel Body { get; } = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20) };
        public MetroMessageBoxProperties Properties { get; } = new MetroMessageBoxProperties();

        public MetroMessageBoxControl()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            Body.Controls.Add(message);
            Body.Controls.Add(title);
            Controls.Add(Body);
        }

        public void ArrangeApperance()
        {
            Text = title.Text = Properties.Title;
            message.Text = Properties.Message;
        }
    }
}

namespace MetroFramework.Forms
{
    /// <summary>
    /// Empty subclass, so this is a plain bordered form, unlike MetroFramework's borderless styled
    /// form.
    /// </summary>
    public class MetroForm : Form
    {
    }
}

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        /// <summary>
        /// Only stored here; MetroFramework uses it to choose the button's font.
        /// </summary>
        public MetroButtonWeight FontWeight { get; set; }

        public bool UseSelectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }
    }

    public class MetroGrid : DataGridView
    {
    }

    public class MetroScrollBar : Control
    {
        public int ScrollbarSize
        {
            get { return Width; }
            set { Width = value; }
        }
    }
}
