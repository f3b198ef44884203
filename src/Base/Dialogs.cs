/*
 * Builds small modal WinForms dialogs in code. Each dialog's constructor hands its input control
 * and wanted DialogResults to Dialogs.Build, which sets the form's frame, lays out an optional
 * caption, the input and a row of buttons, and makes the first button the AcceptButton and a
 * Cancel button the CancelButton. Dialogs that add or move controls after Build call
 * Dialogs.PlaceButtons again, so the button row and client size follow the new layout. Callers
 * read the outcome from Value, Names or drResult after ShowDialog returns. The carrier and
 * material dialogs query the database through Wordbook.ExecutQuery while they are being
 * constructed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FacPUB;

namespace FrmEWMS.Base
{
    /// <summary>
    /// Asks for a waybill number. Value is the number typed (trimmed) once closed with OK.
    /// </summary>
    public class WaybillCodeDialog : Form
    {
        private TextBox txtValue;

        public WaybillCodeDialog()
        {
            // Build returns the same TextBox it was given, so this field is the control placed on
            // the form.
            txtValue = Dialogs.Build(this, "设置快递单号", "快递单号:", new TextBox(), "txtValue", new[] { DialogResult.OK, DialogResult.Cancel });
        }

        public string Value
        {
            // This is not tied to the dialog result: it returns whatever text is typed, even after
            // Cancel.
            get { return txtValue.Text.Trim(); }
        }
    }

    /// <summary>
    /// Chooses a carrier among the Sys_State rows EWS_LogisticsCode (code StateType, name
    /// CNStateName), starting at the given code. Value is the chosen code ("" when none) and
    /// Names its name.
    /// </summary>
    public class LogisticsCodeDialog : Form
    {
        private ComboBox cmbLogistics;

        public LogisticsCodeDialog(string title, string value)
        {
            ComboBox combo = new ComboBox();
            // DropDownList allows only listed entries, so a selection is always one of the queried
            // rows.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLogistics = Dialogs.Build(this, title, "物流公司:", combo, "cmbLogistics", new[] { DialogResult.OK, DialogResult.Cancel });
            DataTable dt = Wordbook.ExecutQuery("SELECT StateType AS LogisticsCode, CNStateName AS LogisticsName FROM Sys_State WHERE StateFixFlag = @p0 AND AllowUsed = 1 ORDER BY StateId", "EWS_LogisticsCode");
            cmbLogistics.DisplayMember = "LogisticsName";
            cmbLogistics.ValueMember = "LogisticsCode";
            // DisplayMember and ValueMember are set before DataSource, so the list shows names and
            // SelectedValue yields codes as soon as it binds.
            cmbLogistics.DataSource = dt;
            // Binding a DataTable selects the first row, and clearing the selection here starts
            // with no carrier chosen.
            cmbLogistics.SelectedIndex = -1;
            if (!string.IsNullOrEmpty(value))
            {
                // A code that is not in the list leaves SelectedIndex at -1, so an unknown code
                // starts with nothing chosen.
                cmbLogistics.SelectedValue = value;
            }
        }

        public string Value
        {
            // SelectedIndex below 0 means nothing is chosen and gives "", which avoids calling
            // ToString on an empty SelectedValue.
            get { return cmbLogistics.SelectedIndex < 0 ? "" : cmbLogistics.SelectedValue.ToString(); }
        }

        public string Names
        {
            get { return cmbLogistics.SelectedIndex < 0 ? "" : cmbLogistics.Text; }
        }
    }

    /// <summary>
    /// Asks for a name under the given title. Save closes with OK, Delete with No (the caller
    /// deletes what has that name), Cancel with Cancel. Value is the text typed (trimmed).
    /// </summary>
    public class InputDialog : Form
    {
        private TextBox txtValue;

        public InputDialog(string title, string value)
        {
            // The title doubles as the caption. OK is the first result, so Build makes that button
            // the AcceptButton.
            txtValue = Dialogs.Build(this, title, title, new TextBox(), "txtValue", new[] { DialogResult.OK, DialogResult.No, DialogResult.Cancel });
            // Text is set after Build, so the TextBox keeps its fixed width of 220 whatever the
            // starting value. The next line relabels the AcceptButton, which is the OK button.
            txtValue.Text = value;
            ((Button)AcceptButton).Text = "保存";
        }

        public string Value
        {
            get { return txtValue.Text.Trim(); }
        }
    }

    /// <summary>
    /// A large confirmation for the scanning screens: the text in lblMessage, OK and Cancel.
    /// Kind "1" is a question (question icon); other kinds show no icon.
    /// </summary>
    public class FrmEWMS_MessageBox : Form
    {
        public FrmEWMS_MessageBox(string kind, string title, string text)
        {
            Label lblMessage = new Label();
            lblMessage.AutoSize = true;
            // A width limit of 460 with height 0 makes the AutoSize label wrap long text at 460
            // pixels and grow downward.
            lblMessage.MaximumSize = new Size(460, 0);
            lblMessage.Text = text;
            // The font is set before Build because PlaceButtons sizes the buttons from
            // form.Font.Height. The label takes this font from the form.
            Font = new Font("微软雅黑", 14F);
            // An empty caption makes Build skip the caption label. The return value is not needed
            // because lblMessage is already held locally.
            Dialogs.Build(this, title, "", lblMessage, "lblMessage", new[] { DialogResult.OK, DialogResult.Cancel });
            if (kind == "1")
            {
                PictureBox picIcon = new PictureBox();
                picIcon.Name = "picIcon";
                picIcon.Image = SystemIcons.Question.ToBitmap();
                picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
                // The icon sits at x 12, left of the message. The message is moved to x 56 below
                // whether or not the icon is shown.
                picIcon.Location = new Point(12, 20);
                Controls.Add(picIcon);
            }
            lblMessage.Location = new Point(56, 20);
            // Lays out again after the move. For example, a label preferring 300 by 40 gives width
            // 56+300+20 = 376 and a button top of 20+40+20 = 80, with Cancel rightmost at x 284
            // and OK at x 194.
            Dialogs.PlaceButtons(this, 56 + lblMessage.PreferredSize.Width + 20, 20 + lblMessage.PreferredSize.Height + 20);
        }
    }

    /// <summary>
    /// Chooses a size of a material: lists material code, name, size and barcode of the
    /// material sizes whose code, name or barcode holds the typed text. A double click, Enter
    /// or OK takes the current row as drResult (its BarCode is the chosen barcode).
    /// </summary>
    public class FrmEWMS_LookupMaterial : Form
    {
        private TextBox txtMaterial;
        private DataGridView grdMaterial;

        public FrmEWMS_LookupMaterial()
        {
            // Build also makes the OK and Cancel buttons; the later PlaceButtons call moves them
            // below the grid.
            txtMaterial = Dialogs.Build(this, "选择货品", "货号/品名/条码:", new TextBox(), "txtMaterial", new[] { DialogResult.OK, DialogResult.Cancel });
            txtMaterial.KeyDown += new KeyEventHandler(txtMaterial_KeyDown);
            Button btnSearch = new Button();
            btnSearch.Name = "btnSearch";
            btnSearch.Text = "查询";
            // This button's DialogResult stays None, so PlaceButtons never moves it from beside
            // the TextBox.
            btnSearch.Location = new Point(txtMaterial.Right + 8, txtMaterial.Top - 2);
            btnSearch.Click += new EventHandler(btnSearch_Click);
            Controls.Add(btnSearch);

            grdMaterial = new DataGridView();
            grdMaterial.Name = "grdMaterial";
            grdMaterial.Location = new Point(12, txtMaterial.Bottom + 10);
            grdMaterial.Size = new Size(560, 300);
            grdMaterial.ReadOnly = true;
            grdMaterial.AllowUserToAddRows = false;
            grdMaterial.RowHeadersVisible = false;
            grdMaterial.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdMaterial.MultiSelect = false;
            // Columns are added by hand, so only these four fields show. MaterialID and SizeID
            // still stay in the bound rows for drResult.
            grdMaterial.AutoGenerateColumns = false;
            grdMaterial.BackgroundColor = SystemColors.Window;
            AddColumn("MaterialCode", "货号", 120);
            AddColumn("MaterialName", "品名", 180);
            AddColumn("SizeName", "尺码", 80);
            AddColumn("BarCode", "条码", 150);
            grdMaterial.CellDoubleClick += new DataGridViewCellEventHandler(grdMaterial_CellDoubleClick);
            Controls.Add(grdMaterial);
            // The grid ends at x 572, so the width is 584 and the right-aligned buttons end at the
            // grid's right edge: Cancel at x 492 and OK at x 402.
            Dialogs.PlaceButtons(this, grdMaterial.Right + 12, grdMaterial.Bottom + 10);

            Button btnOK = (Button)AcceptButton;
            // This must come after PlaceButtons, because PlaceButtons skips buttons whose
            // DialogResult is None. From here on, OK only runs Choose, which closes the dialog
            // only when a row is current.
            btnOK.DialogResult = DialogResult.None;
            btnOK.Click += new EventHandler(btnOK_Click);
            // AcceptButton is cleared so that Enter reaches the TextBox KeyDown handler and
            // ProcessCmdKey instead of pressing OK.
            AcceptButton = null;
            // The first search runs with empty text, so the pattern %% matches every row with
            // non-null fields, up to 500 rows.
            Search();
        }

        /// <summary>The chosen material size: MaterialID, SizeID, MaterialCode, MaterialName, SizeName, BarCode.</summary>
        public DataRow drResult { get; private set; }

        private void AddColumn(string field, string title, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = field;
            column.DataPropertyName = field;
            column.HeaderText = title;
            column.Width = width;
            grdMaterial.Columns.Add(column);
        }

        private void Search()
        {
            // The typed text is wrapped in %, so it matches anywhere in the code, name or barcode,
            // and a typed % or _ acts as a LIKE wildcard. TOP 500 caps the result, so a broad
            // filter shows only the first 500 rows by code and barcode.
            DataTable dt = Wordbook.ExecutQuery(@"SELECT TOP 500 b.MaterialID, b.SizeID, a.MaterialCode, a.MaterialName, c.SizeName, b.BarCode
                FROM SD_Mat_MaterialSize b
                INNER JOIN SD_Mat_Material a ON a.MaterialID = b.MaterialID
                INNER JOIN SD_Mat_Size c ON c.SizeID = b.SizeID
                WHERE a.MaterialCode LIKE @p0 OR a.MaterialName LIKE @p0 OR b.BarCode LIKE @p0
                ORDER BY a.MaterialCode, b.BarCode", "%" + txtMaterial.Text.Trim() + "%");
            grdMaterial.DataSource = dt;
        }

        private void Choose()
        {
            // With no current row, for example after an empty result, nothing happens and the
            // dialog stays open.
            if (grdMaterial.CurrentRow == null) return;
            // The grid is bound to a DataTable, so each row's DataBoundItem is a DataRowView whose
            // Row carries all six selected columns.
            drResult = ((DataRowView)grdMaterial.CurrentRow.DataBoundItem).Row;
            DialogResult = DialogResult.OK;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void txtMaterial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Search();
                // SuppressKeyPress keeps the Enter key from being processed further by the
                // TextBox.
                e.SuppressKeyPress = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees Enter before the grid would move to the next row, so Enter in the
            // grid picks the current row.
            if (keyData == Keys.Enter && ActiveControl == grdMaterial)
            {
                Choose();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void grdMaterial_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so double clicking a header chooses nothing.
            if (e.RowIndex >= 0) Choose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Choose();
        }
    }

    /// <summary>
    /// Builds the small dialogs above: a caption label, one input control and a row of buttons
    /// that close the dialog with their DialogResult.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Returns the input as its own type T, so callers keep a typed field. Build sets
        /// AcceptButton and CancelButton, so later code can rely on them existing.
        /// </summary>
        public static T Build<T>(Form form, string title, string caption, T input, string inputName, DialogResult[] results) where T : Control
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            int left = 12;
            if (caption.Length > 0)
            {
                Label lblCaption = new Label();
                lblCaption.Name = "lblCaption";
                lblCaption.Text = caption;
                lblCaption.AutoSize = true;
                lblCaption.Location = new Point(12, 23);
                form.Controls.Add(lblCaption);
                // For example, a caption 70 pixels wide puts the input at x 12+70+6 = 88. Without
                // a caption, the input stays at x 12.
                left = 12 + lblCaption.PreferredWidth + 6;
            }
            input.Name = inputName;
            input.Location = new Point(left, 20);
            // A Label keeps its AutoSize width; any other input gets a fixed width of 220.
            if (!(input is Label))
            {
                input.Width = 220;
            }
            form.Controls.Add(input);
            foreach (DialogResult result in results)
            {
                Button button = new Button();
                // The name comes from the enum value, giving btnOK, btnNo or btnCancel.
                button.Name = "btn" + result;
                button.Text = ButtonText(result);
                button.DialogResult = result;
                form.Controls.Add(button);
                // Only the first button in results becomes the AcceptButton, pressed by Enter. A
                // Cancel result also becomes the CancelButton, pressed by Esc.
                if (form.AcceptButton == null) form.AcceptButton = button;
                if (result == DialogResult.Cancel) form.CancelButton = button;
            }
            // For example, a 220-wide TextBox at x 88 ends at 308, giving a form width of 320 and
            // a button row 20 pixels below the input.
            PlaceButtons(form, input.Right + 12, input.Bottom + 20);
            return input;
        }

        /// <summary>Sizes the form to the width and puts the buttons in a row at the top given, on the right.</summary>
        public static void PlaceButtons(Form form, int width, int top)
        {
            // Widths below 280 are raised to 280. The row is right-aligned 12 pixels in from the
            // edge.
            int right = Math.Max(width, 280) - 12;
            // Walks the controls backwards, so the last button added goes rightmost and each
            // earlier one sits 90 pixels to its left. With width 320, Cancel goes at x 228 and OK
            // at x 138.
            for (int i = form.Controls.Count - 1; i >= 0; i--)
            {
                Button button = form.Controls[i] as Button;
                // Non-button controls and buttons with DialogResult None are left where they are.
                if (button == null || button.DialogResult == DialogResult.None) continue;
                button.Size = new Size(80, form.Font.Height + 14);
                button.Location = new Point(right - 80, top);
                right -= 90;
            }
            // The height below the top is one button (Font.Height+14) plus a 14-pixel bottom
            // margin.
            form.ClientSize = new Size(Math.Max(width, 280), top + form.Font.Height + 28);
        }

        private static string ButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return "确定";
                case DialogResult.No: return "删除";
                // Any result other than OK or No, which here means Cancel, gets the cancel label.
                default: return "取消";
            }
        }
    }
}
