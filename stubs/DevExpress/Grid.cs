// Stand-in for DevExpress (namespace DevExpress.XtraGrid): GridControl, the control that shows its
// DataSource (a DataTable or DataView) through its MainView's columns. Built on a WinForms
// DataGridView in virtual mode (the view supplies and stores the cell values), with a caption line
// and a summary footer. Written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Only Margin is kept here, while the DevExpress embedded navigator also carries its buttons
    /// and many other settings, none of which exist in this stub.
    /// </summary>
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class ViewCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            base.AddRange(views);
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;

        internal readonly DataGridView Dgv;
        internal readonly Label CaptionLabel;
        internal readonly Panel Footer;
        internal readonly Panel FilterPanel;
        private BaseView mainView;
        private object dataSource;
        private bool initializing;

        public GridControl()
        {
            Dgv = new DataGridView();
            Dgv.Dock = DockStyle.Fill;
            Dgv.VirtualMode = true;
            Dgv.AutoGenerateColumns = false;
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToResizeRows = false;
            Dgv.MultiSelect = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.RowHeadersWidth = 24;
            Dgv.BackgroundColor = SystemColors.Window;
            Dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // Cell values that fail to convert are dropped here with no message, whereas a
            // DevExpress grid by default flags the cell and asks the user to correct the value.
            Dgv.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            Controls.Add(Dgv);

            FilterPanel = new Panel();
            FilterPanel.Dock = DockStyle.Top;
            FilterPanel.Height = 22;
            FilterPanel.Visible = false;
            Controls.Add(FilterPanel);

            CaptionLabel = new Label();
            CaptionLabel.Dock = DockStyle.Top;
            CaptionLabel.Height = 20;
            CaptionLabel.TextAlign = ContentAlignment.MiddleCenter;
            CaptionLabel.Visible = false;
            Controls.Add(CaptionLabel);

            Footer = new Panel();
            Footer.Dock = DockStyle.Bottom;
            Footer.Height = 22;
            Footer.Visible = false;
            Footer.Paint += delegate(object s, PaintEventArgs e) { View?.PaintFooter(e.Graphics); };
            Controls.Add(Footer);

            Dgv.CellValueNeeded += delegate(object s, DataGridViewCellValueEventArgs e) { View?.OnCellValueNeeded(e); };
            Dgv.CellValuePushed += delegate(object s, DataGridViewCellValueEventArgs e) { View?.OnCellValuePushed(e); };
            Dgv.CurrentCellChanged += delegate { View?.OnCurrentCellChanged(); };
            Dgv.HandleCreated += delegate
            {
                Dgv.BeginInvoke((MethodInvoker)delegate { View?.SyncCurrentCell(); });
            };
            Dgv.CurrentCellDirtyStateChanged += delegate
            {
                if (Dgv.IsCurrentCellDirty && Dgv.CurrentCell is DataGridViewCheckBoxCell)
                {
                    Dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            Dgv.CellContentClick += delegate(object s, DataGridViewCellEventArgs e)
            {
                // Mono does not report the ticked box as dirty: commit it at once.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Dgv[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell && Dgv.IsCurrentCellInEditMode)
                {
                    Dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    Dgv.EndEdit();
                }
            };
            Dgv.ColumnHeaderMouseClick += delegate(object s, DataGridViewCellMouseEventArgs e) { View?.OnHeaderClick(e.ColumnIndex); };
            Dgv.ColumnWidthChanged += delegate { Footer.Invalidate(); View?.PlaceFilterRow(); };
            Dgv.Scroll += delegate { Footer.Invalidate(); View?.PlaceFilterRow(); };
            Dgv.SizeChanged += delegate { View?.PlaceFilterRow(); };
            Dgv.MouseDown += delegate(object s, MouseEventArgs e) { View?.OnMouseDown(e); };
            Dgv.MouseUp += delegate(object s, MouseEventArgs e) { View?.RaiseMouseUp(ToGrid(e)); };
            Dgv.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0) RowChosen?.Invoke(this, EventArgs.Empty);
            };
            Dgv.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && RowChosen != null)
                {
                    e.Handled = true;
                    RowChosen(this, EventArgs.Empty);
                }
            };
        }

        // Raised when the user double-clicks a row or presses Enter on it (used by the lookup popup).
        internal event EventHandler RowChosen;

        internal GridView View
        {
            get { return mainView as GridView; }
        }

        private MouseEventArgs ToGrid(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + Dgv.Left, e.Y + Dgv.Top, e.Delta);
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.AttachGrid(this);
                    if (!initializing) value.Bind();
                }
                else
                {
                    Dgv.RowCount = 0;
                    Dgv.Columns.Clear();
                }
            }
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        [Browsable(false)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (mainView == null && value != null) MainView = new GridView();
                if (!initializing && mainView != null) mainView.Bind();
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (mainView != null) mainView.Bind();
        }

        internal bool Initializing
        {
            get { return initializing; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Dgv.Focus();
        }
    }
}
