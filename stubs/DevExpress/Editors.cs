// Stand-in for the DevExpress WinForms controls (NOT the real library): a checked drop-down editor with its
// popup form and repository settings, and a two-panel split container, written from the dashboard's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple }

    public enum ButtonPredefines { Combo }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode)
        {
            CloseMode = closeMode;
        }

        public PopupCloseMode CloseMode { get; private set; }
    }

    public class EditorButton
    {
        // The editor always shows its drop-down on click, so the button kind is not kept.
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class CheckedListBoxItem
    {
        public object Value { get; internal set; }
        public string Description { get; internal set; }
        public CheckState CheckState { get; set; }
    }

    /// <summary>The editor's items, looked up by their value.</summary>
    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        public CheckedListBoxItem this[string value]
        {
            get { return this.FirstOrDefault(i => Equals(Convert.ToString(i.Value), value)); }
        }

        public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled)
        {
            CheckedListBoxItem item = new CheckedListBoxItem { Value = value, Description = description, CheckState = checkState };
            Add(item);
            return item;
        }

        public bool Contains(string value)
        {
            return this[value] != null;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItem
    {
        public event ClosedEventHandler Closed;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public Size PopupFormSize { get; set; }
        public string SelectAllItemCaption { get; set; }

        /// <summary>The checked items' descriptions, joined with ", ".</summary>
        public object GetCheckedItems()
        {
            return string.Join(", ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Description ?? Convert.ToString(i.Value)));
        }

        internal void RaiseClosed(object editor, PopupCloseMode mode)
        {
            if (Closed != null)
            {
                Closed(editor, new ClosedEventArgs(mode));
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The drop-down of a CheckedComboBoxEdit: a checked list with an optional "select all" row, OK and Cancel.</summary>
    public class CheckedPopupContainerForm : Form
    {
        private readonly CheckedListBox list = new CheckedListBox();
        private bool hasSelectAll;
        private bool selectingAll;

        public CheckedPopupContainerForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ControlBox = false;
            list.Dock = DockStyle.Fill;
            list.CheckOnClick = true;
            list.ItemCheck += List_ItemCheck;
            OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            CloseButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(OkButton);
            buttons.Controls.Add(CloseButton);
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = OkButton;
            CancelButton = CloseButton;
        }

        public Button OkButton { get; private set; }
        public Button CloseButton { get; private set; }

        internal void Fill(RepositoryItemCheckedComboBoxEdit properties)
        {
            list.Items.Clear();
            hasSelectAll = !string.IsNullOrEmpty(properties.SelectAllItemCaption);
            if (hasSelectAll)
            {
                list.Items.Add(properties.SelectAllItemCaption, properties.Items.Count > 0 && properties.Items.All(i => i.CheckState == CheckState.Checked));
            }
            foreach (CheckedListBoxItem item in properties.Items)
            {
                list.Items.Add(item.Description ?? Convert.ToString(item.Value), item.CheckState);
            }
        }

        internal void Commit(RepositoryItemCheckedComboBoxEdit properties)
        {
            int offset = hasSelectAll ? 1 : 0;
            for (int i = 0; i < properties.Items.Count; i++)
            {
                properties.Items[i].CheckState = list.GetItemCheckState(i + offset);
            }
        }

        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!hasSelectAll || selectingAll || e.Index != 0)
            {
                return;
            }
            selectingAll = true;
            for (int i = 1; i < list.Items.Count; i++)
            {
                list.SetItemCheckState(i, e.NewValue);
            }
            selectingAll = false;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode { Normal, Cancel }

    /// <summary>
    /// A read-only text box that opens a checked list on click. QueryPopUp and BeforePopup come before the popup
    /// shows, Properties.Closed after it closes (Normal for OK, Cancel otherwise).
    /// </summary>
    public class CheckedComboBoxEdit : TextBox, IPopupControl
    {
        private CheckedPopupContainerForm popup;

        public CheckedComboBoxEdit()
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
            Cursor = Cursors.Hand;
        }

        public event CancelEventHandler QueryPopUp;
        public event EventHandler BeforePopup;

        public RepositoryItemCheckedComboBoxEdit Properties { get; } = new RepositoryItemCheckedComboBoxEdit();

        Form IPopupControl.PopupWindow
        {
            get { return popup; }
        }

        public void ShowPopup()
        {
            CancelEventArgs query = new CancelEventArgs();
            if (QueryPopUp != null)
            {
                QueryPopUp(this, query);
            }
            if (query.Cancel)
            {
                return;
            }
            if (popup == null)
            {
                popup = new CheckedPopupContainerForm();
            }
            if (BeforePopup != null)
            {
                BeforePopup(this, EventArgs.Empty);
            }
            popup.Fill(Properties);
            popup.Size = Properties.PopupFormSize.IsEmpty ? new Size(Width, 150) : Properties.PopupFormSize;
            popup.Location = PointToScreen(new Point(0, Height));
            bool ok = popup.ShowDialog(FindForm()) == DialogResult.OK;
            if (ok)
            {
                popup.Commit(Properties);
                Text = Properties.GetCheckedItems().ToString();
            }
            Properties.RaiseClosed(this, ok ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                ShowPopup();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popup != null)
            {
                popup.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A panel of a SplitContainerControl; Appearance.BackColor, when set, is its background.</summary>
    public class SplitGroupPanel : Panel
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public override Color BackColor
        {
            get { return Appearance.BackColor.IsEmpty ? base.BackColor : Appearance.BackColor; }
            set { base.BackColor = value; }
        }
    }

    /// <summary>
    /// Two panels split at SplitterPosition: side by side when Horizontal (position along the width), stacked
    /// otherwise (position along the height). The position reads back exactly as set, sized or not.
    /// </summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private bool horizontal = true;
        private int splitterPosition;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            Controls.Add(Panel1);
            Controls.Add(Panel2);
        }

        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }
        public bool IsSplitterFixed { get; set; }

        public bool Horizontal
        {
            get { return horizontal; }
            set
            {
                horizontal = value;
                PerformLayout();
            }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set
            {
                splitterPosition = value;
                PerformLayout();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = ClientRectangle;
            if (horizontal)
            {
                int first = Math.Max(0, Math.Min(splitterPosition, area.Width));
                Panel1.Bounds = new Rectangle(0, 0, first, area.Height);
                Panel2.Bounds = new Rectangle(first, 0, area.Width - first, area.Height);
            }
            else
            {
                int first = Math.Max(0, Math.Min(splitterPosition, area.Height));
                Panel1.Bounds = new Rectangle(0, 0, area.Width, first);
                Panel2.Bounds = new Rectangle(0, first, area.Width, area.Height - first);
            }
        }
    }
}
