using System.Drawing;
using System.Windows.Forms;

namespace FrmEWMS.UC
{
    /// <summary>
    /// A text box with its caption: the Title label on the left and the DevExpress TextEdit txt.
    /// </summary>
    public class TextEdit : UserControl
    {
        private Label lblTitle;
        public DevExpress.XtraEditors.TextEdit txt;

        public TextEdit()
        {
            lblTitle = new Label();
            lblTitle.Name = "lblTitle";
            lblTitle.Dock = DockStyle.Left;
            lblTitle.AutoSize = true;
            lblTitle.MinimumSize = new Size(70, 0);
            lblTitle.TextAlign = ContentAlignment.MiddleRight;
            txt = new DevExpress.XtraEditors.TextEdit();
            txt.Name = "txt";
            txt.Dock = DockStyle.Fill;
            // The screens read txt.EditValue.ToString(), so it starts as "" rather than null.
            txt.EditValue = "";
            Controls.Add(txt);
            Controls.Add(lblTitle);
            Size = new Size(230, 25);
        }

        /// <summary>The caption.</summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>The text in the box.</summary>
        public string Value
        {
            get { return txt.Text; }
            set { txt.EditValue = value; }
        }
    }
}
