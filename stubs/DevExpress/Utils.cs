// Stand-in for DevExpress (namespaces DevExpress.Utils, DevExpress.Utils.Menu, DevExpress.Utils.Drawing,
// DevExpress.Data): the small shared types the project's screens use, written from their callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric, DateTime }

    public enum HorzAlignment { Default, Near, Center, Far }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        // Text of a value in this format; the format string may be "{0:n0}" or a bare "yyyy-MM-dd".
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None)
            {
                return Convert.ToString(value);
            }
            try
            {
                object v = value;
                if (FormatType == FormatType.Numeric && v is string)
                {
                    decimal d;
                    if (decimal.TryParse((string)v, out d)) v = d;
                }
                else if (FormatType == FormatType.DateTime && v is string)
                {
                    DateTime t;
                    if (DateTime.TryParse((string)v, out t)) v = t;
                }
                string f = FormatString.Contains("{0") ? FormatString : "{0:" + FormatString + "}";
                return string.Format(f, v);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    // Appearance settings are kept as plain values; the owner applies Font/colours when it draws.
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor;
        private Color backColor;

        internal event EventHandler Changed;

        public Font Font
        {
            get { return font; }
            set { font = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    // A small "please wait" window shown (not modal) from its creation until Close().
    public class WaitDialogForm : Form
    {
        private readonly Label lblCaption;

        public WaitDialogForm(string caption, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            Size = new Size(260, 90);
            lblCaption = new Label();
            lblCaption.Name = "lblCaption";
            lblCaption.Dock = DockStyle.Fill;
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            lblCaption.Text = caption;
            Controls.Add(lblCaption);
            Show();
            Refresh();
        }

    }
}

namespace DevExpress.Utils.Menu
{
    // Only named by a using directive in the screens.
    public class DXMenuItem
    {
        public string Caption { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    // Only named by a using directive in the screens.
    public enum ObjectState { Normal }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None, Sum, Count, Custom }
}
