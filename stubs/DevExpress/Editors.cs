// Stand-in for DevExpress (namespace DevExpress.XtraEditors): the editors and simple controls the
// project's screens use (BaseEdit, TextEdit, DateEdit, ComboBoxEdit, CheckEdit, GridLookUpEdit,
// LabelControl, SimpleButton, PanelControl, XtraScrollableControl, SplitContainerControl), built on
// plain WinForms controls and written from the project's callers.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Only Default and None exist in this stub, while DevExpress LabelAutoSizeMode also has
    /// Horizontal and Vertical.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None }

    /// <summary>
    /// Only Default and Center exist in this stub, while DevExpress LineLocation also has Left,
    /// Right, Top and Bottom.
    /// </summary>
    public enum LineLocation { Default, Center }

    // Something that lends its look to editors (the LayoutControl is one).
    public interface IStyleController
    {
    }

    // Base of the editors: a value (EditValue) shown by an inner WinForms control, and settings
    // (Properties). Key events of the inner control are raised on the editor (KeyDown also on its
    // Properties), with the same event args, so Handled reaches the inner control.
    public class BaseEdit : Control
    {
        private readonly RepositoryItem properties;
        private object editValue;

        protected BaseEdit(RepositoryItem properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
            SetStyle(ControlStyles.Selectable, true);
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public event EventHandler EditValueChanged;

        [Browsable(false)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                object old = editValue;
                editValue = value;
                ShowValue();
                if (!Equals(old, value))
                {
                    OnEditValueChanged();
                }
            }
        }

        // Called when the inner control changed the value (user input).
        protected void SetValueFromUser(object value)
        {
            object old = editValue;
            editValue = value;
            if (!Equals(old, value))
            {
                OnEditValueChanged();
            }
        }

        protected object RawValue
        {
            get { return editValue; }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        // Puts the value into the inner control.
        protected virtual void ShowValue()
        {
        }

        protected virtual void OnPropertiesChanged()
        {
            // Only Appearance.Font reaches the editor here; Appearance.ForeColor and BackColor are
            // ignored, while DevExpress editors paint with them.
            if (properties.Appearance.Font != null) Font = properties.Appearance.Font;
        }

        // Forwards the inner control's key events to this editor.
        protected void HookInner(Control inner)
        {
            inner.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            inner.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            inner.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0) Controls[0].Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            foreach (Control c in Controls)
            {
                c.Font = Font;
            }
        }
    }

    // A one-line text box. EditValue is what was set, or the typed text once the user edits.
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox box;
        private bool showing;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        protected TextEdit(RepositoryItemTextEdit properties) : base(properties)
        {
            box = new TextBox();
            box.Dock = DockStyle.Fill;
            box.BorderStyle = BorderStyle.FixedSingle;
            box.TextChanged += Box_TextChanged;
            box.KeyPress += Box_KeyPress;
            HookInner(box);
            Controls.Add(box);
            Size = new Size(100, 20);
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        // Setting the text sets EditValue too (to the text, or what it parses to), even when the
        // text does not change.
        public override string Text
        {
            get { return box == null ? "" : box.Text; }
            set
            {
                string text = value ?? "";
                bool changed = box.Text != text;
                showing = true;
                try
                {
                    box.Text = text;
                }
                finally
                {
                    showing = false;
                }
                SetValueFromUser(ParseText(text));
                if (changed) OnTextChanged(EventArgs.Empty);
            }
        }

        public void SelectAll()
        {
            box.SelectAll();
        }

        protected virtual string GetDisplayText(object value)
        {
            return Properties.GetDisplayText(value);
        }

        // The value typed by the user.
        protected virtual object ParseText(string text)
        {
            return text;
        }

        protected override void ShowValue()
        {
            string text = GetDisplayText(RawValue);
            if (box.Text == text) return;
            showing = true;
            try
            {
                box.Text = text;
            }
            finally
            {
                showing = false;
            }
            OnTextChanged(EventArgs.Empty);
        }

        // Numeric and RegEx masks refuse keys that would make the text not fit.
        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass, so text pasted with Ctrl+V, and text set through Text or
            // EditValue, reaches the box with no mask check, while DevExpress masks also check
            // pasted text.
            if (char.IsControl(e.KeyChar)) return;
            MaskProperties mask = Properties.Mask;
            // Mask types other than Numeric and RegEx put no limit on keys in this stub, while in
            // DevExpress the other mask kinds also restrict input.
            if (mask.MaskType == MaskType.Numeric)
            {
                // Any digit, '.' or '-' is accepted anywhere and as often as typed. A DevExpress
                // numeric mask holds the text to the mask's number format and the culture's
                // separators.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-') e.Handled = true;
            }
            else if (mask.MaskType == MaskType.RegEx && !string.IsNullOrEmpty(mask.EditMask))
            {
                string text = box.Text.Substring(0, box.SelectionStart) + e.KeyChar + box.Text.Substring(box.SelectionStart + box.SelectionLength);
                // A key is kept only when the whole resulting text already matches EditMask, so
                // with a mask such as \d{3} the first digit is refused. DevExpress also accepts
                // text that can still grow into a match.
                if (!Regex.IsMatch(text, "^(?:" + mask.EditMask + ")$")) e.Handled = true;
            }
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            if (showing) return;
            SetValueFromUser(ParseText(box.Text));
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box.Text != GetDisplayText(RawValue) && !(RawValue is string && (string)RawValue == box.Text)) ShowValue();
            box.ReadOnly = Properties.ReadOnly || TextEditorDisabled;
            box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        }

        protected virtual bool TextEditorDisabled
        {
            get { return false; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (box != null && Height < box.PreferredHeight) Height = box.PreferredHeight;
        }
    }

    // A TextEdit with a drop-down button that opens a popup.
    public class PopupBaseEdit : TextEdit
    {
        protected readonly Button dropButton;
        private ToolStripDropDown drop;

        protected PopupBaseEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            dropButton = new Button();
            dropButton.Paint += delegate(object s, PaintEventArgs e)
            {
                int cx = dropButton.Width / 2;
                int cy = dropButton.Height / 2;
                e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
            };
            dropButton.Dock = DockStyle.Right;
            dropButton.Width = 20;
            dropButton.TabStop = false;
            dropButton.FlatStyle = FlatStyle.Flat;
            dropButton.Click += delegate
            {
                if (!Properties.ReadOnly && Enabled) ShowPopup();
            };
            Controls.Add(dropButton);
            box.MouseDown += delegate
            {
                if (TextEditorDisabled && !Properties.ReadOnly && Enabled) ShowPopup();
            };
            box.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4)
                {
                    if (!Properties.ReadOnly) ShowPopup();
                }
            };
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override bool TextEditorDisabled
        {
            get { return Properties.TextEditStyle != TextEditStyles.Standard; }
        }

        // Opens the drop-down under the editor.
        public virtual void ShowPopup()
        {
        }

        public virtual void ClosePopup()
        {
            if (drop != null)
            {
                ToolStripDropDown d = drop;
                drop = null;
                d.Close();
            }
        }

        // Called when the drop-down has closed (by ClosePopup or by a click elsewhere).
        protected virtual void OnPopupClosed()
        {
        }

        // Shows a control in a borderless drop-down under the editor.
        protected void ShowDropDown(Control content)
        {
            ClosePopup();
            ToolStripDropDown d = new ToolStripDropDown();
            d.Padding = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = content.Size;
            d.Items.Add(host);
            d.Closed += delegate
            {
                if (drop == d) drop = null;
                OnPopupClosed();
                // Disposed here on the UI thread (left to the finalizer, Mono fails on it).
                BeginInvoke((MethodInvoker)delegate { d.Dispose(); });
            };
            drop = d;
            d.Show(this, new Point(0, Height));
            content.Focus();
        }
    }

    // A date editor. EditValue keeps what was set (a DateTime or a text); the user's input is a DateTime.
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() : base(new RepositoryItemDateEdit())
        {
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        public DateTime DateTime
        {
            get
            {
                object v = EditValue;
                if (v is DateTime) return (DateTime)v;
                DateTime t;
                if (v != null && DateTime.TryParse(Convert.ToString(v), out t)) return t;
                return DateTime.MinValue;
            }
            set { EditValue = value; }
        }

        protected override string GetDisplayText(object value)
        {
            if (value is string)
            {
                DateTime t;
                if (DateTime.TryParse((string)value, out t)) return t.ToString(Properties.DateFormat);
            }
            return Properties.GetDisplayText(value);
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime t;
            if (DateTime.TryParseExact(text.Trim(), Properties.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
            if (DateTime.TryParse(text, out t)) return t;
            return RawValue;
        }

        public override void ShowPopup()
        {
            MonthCalendar cal = new MonthCalendar();
            cal.MaxSelectionCount = 1;
            DateTime cur = DateTime;
            if (cur != DateTime.MinValue) cal.SetDate(cur);
            cal.DateSelected += delegate(object s, DateRangeEventArgs e)
            {
                DateTime old = DateTime;
                DateTime picked = e.Start.Date;
                if (old != DateTime.MinValue) picked = picked.Add(old.TimeOfDay);
                EditValue = picked;
                ClosePopup();
            };
            cal.Size = cal.PreferredSize;
            ShowDropDown(cal);
        }
    }

    // A text editor with a list of items to pick from (pick only when the text editor is disabled).
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit() : base(new RepositoryItemComboBox())
        {
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public override void ShowPopup()
        {
            ListBox list = new ListBox();
            list.IntegralHeight = false;
            foreach (object item in Properties.Items)
            {
                list.Items.Add(item == null ? "" : item);
            }
            list.SelectedIndex = Properties.Items.IndexOf(EditValue);
            list.Width = Math.Max(Width, 80);
            list.Height = Math.Min(Math.Max(list.ItemHeight * Math.Max(list.Items.Count, 1) + 4, 20), 200);
            list.Font = Font;
            EventHandler pick = delegate
            {
                if (list.SelectedIndex >= 0) EditValue = Properties.Items[list.SelectedIndex];
                ClosePopup();
            };
            list.Click += pick;
            list.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter) pick(s, e);
                if (e.KeyCode == Keys.Escape) ClosePopup();
            };
            ShowDropDown(list);
        }
    }

    // A tick box. EditValue is true/false, or ValueChecked/ValueUnchecked when the settings name them.
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box;
        private bool showing;

        public CheckEdit() : base(new RepositoryItemCheckEdit())
        {
            box = new CheckBox();
            box.Dock = DockStyle.Fill;
            box.CheckedChanged += Box_CheckedChanged;
            HookInner(box);
            Controls.Add(box);
            Size = new Size(75, 19);
            base.EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return Properties.IsChecked(EditValue); }
            set
            {
                if (value != Checked) EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked;
            }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override void ShowValue()
        {
            showing = true;
            try
            {
                box.Checked = Checked;
            }
            finally
            {
                showing = false;
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Tall enough for its font, as the real editor sizes itself (AutoHeight).
            int h = box.GetPreferredSize(Size.Empty).Height;
            if (Properties.AutoHeight && Height < h) Height = h;
        }

        private void Box_CheckedChanged(object sender, EventArgs e)
        {
            if (showing) return;
            SetValueFromUser(box.Checked ? Properties.ValueChecked : Properties.ValueUnchecked);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
        }
    }

    // A lookup editor: the value is the ValueMember of a row of Properties.DataSource, the text its
    // DisplayMember; the popup shows the list in a grid with Properties.View's columns.
    public class GridLookUpEdit : PopupBaseEdit
    {
        private GridControl popupGrid;

        public GridLookUpEdit() : base(new RepositoryItemGridLookUpEdit())
        {
            box.ReadOnly = true;
            box.BackColor = SystemColors.Window;
        }

        public new RepositoryItemGridLookUpEdit Properties
        {
            get { return (RepositoryItemGridLookUpEdit)base.Properties; }
        }

        protected override bool TextEditorDisabled
        {
            get { return true; }
        }

        public override void ShowPopup()
        {
            ClosePopup();
            DataView source = Properties.GetDataView();
            DataView list = source == null ? new DataView(new DataTable()) : new DataView(source.Table, source.RowFilter, source.Sort, DataViewRowState.CurrentRows);
            string filter = Properties.View.ActiveFilterString;
            if (!string.IsNullOrWhiteSpace(filter))
            {
                list.RowFilter = string.IsNullOrEmpty(list.RowFilter) ? filter : "(" + list.RowFilter + ") AND (" + filter + ")";
            }
            popupGrid = new GridControl();
            popupGrid.Size = new Size(Math.Max(Width, 300), 200);
            popupGrid.MainView = Properties.View;
            Properties.View.GridControl = popupGrid;
            Properties.View.OptionsBehavior.Editable = false;
            if (Properties.View.Columns.Count == 0)
            {
                foreach (DataColumn c in list.Table.Columns)
                {
                    Properties.View.Columns.AddVisible(c.ColumnName);
                }
            }
            popupGrid.DataSource = list;
            DataRowView cur = Properties.GetRowByKeyValue(EditValue);
            for (int i = 0; cur != null && i < list.Count; i++)
            {
                if (list[i].Row == cur.Row) Properties.View.FocusedRowHandle = i;
            }
            popupGrid.RowChosen += delegate
            {
                DataRowView r = Properties.View.GetFocusedRow() as DataRowView;
                if (r != null) EditValue = r[Properties.ValueMember];
                ClosePopup();
            };
            ShowDropDown(popupGrid);
        }

        protected override void OnPopupClosed()
        {
            if (popupGrid != null)
            {
                GridControl g = popupGrid;
                popupGrid = null;
                g.DataSource = null;
                g.MainView = null;
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += delegate { ApplyAppearance(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AutoSizeMode None is applied only once, when the control is first created
        /// (OnCreateControl), so a later change does nothing, while DevExpress applies it when set.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        /// <summary>
        /// LineVisible, LineColor and LineLocation are stored but never drawn here, while a
        /// DevExpress LabelControl draws a line beside its text when LineVisible is true.
        /// </summary>
        public bool LineVisible { get; set; }
        public Color LineColor { get; set; }
        public LineLocation LineLocation { get; set; }
        /// <summary>
        /// StyleController is stored but never read here, while in DevExpress it lends its
        /// appearance settings to the control.
        /// </summary>
        public IStyleController StyleController { get; set; }

        private void ApplyAppearance()
        {
            if (Appearance.Font != null) Font = Appearance.Font;
            if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (AutoSizeMode == LabelAutoSizeMode.None) AutoSize = false;
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += delegate
            {
                if (Appearance.Font != null) Font = Appearance.Font;
                if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += delegate
            {
                if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            Appearance.Changed += delegate
            {
                if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    // One side of a SplitContainerControl.
    public class SplitGroupPanel : Panel
    {
        internal Action<int> MinSizeChanged;
        private int minSize;

        public int MinSize
        {
            get { return minSize; }
            set { minSize = value; MinSizeChanged?.Invoke(value); }
        }
    }

    // Two panels with a splitter; Horizontal (the default) puts them side by side.
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitContainer split;
        private int splitterPosition = 100;

        public SplitContainerControl()
        {
            split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            Panel1 = new SplitGroupPanel();
            Panel1.Dock = DockStyle.Fill;
            Panel2 = new SplitGroupPanel();
            Panel2.Dock = DockStyle.Fill;
            Panel1.MinSizeChanged = v => SetMinSize(true, v);
            Panel2.MinSizeChanged = v => SetMinSize(false, v);
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
            split.SplitterMoved += delegate { splitterPosition = split.SplitterDistance; };
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }

        public bool Horizontal
        {
            get { return split.Orientation == Orientation.Vertical; }
            set { split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; ApplyPosition(); }
        }

        private void SetMinSize(bool first, int value)
        {
            try
            {
                if (first) split.Panel1MinSize = value;
                else split.Panel2MinSize = value;
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void ApplyPosition()
        {
            int total = split.Orientation == Orientation.Vertical ? split.Width : split.Height;
            if (splitterPosition > split.Panel1MinSize && splitterPosition < total - split.Panel2MinSize - split.SplitterWidth
                && split.SplitterDistance != splitterPosition)
            {
                try
                {
                    split.SplitterDistance = splitterPosition;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            ApplyPosition();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyPosition();
        }
    }
}
