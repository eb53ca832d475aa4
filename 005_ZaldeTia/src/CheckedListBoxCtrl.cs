using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeTia
{
    /// <summary>
    /// A transparent container that stacks its CheckBoxCtrl items one per ROWHEIGHT-pixel row
    /// and reports each item's click as ItemCheckedChanged with the item's index.
    /// </summary>
    [DefaultEvent("ItemCheckedChanged")]
    public class CheckedListBoxCtrl : UserControl
    {
        private const int ROWHEIGHT = 20;

        #region Events

        /// <summary>
        /// Raised when the user toggles an item; check is the item's new state.
        /// </summary>
        public event ItemCheckedChangedEventHandler ItemCheckedChanged;
        public delegate void ItemCheckedChangedEventHandler(object sender, int index, bool check);

        #endregion

        #region Class

        /// <summary>
        /// The items in row order. The owning control places and hooks each item as it is added
        /// and takes them all down on Clear.
        /// </summary>
        public class CheckBoxCollection
        {
            internal delegate void ItemAddedEventHandler(object o, CheckBoxCtrl item);
            internal delegate void ItemsClearedEventHandler(object o, CheckBoxCtrl[] items);

            internal event ItemAddedEventHandler ItemAdded;
            internal event ItemsClearedEventHandler ItemsCleared;

            List<CheckBoxCtrl> _items = new List<CheckBoxCtrl>();

            public void Add(CheckBoxCtrl item)
            {
                if (item == null)
                {
                    throw new ArgumentNullException("item cannot be null");
                }
                this._items.Add(item);
                if (this.ItemAdded != null) this.ItemAdded(this, item);
            }

            public CheckBoxCtrl Get(int index)
            {
                return this._items[index];
            }

            public void Clear()
            {
                CheckBoxCtrl[] removed = this._items.ToArray();
                this._items.Clear();
                if (this.ItemsCleared != null) this.ItemsCleared(this, removed);
            }

            internal int IndexOf(CheckBoxCtrl item)
            {
                return this._items.IndexOf(item);
            }

            internal int Count
            {
                get { return this._items.Count; }
            }
        }

        #endregion

        #region Fields

        private CheckBoxCollection _items = new CheckBoxCollection();

        #endregion

        #region Properties

        public CheckBoxCollection Items
        {
            get { return _items; }
        }

        #endregion

        #region Constructor

        public CheckedListBoxCtrl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            this._items.ItemAdded += new CheckBoxCollection.ItemAddedEventHandler(this.items_ItemAdded);
            this._items.ItemsCleared += new CheckBoxCollection.ItemsClearedEventHandler(this.items_ItemsCleared);
        }

        #endregion

        #region CheckBoxCollection Events

        private void items_ItemAdded(object o, CheckBoxCtrl item)
        {
            // The new item takes the next row; the list's font is the default for its text.
            item.Location = new Point(0, (this._items.Count - 1) * ROWHEIGHT);
            item.CheckedChanged += new CheckBoxCtrl.CheckedChangedEventHandler(this.item_CheckedChanged);
            this.Controls.Add(item);
        }

        private void items_ItemsCleared(object o, CheckBoxCtrl[] items)
        {
            this.SuspendLayout();
            foreach (CheckBoxCtrl item in items)
            {
                item.CheckedChanged -= new CheckBoxCtrl.CheckedChangedEventHandler(this.item_CheckedChanged);
                this.Controls.Remove(item);
                item.Dispose();
            }
            this.ResumeLayout();
        }

        private void item_CheckedChanged(object o)
        {
            CheckBoxCtrl item = (CheckBoxCtrl)o;
            int index = this._items.IndexOf(item);
            if (index > -1 && this.ItemCheckedChanged != null)
            {
                this.ItemCheckedChanged(this, index, item.Checked);
            }
        }

        #endregion

        #region Design Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            // No AutoScaleMode of its own: the size the containing form sets (and scales) is kept.
            this.components = new System.ComponentModel.Container();
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "CheckedListBoxCtrl";
        }

        #endregion
    }
}
