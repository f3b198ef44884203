using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using HK.Components;
using HK.Controls.LookUpControl;

namespace HK.Controls
{
    /// <summary>
    /// A lookup: a text box showing the chosen name(s) and a button that opens a list of the
    /// DataSource rows (HK.Components.LookUpPopupForm). Set the properties, then call Active.
    /// With MoreSelect several rows can be ticked; IDValue, CodeValue and NameValue are then the
    /// values of the ticked rows joined with SplitSymbol. Delete or Backspace in the text box
    /// clears the choice.
    /// </summary>
    public class PopupLookUpEdit : UCLookUpBase
    {
        private Label lblCaption;
        private TextBox txtText;
        private Button btnPopup;
        private string idValue = "";
        private string codeValue = "";
        private string nameValue = "";
        private bool isAppendCaption = true;

        public PopupLookUpEdit()
        {
            lblCaption = new Label();
            lblCaption.Name = "lblCaption";
            lblCaption.Dock = DockStyle.Left;
            lblCaption.AutoSize = true;
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            txtText = new TextBox();
            txtText.Name = "txtText";
            txtText.Dock = DockStyle.Fill;
            txtText.ReadOnly = true;
            txtText.BackColor = SystemColors.Window;
            txtText.KeyDown += new KeyEventHandler(txtText_KeyDown);
            txtText.DoubleClick += new EventHandler(btnPopup_Click);
            btnPopup = new Button();
            btnPopup.Name = "btnPopup";
            btnPopup.Text = "...";
            btnPopup.Dock = DockStyle.Right;
            btnPopup.Width = 24;
            btnPopup.Click += new EventHandler(btnPopup_Click);
            Controls.Add(txtText);
            Controls.Add(btnPopup);
            Controls.Add(lblCaption);
            Size = new Size(150, 21);
            UpdateCaption();
        }

        /// <summary>The text before the box, shown while IsAppendCaption is set.</summary>
        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value ?? ""; UpdateCaption(); }
        }

        public DataTable DataSource { get; set; }
        /// <summary>Separates the entries of the lists below and the chosen values.</summary>
        public string SplitSymbol { get; set; } = ";";
        public string ColumnWidthList { get; set; } = "";
        /// <summary>The fields shown in the list.</summary>
        public string ShowFieldList { get; set; } = "";
        /// <summary>The column titles of the list, one per shown field.</summary>
        public string ShowTitleList { get; set; } = "";
        public string IDField { get; set; } = "";
        public string CodeField { get; set; } = "";
        public string NameField { get; set; } = "";
        /// <summary>Field names of a bound record that take the ID, code and name.</summary>
        public string BindIDField { get; set; } = "";
        public string BindCodeField { get; set; } = "";
        public string BindNameField { get; set; } = "";
        /// <summary>Several rows may be ticked.</summary>
        public bool MoreSelect { get; set; }
        /// <summary>How a value is chosen; "0": from the list only.</summary>
        public string ControlSelectType { get; set; } = "0";
        /// <summary>Whether the caption is shown before the box.</summary>
        public bool IsAppendCaption
        {
            get { return isAppendCaption; }
            set { isAppendCaption = value; UpdateCaption(); }
        }

        internal string[] ShowFields { get; private set; } = new string[0];
        internal string[] ShowTitles { get; private set; } = new string[0];
        internal int[] ColumnWidths { get; private set; } = new int[0];

        /// <summary>
        /// Makes the control ready from the properties set before: the shown fields, their
        /// titles and widths. The chosen value is kept.
        /// </summary>
        public void Active()
        {
            ShowFields = Split(ShowFieldList);
            ShowTitles = Split(ShowTitleList);
            string[] widths = Split(ColumnWidthList);
            ColumnWidths = new int[ShowFields.Length];
            for (int i = 0; i < ShowFields.Length; i++)
            {
                int width;
                ColumnWidths[i] = i < widths.Length && int.TryParse(widths[i], out width) ? width : 100;
            }
            txtText.Text = nameValue;
        }

        public string IDValue
        {
            get { return idValue; }
            set { idValue = value ?? ""; }
        }

        public string CodeValue
        {
            get { return codeValue; }
            set { codeValue = value ?? ""; }
        }

        public string NameValue
        {
            get { return nameValue; }
            set
            {
                nameValue = value ?? "";
                txtText.Text = nameValue;
            }
        }

        public void ClearEditValue()
        {
            IDValue = "";
            CodeValue = "";
            NameValue = "";
        }

        /// <summary>
        /// Takes the chosen rows of DataSource as the value (one row unless MoreSelect) and
        /// raises LookUpClose.
        /// </summary>
        private void Choose(IList<DataRow> rows)
        {
            List<string> ids = new List<string>();
            List<string> codes = new List<string>();
            List<string> names = new List<string>();
            foreach (DataRow row in rows)
            {
                ids.Add(Field(row, IDField));
                codes.Add(Field(row, CodeField));
                names.Add(Field(row, NameField));
            }
            IDValue = string.Join(SplitSymbol, ids);
            CodeValue = string.Join(SplitSymbol, codes);
            NameValue = string.Join(SplitSymbol, names);
            OnLookUpClose();
        }

        /// <summary>The IDs now chosen.</summary>
        internal List<string> ChosenIDs()
        {
            List<string> ids = new List<string>();
            if (idValue.Length == 0) return ids;
            ids.AddRange(MoreSelect ? idValue.Split(new[] { SplitSymbol }, StringSplitOptions.None) : new[] { idValue });
            return ids;
        }

        internal static string Field(DataRow row, string field)
        {
            if (string.IsNullOrEmpty(field) || !row.Table.Columns.Contains(field)) return "";
            return row[field].ToString();
        }

        private void UpdateCaption()
        {
            lblCaption.Visible = isAppendCaption && lblCaption.Text.Length > 0;
        }

        private string[] Split(string list)
        {
            if (string.IsNullOrEmpty(list)) return new string[0];
            return list.Split(new[] { SplitSymbol }, StringSplitOptions.None);
        }

        private void btnPopup_Click(object sender, EventArgs e)
        {
            if (DataSource == null || !Enabled) return;
            using (LookUpPopupForm popup = new LookUpPopupForm(this))
            {
                popup.Location = PointToScreen(new Point(0, Height));
                if (popup.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    Choose(popup.ChosenRows);
                }
            }
        }

        private void txtText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                ClearEditValue();
                e.Handled = true;
            }
        }
    }
}
