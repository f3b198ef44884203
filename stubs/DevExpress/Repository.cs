// Stand-in for DevExpress (namespaces DevExpress.XtraEditors.Repository, DevExpress.XtraEditors.Controls,
// DevExpress.XtraEditors.Mask): the editors' settings objects ("repository items") as the project's
// designers and screens use them, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; } = ButtonPredefines.Ellipsis;
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            base.AddRange(buttons);
        }
    }

    public class ComboBoxItemCollection : Collection<object>
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    // Settings of an editor. An editor's Properties is one of these; a grid column's ColumnEdit too.
    // KeyDown raised by an editor is also raised here, with the editor as sender.
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public event KeyEventHandler KeyDown;

        internal event EventHandler PropertiesChanged;

        protected void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseKeyDown(object sender, KeyEventArgs e)
        {
            KeyDown?.Invoke(sender, e);
        }

        // Text shown for a value (grid cells, editors).
        public virtual string GetDisplayText(object value)
        {
            return DisplayFormat.GetDisplayText(value);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnPropertiesChanged();
        }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            base.AddRange(items);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private string nullText = "";

        public MaskProperties Mask { get; } = new MaskProperties();

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public string NullText
        {
            get { return nullText; }
            set { nullText = value ?? ""; OnPropertiesChanged(); }
        }

    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();

        // The format a date is shown in: the display format, else the edit mask, else date only.
        internal string DateFormat
        {
            get
            {
                string f = DisplayFormat.FormatString;
                if (string.IsNullOrEmpty(f)) f = Mask.EditMask;
                // With no display format and no edit mask, this stub shows dates as yyyy-MM-dd
                // whatever the culture, whereas the DevExpress date editor falls back to the
                // current culture's short date pattern.
                if (string.IsNullOrEmpty(f)) f = "yyyy-MM-dd";
                if (f.StartsWith("{0:") && f.EndsWith("}")) f = f.Substring(3, f.Length - 4);
                return f;
            }
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat);
            return Convert.ToString(value);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnPropertiesChanged(); }
        }

        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;

        // Whether a stored value counts as ticked (compares as text, so "1", 1 and true match alike).
        public bool IsChecked(object value)
        {
            if (value == null || value is DBNull) return false;
            if (Same(value, ValueChecked)) return true;
            if (Same(value, ValueUnchecked)) return false;
            if (value is bool) return (bool)value;
            string s = Convert.ToString(value);
            return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static bool Same(object a, object b)
        {
            if (a == null || b == null) return false;
            if (a is bool || b is bool)
            {
                return string.Equals(BoolText(a), BoolText(b), StringComparison.OrdinalIgnoreCase);
            }
            return string.Equals(Convert.ToString(a), Convert.ToString(b), StringComparison.OrdinalIgnoreCase);
        }

        private static string BoolText(object v)
        {
            if (v is bool) return (bool)v ? "1" : "0";
            string s = Convert.ToString(v);
            if (string.Equals(s, "true", StringComparison.OrdinalIgnoreCase)) return "1";
            if (string.Equals(s, "false", StringComparison.OrdinalIgnoreCase)) return "0";
            return s;
        }

        public override string GetDisplayText(object value)
        {
            return IsChecked(value) ? "√" : "";
        }
    }

    // Common part of the lookup editors: a list (DataSource) whose ValueMember field is stored and
    // whose DisplayMember field is shown.
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string valueMember = "";
        private string displayMember = "";

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnPropertiesChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; OnPropertiesChanged(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; OnPropertiesChanged(); }
        }

        internal DataView GetDataView()
        {
            if (dataSource is DataView) return (DataView)dataSource;
            if (dataSource is DataTable) return ((DataTable)dataSource).DefaultView;
            return null;
        }

        // The row of the list whose ValueMember equals the value, or null.
        public DataRowView GetRowByKeyValue(object value)
        {
            DataView dv = GetDataView();
            if (dv == null || value == null || value is DBNull || !dv.Table.Columns.Contains(ValueMember)) return null;
            string key = Convert.ToString(value);
            foreach (DataRowView r in dv)
            {
                if (Convert.ToString(r[ValueMember]) == key) return r;
            }
            return null;
        }

        internal string DisplayField
        {
            get
            {
                string f = DisplayMember;
                int i = f.IndexOf(';');
                return i >= 0 ? f.Substring(0, i).Trim() : f;
            }
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText;
            DataRowView r = GetRowByKeyValue(value);
            if (r != null && r.Row.Table.Columns.Contains(DisplayField)) return Convert.ToString(r[DisplayField]);
            return DataSource == null ? Convert.ToString(value) : NullText;
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        private GridView view;

        public GridView View
        {
            get
            {
                if (view == null) view = new GridView();
                return view;
            }
            set { view = value; }
        }
    }
}
