/*
 * Shows a modal list of the owner PopupLookUpEdit's DataSource rows and hands back the rows the
 * user picks. FillRows copies the owner's shown fields into a private table, whose RowIndex column
 * links each list row back to its DataSource row; the filter box narrows that table's DefaultView.
 * ChooseRows puts the picked source rows in ChosenRows and sets DialogResult to OK, which the
 * owner reads after ShowDialog returns. The owner's Active must have run first, because
 * ShowFields, ShowTitles and ColumnWidths come from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using HK.Controls;

namespace HK.Components
{
    /// <summary>
    /// The popup list of a PopupLookUpEdit: the shown fields of its DataSource rows, a filter
    /// box over them, and OK/Cancel. A double click or Enter on a row chooses it; with MoreSelect
    /// the rows are ticked and OK takes the ticked ones.
    /// </summary>
    public class LookUpPopupForm : Form
    {
        private readonly PopupLookUpEdit owner;
        /// <summary>
        /// Holds string copies of the shown fields, so filtering and ticking never touch
        /// DataSource; RowIndex is the only link back.
        /// </summary>
        private readonly DataTable rows = new DataTable();
        private TextBox txtFilter;
        private DataGridView grdLookUp;
        private Button btnOK;
        private Button btnCancel;

        public LookUpPopupForm(PopupLookUpEdit owner)
        {
            this.owner = owner;
            Text = owner.Caption;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;

            txtFilter = new TextBox();
            txtFilter.Name = "txtFilter";
            txtFilter.Dock = DockStyle.Top;
            txtFilter.TextChanged += new EventHandler(txtFilter_TextChanged);

            grdLookUp = new DataGridView();
            grdLookUp.Name = "grdLookUp";
            grdLookUp.Dock = DockStyle.Fill;
            grdLookUp.AutoGenerateColumns = false;
            grdLookUp.AllowUserToAddRows = false;
            grdLookUp.AllowUserToDeleteRows = false;
            grdLookUp.RowHeadersVisible = false;
            grdLookUp.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdLookUp.MultiSelect = false;
            grdLookUp.BackgroundColor = SystemColors.Window;
            grdLookUp.CellDoubleClick += new DataGridViewCellEventHandler(grdLookUp_CellDoubleClick);
            grdLookUp.CurrentCellDirtyStateChanged += new EventHandler(grdLookUp_CurrentCellDirtyStateChanged);

            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 32;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);

            // The control added last docks first, so pnlButtons takes the bottom, txtFilter the
            // top, and the grid fills what is left.
            Controls.Add(grdLookUp);
            Controls.Add(txtFilter);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;

            // FillRows creates the grid columns, so it must run before their widths are summed.
            // With two fields 100 wide and a 17-pixel scroll bar: 20+200+17=237, which is raised
            // to the minimum of 260.
            FillRows();
            int width = 20;
            foreach (DataGridViewColumn column in grdLookUp.Columns)
            {
                width += column.Width;
            }
            Size = new Size(Math.Max(width + SystemInformation.VerticalScrollBarWidth, 260), 320);
        }

        /// <summary>
        /// Copies the shown fields of the rows into the list, with the row's place in the
        /// DataSource and, with MoreSelect, a tick for each row already chosen.
        /// </summary>
        private void FillRows()
        {
            // Read before any rows are built, so both the ticks and the starting row reflect the
            // owner's value before the list opened.
            List<string> chosen = owner.ChosenIDs();
            rows.Columns.Add("RowIndex", typeof(int));
            if (owner.MoreSelect)
            {
                rows.Columns.Add("Check", typeof(bool));
                DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
                check.Name = "Check";
                check.HeaderText = "选择";
                check.DataPropertyName = "Check";
                check.Width = 40;
                grdLookUp.Columns.Add(check);
            }
            for (int i = 0; i < owner.ShowFields.Length; i++)
            {
                rows.Columns.Add("Field" + i, typeof(string));
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = owner.ShowFields[i];
                // A field without a matching title uses its field name as the header, for example
                // when ShowTitleList has fewer entries than ShowFieldList.
                column.HeaderText = i < owner.ShowTitles.Length ? owner.ShowTitles[i] : owner.ShowFields[i];
                column.DataPropertyName = "Field" + i;
                column.Width = owner.ColumnWidths[i];
                column.ReadOnly = true;
                grdLookUp.Columns.Add(column);
            }
            for (int r = 0; r < owner.DataSource.Rows.Count; r++)
            {
                DataRow source = owner.DataSource.Rows[r];
                DataRow row = rows.NewRow();
                row["RowIndex"] = r;
                if (owner.MoreSelect)
                {
                    // IDs are compared as text, the same form that ChosenIDs splits out of
                    // IDValue.
                    row["Check"] = chosen.Contains(PopupLookUpEdit.Field(source, owner.IDField));
                }
                for (int i = 0; i < owner.ShowFields.Length; i++)
                {
                    row["Field" + i] = PopupLookUpEdit.Field(source, owner.ShowFields[i]);
                }
                rows.Rows.Add(row);
            }
            // Binding to DefaultView lets RowFilter in txtFilter_TextChanged hide grid rows
            // without removing them from the table.
            grdLookUp.DataSource = rows.DefaultView;
            // In single mode the current row starts on the row already chosen, so OK or Enter with
            // no change keeps that choice.
            if (!owner.MoreSelect && chosen.Count > 0)
            {
                foreach (DataGridViewRow gridRow in grdLookUp.Rows)
                {
                    if (PopupLookUpEdit.Field(SourceRow(gridRow), owner.IDField) == chosen[0])
                    {
                        grdLookUp.CurrentCell = gridRow.Cells[grdLookUp.Columns.Count - 1];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works after filtering or sorting, because it uses the stored RowIndex and not the row's
        /// place in the grid.
        /// </summary>
        private DataRow SourceRow(DataGridViewRow gridRow)
        {
            DataRowView view = (DataRowView)gridRow.DataBoundItem;
            return owner.DataSource.Rows[(int)view["RowIndex"]];
        }

        /// <summary>Shows only the rows with the filter text in one of the shown fields.</summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Quotes are doubled for the filter literal, and [, % and * are put in brackets so
            // LIKE matches them literally: "50%" becomes "50[%]".
            string text = txtFilter.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            List<string> conditions = new List<string>();
            // Empty text adds no conditions, so the filter becomes "" and every row shows again.
            for (int i = 0; i < owner.ShowFields.Length && text.Length > 0; i++)
            {
                conditions.Add("Field" + i + " LIKE '%" + text + "%'");
            }
            // With two fields and "ab" the filter reads Field0 LIKE '%ab%' OR Field1 LIKE '%ab%'.
            rows.DefaultView.RowFilter = string.Join(" OR ", conditions);
        }

        private void grdLookUp_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a tick as soon as it is clicked, so the value is already in rows when
            // ChooseRows reads it, even if the cell is never left.
            if (grdLookUp.IsCurrentCellDirty)
            {
                grdLookUp.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void grdLookUp_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click chooses only in single mode. In MoreSelect it only toggles ticks, and
            // a header double click (row -1) is ignored.
            if (!owner.MoreSelect && e.RowIndex >= 0)
            {
                ChooseRows();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ChooseRows();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter in the filter box is not taken as a choice. Returning true stops the key from
            // reaching the grid.
            if (keyData == Keys.Enter && !owner.MoreSelect && ActiveControl != txtFilter)
            {
                ChooseRows();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>The rows chosen when the list closed with OK.</summary>
        public List<DataRow> ChosenRows { get; private set; }

        /// <summary>
        /// Takes the ticked rows (MoreSelect, in DataSource order) or the current row and closes
        /// with OK. Without a current row a single lookup stays open.
        /// </summary>
        private void ChooseRows()
        {
            // Flushes any pending cell edit before the ticks are read.
            grdLookUp.EndEdit();
            List<DataRow> chosen = new List<DataRow>();
            if (owner.MoreSelect)
            {
                // Loops over the whole table, not the filtered view, so ticked rows that the
                // filter hides are still chosen.
                foreach (DataRow row in rows.Rows)
                {
                    if ((bool)row["Check"])
                    {
                        chosen.Add(owner.DataSource.Rows[(int)row["RowIndex"]]);
                    }
                }
            }
            else
            {
                // Returning without setting DialogResult leaves the dialog open.
                if (grdLookUp.CurrentRow == null) return;
                chosen.Add(SourceRow(grdLookUp.CurrentRow));
            }
            ChosenRows = chosen;
            // Setting DialogResult on a modal form closes it, and ShowDialog in the owner then
            // returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
