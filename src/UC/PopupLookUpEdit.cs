/*
 * Pairs a caption label with a lookup control in one row, exposing the lookup as the public field
 * plu and the caption through Title.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FrmEWMS.UC
{
    /// <summary>
    /// A lookup with its caption: the Title label on the left and the HK.Controls.PopupLookUpEdit
    /// plu.
    /// </summary>
    public class PopupLookUpEdit : UserControl
    {
        private Label lblTitle;
        public HK.Controls.PopupLookUpEdit plu;

        public PopupLookUpEdit()
        {
            lblTitle = new Label();
            lblTitle.Name = "lblTitle";
            lblTitle.Dock = DockStyle.Left;
            lblTitle.AutoSize = true;
            lblTitle.MinimumSize = new Size(70, 0);
            lblTitle.TextAlign = ContentAlignment.MiddleRight;
            plu = new HK.Controls.PopupLookUpEdit();
            plu.Name = "plu";
            plu.Dock = DockStyle.Fill;
            // Docking is laid out from the last-added control back, so lblTitle takes its left
            // strip of at least 70 pixels first and plu fills the rest.
            Controls.Add(plu);
            Controls.Add(lblTitle);
            Size = new Size(230, 25);
        }

        /// <summary>The caption.</summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
    }
}
