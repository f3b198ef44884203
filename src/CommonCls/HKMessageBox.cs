/*
 * Shows the program's own modal message box in place of MessageBox. The shorter Show overloads
 * default to an OK box with no icon and end in the four-argument Show. That overload moves onto
 * the first open form's thread when it is called from another thread, then builds and shows an
 * HKMessageBoxForm. The form lays out an optional system icon, a wrapping message label and a
 * centred button row in its constructor. Only OK, OKCancel and YesNo get their own buttons; any
 * other MessageBoxButtons value falls back to a single OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCls
{
    /// <summary>
    /// The program's message box: shows an HKMessageBoxForm modally and returns the button the
    /// user chose.
    /// </summary>
    public static class HKMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Print worker threads call this too: then the box is shown on the thread of the first
        /// open form, so it stays a window of the program's own message loop.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // If no form is open there is nothing to move onto, and the box is shown on the
            // calling thread.
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
            {
                // Invoke blocks until the UI thread has shown and closed the box, then hands back
                // its result. The nested Show call then finds InvokeRequired false.
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => Show(text, caption, buttons, icon)));
            }
            // using disposes the form once ShowDialog returns, because a form shown modally is not
            // disposed when it closes.
            using (HKMessageBoxForm form = new HKMessageBoxForm(text, caption, buttons, icon))
            {
                return form.ShowDialog();
            }
        }
    }

    /// <summary>
    /// The message box window: the text in the Label "lblMessage" and one button per choice of
    /// MessageBoxButtons, each closing the box with its DialogResult.
    /// </summary>
    public class HKMessageBoxForm : Form
    {
        public HKMessageBoxForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            // The font is set before the layout, so the label's preferred size is measured with
            // it.
            Font = new Font("微软雅黑", 9F);

            int left = 15;
            Icon image = GetIcon(icon);
            if (image != null)
            {
                PictureBox picture = new PictureBox();
                picture.Name = "picIcon";
                picture.Image = image.ToBitmap();
                picture.SizeMode = PictureBoxSizeMode.AutoSize;
                picture.Location = new Point(15, 15);
                Controls.Add(picture);
                // For example, a 32-pixel icon puts the text at x 15+32+12 = 59.
                left = 15 + image.Width + 12;
            }

            Label lblMessage = new Label();
            lblMessage.Name = "lblMessage";
            lblMessage.Text = text ?? "";
            lblMessage.AutoSize = true;
            lblMessage.MaximumSize = new Size(420, 0);
            lblMessage.Location = new Point(left, 20);
            Controls.Add(lblMessage);
            // Measuring with the 420 limit gives the wrapped text's size before the form itself is
            // sized.
            Size textSize = lblMessage.GetPreferredSize(new Size(420, 0));

            DialogResult[] results = GetResults(buttons);
            // The buttons go 20 pixels below whichever reaches lower, the text or the icon. For
            // example, text 17 high with a 32-pixel icon gives max(37, 47)+20 = 67.
            int buttonTop = Math.Max(20 + textSize.Height, image != null ? 15 + image.Height : 0) + 20;
            // Each button takes 75 pixels plus a 10-pixel gap, minus the last gap, so two buttons
            // need 160.
            int buttonsWidth = results.Length * 85 - 10;
            int width = Math.Max(left + textSize.Width + 20, buttonsWidth + 30);
            // The width is at least 220, and the height leaves 40 pixels for the 26-pixel buttons
            // and the bottom margin.
            ClientSize = new Size(Math.Max(width, 220), buttonTop + 40);

            // Centres the row. For example, in a 220-wide box two buttons start at (220-160)/2 =
            // 30.
            int x = (ClientSize.Width - buttonsWidth) / 2;
            foreach (DialogResult result in results)
            {
                Button button = new Button();
                button.Name = "btn" + result;
                button.Text = GetButtonText(result);
                button.DialogResult = result;
                button.Size = new Size(75, 26);
                button.Location = new Point(x, buttonTop);
                Controls.Add(button);
                x += 85;
                if (AcceptButton == null) AcceptButton = button;
                // A single button is both the Accept and the Cancel button, so Enter and Esc both
                // close with OK. YesNo gets no CancelButton, so Esc does not close it.
                if (result == DialogResult.Cancel || results.Length == 1) CancelButton = button;
            }
        }

        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static string GetButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return "确定";
                case DialogResult.Cancel: return "取消";
                case DialogResult.Yes: return "是";
                // The default covers No, the only other result that GetResults produces.
                default: return "否";
            }
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                // Any other icon, None included, shows no picture and leaves the text at x 15.
                default: return null;
            }
        }
    }
}
