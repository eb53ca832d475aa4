/*
 * ListBoxCtrl is a WinForms control that paints a multi-column list itself: column headers,
 * striped rows, selection, a focus box, checkbox cells and its own vertical and horizontal scroll
 * bars. Data lives in nested types: a RowCollection of Row objects, each holding RowItem cells,
 * and a ColumnCollection of Column definitions. These collections raise internal events that the
 * constructor subscribes to, so adding, removing, clearing or editing marks layout dirty,
 * recomputes regions and repaints. Layout is held in shared fields. calculateRegions sizes the
 * scroll strips and page sizes, calculateNewVScrollPosition and calculateNewHScrollPosition turn
 * _startRow and _hScrollLeftPixel into a thumb position, and calculateStartRow and
 * calculateLeftPixel do the reverse while a thumb is dragged. OnPaint rebuilds the thumb geometry
 * and then draws the rows, the header and the bars, while the mouse and keyboard handlers change
 * selection and scroll state and call Invalidate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZaldeTia
{
    /// <summary>
    /// Derives from Control rather than a list control. The constructor sets UserPaint,
    /// AllPaintingInWmPaint and DoubleBuffer, so every pixel of the list comes from OnPaint below.
    /// </summary>
    public class ListBoxCtrl : Control
    {
        /// <summary>
        /// Signature of the public RowSelectionChanged event; it carries only the sender, so
        /// handlers read Rows.SelectedRows or Rows.SelectedIndexes to learn what changed.
        /// </summary>
        public delegate void RowSelectionChangedEventHandler(object o);

        #region Class

        /// <summary>
        /// Holds rows in display order, plus a separate list of selected Row references and a
        /// focused index. Because the selection stores references rather than positions, sorting or
        /// inserting rows keeps the same rows selected while their indexes move; SelectedIndexes
        /// recomputes the positions on every read.
        /// </summary>
        public class RowCollection
        {
            /// <summary>
            /// These delegates are internal, so only code in this assembly can subscribe. The
            /// ListBoxCtrl constructor hooks every one of the seven events declared below on its
            /// own _rows instance.
            /// </summary>
            internal delegate void RowAddedEventHandler(object o, Row row);
            internal delegate void RowsClearedEventHandler(object o);
            internal delegate void RowRemovedEventHandler(object o, Row row);
            internal delegate void RowItemRemovedEventHandler(object o, RowItem rowItem);
            internal delegate void RowItemAddedEventHandler(object o, RowItem rowItem);
            internal delegate void RowSelectionChangedEventHandler(object o);
            internal delegate void RowTextChangedEventHandler(object o, RowItem rowItem);

            internal event RowRemovedEventHandler RowRemoved;
            /// <summary>
            /// Like the other On* helpers in this class, this invokes the event field directly; the
            /// owning control has attached its handler in its constructor before any row can be
            /// added through Rows.
            /// </summary>
            protected void OnRowRemoved(Row row)
            {
                this.RowRemoved(this, row);
            }

            internal event RowAddedEventHandler RowAdded;
            protected void OnRowAdded(Row row)
            {
                this.RowAdded(this, row);
            }

            internal event RowsClearedEventHandler RowsCleared;
            protected void OnRowsCleared()
            {
                this.RowsCleared(this);
            }

            internal event RowItemRemovedEventHandler RowItemRemoved;
            protected void OnRowItemRemoved(RowItem rowItem)
            {
                this.RowItemRemoved(this, rowItem);
            }

            internal event RowItemAddedEventHandler RowItemAdded;
            protected void OnRowItemAdded(RowItem rowItem)
            {
                this.RowItemAdded(this, rowItem);
            }

            internal event RowSelectionChangedEventHandler RowSelectionChanged;
            protected void OnRowSelectionChanged()
            {
                this.RowSelectionChanged(this);
            }

            internal event RowTextChangedEventHandler RowTextChanged;
            protected void OnRowTextChanged(RowItem rowItem)
            {
                this.RowTextChanged(this, rowItem);
            }

            /// <summary>
            /// _items is the display order that painting, sorting and indexing use; _selectedRows
            /// keeps rows in the order they were selected; _focusedRow is -1 when no row has
            /// keyboard focus.
            /// </summary>
            List<Row> _items = new List<Row>();
            List<Row> _selectedRows = new List<Row>();
            int _focusedRow = -1;

            public int FocusedRow
            {
                get { return this._focusedRow; }
                // Values at or above Count are silently ignored, but negatives are accepted, which
                // is how Remove and Clear reset focus to -1. Example: with 5 rows, setting 5
                // leaves the previous focus in place, while setting -1 clears it.
                set { if (value < this._items.Count) this._focusedRow = value; }
            }

            /// <summary>
            /// Positions follow selection order, not display order. Example: selecting row 4 and
            /// then row 1 yields {4, 1}.
            /// </summary>
            public int[] SelectedIndexes
            {
                get
                {
                    List<int> items = new List<int>();
                    for (int i = 0; i < this._selectedRows.Count; i++)
                    {
                        // Each selected row is looked up by a linear IndexOf, so this costs
                        // selected count times row count per read.
                        items.Add(this._items.IndexOf(this._selectedRows[i]));
                    }
                    return items.ToArray();
                }
            }

            /// <summary>
            /// Returns a new array, so callers can iterate it while the selection changes
            /// underneath.
            /// </summary>
            public Row[] SelectedRows
            {
                get
                {
                    return this._selectedRows.ToArray();
                }
            }

            public Row this[int index]
            {
                get
                {
                    return this._items[index];
                }

                // Assigns straight into the list without the null and duplicate checks, the row
                // event subscriptions, or the RowAdded event that Add performs, so the control
                // gets no layout or repaint request from this setter.
                set
                {
                    this._items[index] = value;
                }
            }

            /// <summary>
            /// Rejects null and any row already present, compared by reference since Row does not
            /// override Equals. It then subscribes to the row's three cell events so cell changes
            /// reach the control through this collection, and only then raises RowAdded. The
            /// control's handler re-sorts by the active sort column, so the new row may not stay at
            /// the end.
            /// </summary>
            public void Add(Row row)
            {
                if (row == null)
                {
                    throw new ArgumentNullException("row cannot be null");
                }
                if (this._items.Contains(row))
                {
                    throw new ArgumentException("That Row is already in the list");
                }
                this._items.Add(row);
                row.RowItemAdded += new Row.RowItemAddedEventHandler(this.row_RowItemAdded);
                row.RowItemRemoved += new Row.RowItemRemovedEventHandler(this.row_RowItemRemoved);
                row.RowTextChanged += new Row.RowTextChangedEventHandler(this.row_RowTextChanged);
                this.OnRowAdded(row);
            }

            /// <summary>
            /// Each element goes through Add and any exception is swallowed, so null or duplicate
            /// entries are skipped while the rest are still added. Every successful Add raises its
            /// own RowAdded, so the control re-sorts and recomputes layout once per row.
            /// </summary>
            public void AddRange(Row[] rows)
            {
                if (rows == null)
                {
                    throw new ArgumentNullException("rows array cannot be null");
                }
                for (int i = 0; i < rows.Length; i++)
                {
                    try
                    {
                        this.Add(rows[i]);
                    }
                    catch
                    {
                    }
                }
            }

            /// <summary>
            /// Same per-element skipping as the array overload. Example: rows.AddRange(rows) adds
            /// nothing, because each row is already contained and Add's exception is swallowed.
            /// </summary>
            public void AddRange(RowCollection rows)
            {
                if (rows == null)
                {
                    throw new ArgumentNullException("rows array cannot be null");
                }

                for (int i = 0; i < rows.Count; i++)
                {
                    try
                    {
                        this.Add(rows[i]);
                    }
                    catch
                    {
                    }
                }
            }

            /// <summary>
            /// Unsubscribes every row first so detached rows no longer route cell events to the
            /// control, then resets focus and empties the list. SelectionClear raises
            /// RowSelectionChanged only if something was selected, and RowsCleared comes last, so
            /// both handlers already see an empty collection.
            /// </summary>
            public void Clear()
            {
                for (int i = 0; i < this._items.Count; i++)
                {
                    this._items[i].RowItemAdded -= new Row.RowItemAddedEventHandler(this.row_RowItemAdded);
                    this._items[i].RowItemRemoved -= new Row.RowItemRemovedEventHandler(this.row_RowItemRemoved);
                    this._items[i].RowTextChanged -= new Row.RowTextChangedEventHandler(this.row_RowTextChanged);
                }
                this._focusedRow = -1;
                this._items.Clear();
                this.SelectionClear();
                this.OnRowsCleared();
            }

            public bool Remove(Row row)
            {
                // Everything below the removal is done only when the row was actually present;
                // removing an unknown row just runs the focus check.
                bool ret = this._items.Remove(row);
                if (ret)
                {
                    // SelectionRemove raises RowSelectionChanged even when the removed row was not
                    // selected, so a repaint follows either way.
                    this.SelectionRemove(row);
                    row.RowItemAdded -= new Row.RowItemAddedEventHandler(this.row_RowItemAdded);
                    row.RowItemRemoved -= new Row.RowItemRemovedEventHandler(this.row_RowItemRemoved);
                    row.RowTextChanged -= new Row.RowTextChangedEventHandler(this.row_RowTextChanged);
                    this.OnRowRemoved(row);
                }

                // The focused index is not shifted when an earlier row goes away; it is only
                // dropped when it now points past the end. Example: 3 rows with focus on 2, remove
                // any row, Count becomes 2, 2 >= 2, so focus becomes -1.
                if (this.FocusedRow >= this._items.Count)
                {
                    this.FocusedRow = -1;
                }
                return ret;
            }

            /// <summary>
            /// Same checks and subscriptions as Add, at a chosen position. List.Insert throws
            /// ArgumentOutOfRangeException for an index outside 0..Count, and that happens before
            /// any subscription or event.
            /// </summary>
            public void Insert(int index, Row row)
            {
                if (row == null)
                {
                    throw new ArgumentNullException("row cannot be null");
                }
                if (this._items.Contains(row))
                {
                    throw new ArgumentException("That Row is already in the list");
                }
                this._items.Insert(index, row);
                row.RowItemAdded += new Row.RowItemAddedEventHandler(this.row_RowItemAdded);
                row.RowItemRemoved += new Row.RowItemRemovedEventHandler(this.row_RowItemRemoved);
                row.RowTextChanged += new Row.RowTextChangedEventHandler(this.row_RowTextChanged);
                this.OnRowAdded(row);
            }

            /// <summary>
            /// Walks the array backwards and inserts each row at the same index, so the block ends
            /// up in array order. Example: inserting [A,B,C] at 1 into [X,Y] gives X C Y, then X B
            /// C Y, then X A B C Y. A sort column set on the control re-sorts after every insert,
            /// so the final order can differ.
            /// </summary>
            public void InsertRange(int index, Row[] rows)
            {
                if (rows == null)
                {
                    throw new ArgumentNullException();
                }
                for (int i = rows.Length - 1; i > -1; i--)
                {
                    if (rows[i] != null && !this._items.Contains(rows[i]))
                    {
                        try
                        {
                            this.Insert(index, rows[i]);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Same backwards insertion as the array overload; a null element is not pre-checked
            /// here, but Insert's ArgumentNullException is swallowed by the catch.
            /// </summary>
            public void InsertRange(int index, RowCollection rows)
            {
                if (rows == null)
                {
                    throw new ArgumentNullException();
                }
                for (int i = rows.Count - 1; i > -1; i--)
                {
                    if (!this._items.Contains(rows[i]))
                    {
                        try
                        {
                            this.Insert(index, rows[i]);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Reference comparison over the list; unlike IndexOf, a null argument throws instead
            /// of returning false.
            /// </summary>
            public bool Contains(Row row)
            {
                if (row == null)
                {
                    throw new ArgumentNullException();
                }
                for (int i = 0; i < this._items.Count; i++)
                {
                    if (this._items[i] == row)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// The IndexOf overloads forward to List&lt;Row&gt;.IndexOf and return -1 when the row
            /// is absent; the ranged forms throw for an invalid start or count.
            /// </summary>
            public int IndexOf(Row row)
            {
                return this._items.IndexOf(row);
            }

            public int IndexOf(Row row, int index)
            {
                return this._items.IndexOf(row, index);
            }

            public int IndexOf(Row row, int index, int count)
            {
                return this._items.IndexOf(row, index, count);
            }

            public int Count
            {
                get
                {
                    return this._items.Count;
                }
            }

            public Row[] ToArray()
            {
                return this._items.ToArray();
            }

            /// <summary>
            /// Raises the event only when there was something to clear, so repeated clears from key
            /// handling do not cause extra notifications or repaints.
            /// </summary>
            public void SelectionClear()
            {
                if (this._selectedRows.Count > 0)
                {
                    this._selectedRows.Clear();
                    this.OnRowSelectionChanged();
                }
            }

            /// <summary>
            /// Rebuilds the selection in display order and raises RowSelectionChanged even when the
            /// list is empty.
            /// </summary>
            public void SelectAll()
            {
                this._selectedRows.Clear();

                for (int i = 0; i < this._items.Count; i++)
                {
                    this._selectedRows.Add(this._items[i]);
                }
                this.OnRowSelectionChanged();
            }

            public void SelectionAdd(int index)
            {
                // Index must address an existing row; the non-short-circuit | evaluates both
                // comparisons, which is harmless here. A row already selected returns before the
                // event, so re-adding causes no notification.
                if (index < 0 | index >= this._items.Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                if (this._selectedRows.Contains(this._items[index]))
                {
                    return;
                }
                this._selectedRows.Add(this._items[index]);
                this.OnRowSelectionChanged();
            }

            public void SelectionAdd(Row row)
            {
                // A row not in this collection, including null, is reported as
                // ArgumentOutOfRangeException rather than ArgumentException.
                if (!this._items.Contains(row))
                {
                    throw new ArgumentOutOfRangeException();
                }
                if (this._selectedRows.Contains(row))
                {
                    return;
                }
                this._selectedRows.Add(row);
                this.OnRowSelectionChanged();
            }

            /// <summary>
            /// List.Remove is a no-op for an unselected row, but the event is still raised.
            /// </summary>
            public void SelectionRemove(Row row)
            {
                this._selectedRows.Remove(row);
                this.OnRowSelectionChanged();
            }

            public bool SelectionContains(int index)
            {
                // The checks let callers such as OnPaint, whose loop runs one row past the visible
                // page and beyond Count, probe any index and get false instead of an exception. &
                // binds tighter than &&, so _items[index] is read only when both bounds hold.
                return this._items.Count > 0 && index > -1 & index < this._items.Count && this._selectedRows.Contains(this._items[index]);
            }

            public bool SelectionContains(Row row)
            {
                return this._selectedRows.Contains(row);
            }

            /// <summary>
            /// Sorts ascending with RowItem.CompareTo on the chosen column and then reverses for
            /// descending. The empty check matters because quickSort reads the element at (0 + -1)
            /// / 2.
            /// </summary>
            public void Sort(int colIndex, bool descending)
            {
                if (this._items.Count > 0)
                {
                    quickSort(0, this._items.Count - 1, colIndex);

                    if (descending)
                    {
                        this._items.Reverse();
                    }
                }
            }

            private void quickSort(int left, int right, int colIndex)
            {
                // l_hold and r_hold are the partition cursors moving inward from both ends of the
                // range.
                int l_hold = left;
                int r_hold = right;
                Row temp = null;

                // (left + right) / 2 is integer division before the cast to double, so the pivot
                // is the lower middle element. Example: left 0, right 5 gives index 2.
                double pivotdouble = (left + right) / 2;
                // The pivot Row is kept by reference, so later swaps can move it without changing
                // the value compared against. A row with fewer cells than colIndex + 1 throws from
                // the Row indexer.
                Row pivot = this._items[Convert.ToInt32(pivotdouble)];

                while (l_hold <= r_hold)
                {
                    // The left cursor skips cells that sort before the pivot's cell; the pivot's
                    // own cell stops it, because CompareTo of equal text is 0.
                    while ((this._items[l_hold][colIndex].CompareTo(pivot[colIndex])) < 0 && l_hold < this._items.Count)
                    {
                        l_hold++;
                    }
                    // The right cursor skips cells that sort after the pivot's cell.
                    while ((this._items[r_hold][colIndex].CompareTo(pivot[colIndex]) > 0) && r_hold > 0)
                    {
                        r_hold--;
                    }
                    // Swap the out-of-place pair and step both cursors past it; the outer loop
                    // ends once the cursors cross. Equal keys can be exchanged, so the sort is not
                    // stable.
                    if (l_hold <= r_hold)
                    {
                        temp = this._items[l_hold];
                        this._items[l_hold++] = this._items[r_hold];
                        this._items[r_hold--] = temp;
                    }
                }

                // Recurse on the two partitions left of r_hold and right of l_hold; each recursion
                // needs at least two elements.
                if (left < r_hold)
                    quickSort(left, r_hold, colIndex);
                if (l_hold < right)
                    quickSort(l_hold, right, colIndex);
            }

            /// <summary>
            /// These three handlers re-raise Row events as collection events, so the control needs
            /// one subscription on the collection instead of one per row.
            /// </summary>
            private void row_RowItemRemoved(object o, RowItem rowitem)
            {
                this.OnRowItemRemoved(rowitem);
            }

            private void row_RowItemAdded(object o, RowItem rowitem)
            {
                this.OnRowItemAdded(rowitem);
            }

            private void row_RowTextChanged(object o, RowItem rowItem)
            {
                this.OnRowTextChanged(rowItem);
            }
        }

        /// <summary>
        /// An ordered list of RowItem cells indexed by column position. OnPaint and
        /// adjustColumnWidth read row[j] for each column j, so a row in the control must hold at
        /// least as many cells as there are columns. Mapping is a free tag the shown control code
        /// never reads.
        /// </summary>
        public class Row
        {
            internal delegate void RowItemAddedEventHandler(object o, RowItem rowitem);
            internal delegate void RowItemRemovedEventHandler(object o, RowItem rowitem);
            internal delegate void RowTextChangedEventHandler(object o, RowItem rowItem);

            private object _mapping;
            public object Mapping
            {
                get
                {
                    return this._mapping;
                }
                set
                {
                    this._mapping = value;
                }
            }
            List<RowItem> _items = new List<RowItem>();

            internal event RowItemRemovedEventHandler RowItemRemoved;
            /// <summary>
            /// The raise helpers in Row check for subscribers, because a Row that is not in a
            /// RowCollection has none attached.
            /// </summary>
            protected void OnRowItemRemoved(RowItem rowitem)
            {
                if (this.RowItemRemoved != null)
                {
                    this.RowItemRemoved(this, rowitem);
                }
            }

            internal event RowItemAddedEventHandler RowItemAdded;
            protected void OnRowItemAdded(RowItem rowitem)
            {
                if (this.RowItemAdded != null)
                {
                    this.RowItemAdded(this, rowitem);
                }
            }
            internal event RowTextChangedEventHandler RowTextChanged;
            protected void OnRowTextChanged(RowItem rowItem)
            {
                if (this.RowTextChanged != null)
                {
                    this.RowTextChanged(this, rowItem);
                }
            }


            /// <summary>
            /// The setter swaps the cell in place without subscribing to its TextChanged or raising
            /// RowItemAdded.
            /// </summary>
            public RowItem this[int index]
            {
                get
                {
                    return this._items[index];
                }

                set
                {
                    this._items[index] = value;
                }
            }

            /// <summary>
            /// RowItem.OnTextChanged passes the cell itself as the sender, which makes this cast
            /// valid.
            /// </summary>
            private void rowitem_TextChanged(object o)
            {
                this.OnRowTextChanged((RowItem)o);
            }

            /// <summary>
            /// Null and duplicate cells are rejected, the latter by reference. The cell's
            /// TextChanged is hooked so text edits bubble up through the row and collection to the
            /// control, which then re-measures a single column.
            /// </summary>
            public void Add(RowItem rowitem)
            {
                if (rowitem == null)
                {
                    throw new ArgumentNullException("rowitem cannot be null");
                }
                if (this._items.Contains(rowitem))
                {
                    throw new ArgumentException("That RowItem is already in the row");
                }
                this._items.Add(rowitem);
                rowitem.TextChanged += new RowItem.TextChangedEventHandler(rowitem_TextChanged);
                this.OnRowItemAdded(rowitem);
            }

            /// <summary>
            /// Detaches every cell's TextChanged and empties the row, but raises no RowItemRemoved,
            /// so the control's column-width flag is not set by this call.
            /// </summary>
            public void Clear()
            {
                foreach (RowItem ri in this._items)
                {
                    ri.TextChanged -= new RowItem.TextChangedEventHandler(rowitem_TextChanged);
                }
                this._items.Clear();
            }

            public bool Remove(RowItem rowitem)
            {
                // RowItemRemoved is raised and the handler detached whether or not the cell was
                // found; ret tells the caller if anything was removed. Removing a handler that was
                // never added does nothing.
                bool ret = this._items.Remove(rowitem);
                this.OnRowItemRemoved(rowitem);
                rowitem.TextChanged -= new RowItem.TextChangedEventHandler(rowitem_TextChanged);
                return ret;
            }

            public void RemoveAt(int index)
            {
                // An out-of-range index throws from the list before any event is raised.
                RowItem item = this._items[index];
                this.Remove(item);
            }

            /// <summary>
            /// Hooks TextChanged like Add but raises no RowItemAdded, so the control is not told to
            /// re-measure.
            /// </summary>
            public void Insert(int index, RowItem rowitem)
            {
                if (rowitem == null)
                {
                    throw new ArgumentNullException("rowitem cannot be null");
                }
                if (this._items.Contains(rowitem))
                {
                    throw new ArgumentException("That RowItem is already in the row");
                }
                this._items.Insert(index, rowitem);
                rowitem.TextChanged += new RowItem.TextChangedEventHandler(rowitem_TextChanged);
            }

            /// <summary>
            /// Reference comparison; a null argument throws.
            /// </summary>
            public bool Contains(RowItem rowitem)
            {
                if (rowitem == null)
                {
                    throw new ArgumentNullException();
                }
                for (int i = 0; i < this._items.Count; i++)
                {
                    if (this._items[i] == rowitem)
                    {
                        return true;
                    }
                }
                return false;
            }

            public int IndexOf(RowItem rowitem)
            {
                return this._items.IndexOf(rowitem);
            }

            public int IndexOf(RowItem rowitem, int index)
            {
                return this._items.IndexOf(rowitem, index);
            }

            public int IndexOf(RowItem rowitem, int index, int count)
            {
                return this._items.IndexOf(rowitem, index, count);
            }

            public int Count
            {
                get
                {
                    return this._items.Count;
                }
            }

            public RowItem[] ToArray()
            {
                return this._items.ToArray();
            }
        }
        
        /// <summary>
        /// Column definitions in display order, addressable by position or Name. Only Add, Insert,
        /// Remove and Clear raise events; changing a Column's own properties raises nothing, so
        /// code that edits Width must trigger layout itself, as OnMouseMove does during a resize.
        /// </summary>
        public class ColumnCollection
        {
            internal delegate void ColumnAddedEventHandler(object o, Column col);
            internal delegate void ColumnRemovedEventHandler(object o, Column col);
            internal delegate void ColumnsClearedEventHandler(object o);

            internal event ColumnRemovedEventHandler ColumnRemoved;
            /// <summary>
            /// Raised without a null check; the control subscribes to all three column events in
            /// its constructor.
            /// </summary>
            protected void OnColumnRemoved(Column col)
            {
                this.ColumnRemoved(this, col);
            }

            internal event ColumnAddedEventHandler ColumnAdded;
            protected void OnColumnAdded(Column col)
            {
                this.ColumnAdded(this, col);
            }

            internal event ColumnsClearedEventHandler ColumnsCleared;
            protected void OnColumnsCleared()
            {
                this.ColumnsCleared(this);
            }

            List<Column> _items = new List<Column>();

            public Column this[int index]
            {
                get
                {
                    return this._items[index];
                }

                set
                {
                    this._items[index] = value;
                }
            }

            /// <summary>
            /// Lookup by Name uses ordinal string equality and the first match wins, since names
            /// are not required to be unique. The getter returns null when nothing matches.
            /// </summary>
            public Column this[string name]
            {
                get
                {
                    foreach (Column col in this._items)
                    {
                        if (col.Name == name)
                            return col;
                    }
                    return null;
                }
                // Replaces the first column with that name, raising no event. A missing name
                // throws IndexOutOfRangeException instead of adding the column.
                set
                {
                    for (int i = 0; i < this._items.Count; i++)
                    {
                        if (this._items[i].Name == name)
                        {
                            this._items[i] = value;
                            return;
                        }
                    }
                    throw new IndexOutOfRangeException("the specified name was not found in the list");
                }
            }

            /// <summary>
            /// Null or an already present column is rejected; ColumnAdded then resets the sort
            /// column and recomputes layout in the control.
            /// </summary>
            public void Add(Column col)
            {
                if (col == null)
                {
                    throw new ArgumentNullException("col cannot be null");
                }
                if (this._items.Contains(col))
                {
                    throw new ArgumentException("That column is already in the list");
                }
                this._items.Add(col);
                this.OnColumnAdded(col);
            }

            /// <summary>
            /// Per-element errors are swallowed, so nulls and duplicates are skipped and the
            /// remaining columns are added, each raising its own ColumnAdded.
            /// </summary>
            public void AddRange(Column[] cols)
            {
                if (cols == null)
                {
                    throw new ArgumentNullException("cols array cannot be null");
                }
                for (int i = 0; i < cols.Length; i++)
                {
                    try
                    {
                        this.Add(cols[i]);
                    }
                    catch
                    {
                    }
                }
            }

            /// <summary>
            /// Same skipping behaviour for another collection; passing this collection itself adds
            /// nothing.
            /// </summary>
            public void AddRange(ColumnCollection colCollection)
            {
                if (colCollection == null)
                {
                    throw new ArgumentNullException("colCollection array cannot be null");
                }

                for (int i = 0; i < colCollection.Count; i++)
                {
                    try
                    {
                        this.Add(colCollection[i]);
                    }
                    catch
                    {
                    }
                }
            }

            /// <summary>
            /// ColumnsCleared is raised even when the list was already empty.
            /// </summary>
            public void Clear()
            {
                this._items.Clear();
                this.OnColumnsCleared();
            }

            /// <summary>
            /// The event fires only when the column was really in the list.
            /// </summary>
            public bool Remove(Column col)
            {
                bool ret = this._items.Remove(col);
                if (ret)
                    this.OnColumnRemoved(col);
                return ret;
            }

            /// <summary>
            /// A name with no match makes this[name] return null, and List.Remove(null) returns
            /// false, so the result is false with no event.
            /// </summary>
            public bool Remove(string name)
            {
                Column col = this[name];
                return this.Remove(col);
            }

            /// <summary>
            /// List.Insert throws for an index outside 0..Count before the event can fire.
            /// </summary>
            public void Insert(int index, Column col)
            {
                if (col == null)
                {
                    throw new ArgumentNullException("col cannot be null");
                }
                if (this._items.Contains(col))
                {
                    throw new ArgumentException("That column is already in the list");
                }
                this._items.Insert(index, col);
                this.OnColumnAdded(col);
            }

            /// <summary>
            /// Backwards insertion at a fixed index keeps the array's order, as in
            /// RowCollection.InsertRange; nulls and duplicates are skipped.
            /// </summary>
            public void InsertRange(int index, Column[] cols)
            {
                if (cols == null)
                {
                    throw new ArgumentNullException();
                }
                for (int i = cols.Length - 1; i > -1; i--)
                {
                    if (cols[i] != null && !this._items.Contains(cols[i]))
                    {
                        try
                        {
                            this.Insert(index, cols[i]);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Same backwards insertion from another collection; present columns are skipped and
            /// other errors swallowed.
            /// </summary>
            public void InsertRange(int index, ColumnCollection cols)
            {
                if (cols == null)
                {
                    throw new ArgumentNullException();
                }
                for (int i = cols.Count - 1; i > -1; i--)
                {
                    if (!this._items.Contains(cols[i]))
                    {
                        try
                        {
                            this.Insert(index, cols[i]);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Reference comparison; a null argument throws.
            /// </summary>
            public bool Contains(Column col)
            {
                if (col == null)
                {
                    throw new ArgumentNullException();
                }
                for (int i = 0; i < this._items.Count; i++)
                {
                    if (this._items[i] == col)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// The Column overloads forward to List&lt;Column&gt;.IndexOf; the name overloads below
            /// scan by Name instead.
            /// </summary>
            public int IndexOf(Column col)
            {
                return this._items.IndexOf(col);
            }

            public int IndexOf(Column col, int index)
            {
                return this._items.IndexOf(col, index);
            }

            public int IndexOf(Column col, int index, int count)
            {
                return this._items.IndexOf(col, index, count);
            }

            /// <summary>
            /// Returns the first position whose Name matches, or -1.
            /// </summary>
            public int IndexOf(string name)
            {
                for (int i = 0; i < this._items.Count; i++)
                {
                    if (this._items[i].Name == name)
                    {
                        return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// A start index at or past Count returns -1 instead of throwing.
            /// </summary>
            public int IndexOf(string name, int index)
            {
                for (int i = index; i < this._items.Count; i++)
                {
                    if (this._items[i].Name == name)
                    {
                        return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// Checks at most count positions from index and stops early at the end of the list.
            /// Example: IndexOf("b", 1, 2) examines positions 1 and 2 only.
            /// </summary>
            public int IndexOf(string name, int index, int count)
            {
                for (int i = index; i < index + count && i < this._items.Count; i++)
                {
                    if (this._items[i].Name == name)
                    {
                        return i;
                    }
                }
                return -1;
            }

            public int Count
            {
                get
                {
                    return this._items.Count;
                }
            }

            public Column[] ToArray()
            {
                return this._items.ToArray();
            }

            /// <summary>
            /// Sets the flag on every column; it raises no event and requests no repaint.
            /// </summary>
            public void HideAll(bool hidden)
            {
                for (int i = 0; i < this._items.Count; i++)
                {
                    this._items[i].Hidden = hidden;
                }
            }

            /// <summary>
            /// Sets the flag on every column without raising events.
            /// </summary>
            public void SortableAll(bool sortable)
            {
                for (int i = 0; i < this._items.Count; i++)
                {
                    this._items[i].Sortable = sortable;
                }
            }
        }

        /// <summary>
        /// A column definition with name, caption, width and cell type. Defaults are Name "", Text
        /// "column", Width 150 and Sortable true.
        /// </summary>
        public class Column
        {
            /// <summary>
            /// Label cells paint text only; CheckBox cells paint a 12 px box before the text and
            /// react to hover, press and Checked in OnPaint.
            /// </summary>
            public enum ColumnType
            {
                Label,
                CheckBox
            }

            string _name = "";
            string _text = "column";
            int _width = 150;
            bool _sortable = true;
            bool _hidden;
            ColumnType _type;
            HorizontalAlignment _alignment;

            public string Name
            {
                get
                {
                    return this._name;
                }
                set
                {
                    // Name may be empty but not null, because the name lookups in ColumnCollection
                    // compare against it.
                    if (value == null)
                    {
                        throw new ArgumentNullException("Null names are not permissible on columns");
                    }
                    this._name = value;
                }
            }

            public string Text
            {
                get
                {
                    return this._text;
                }
                set
                {
                    // Null captions are stored as "" so trimToFit in the header paint always gets
                    // a string.
                    this._text = (value == null) ? "" : value;
                }
            }

            public int Width
            {
                get
                {
                    return this._width;
                }
                set
                {
                    // Widths under 15 are raised to 15. This is what stops a header resize in
                    // OnMouseMove from collapsing or inverting a column. Example: dragging to a
                    // computed width of -40 stores 15.
                    if (value < 15)
                    {
                        this._width = 15;
                    }
                    else
                    {
                        this._width = value;
                    }
                }

            }

            public bool Sortable
            {
                get { return this._sortable; }
                set { this._sortable = value; }
            }

            public bool Hidden
            {
                get { return this._hidden; }
                set { this._hidden = value; }
            }

            public ColumnType Type
            {
                get { return this._type; }
                set { this._type = value; }
            }

            public HorizontalAlignment Alignment
            {
                get { return this._alignment; }
                set { this._alignment = value; }
            }


            /// <summary>
            /// Hidden so every column is created through a constructor that supplies a name.
            /// </summary>
            private Column() { }

            /// <summary>
            /// Values go through the property setters, so the same validation applies. Example:
            /// Column("a", null, 5) gets Text "" and Width 15, and a null name throws
            /// ArgumentNullException.
            /// </summary>
            public Column(string name, string text, int width, ColumnType type)
                : this()
            {
                this.Name = name;
                this.Text = text;
                this.Width = width;
                this.Type = type;
            }

            /// <summary>
            /// The shorter constructors chain here with Label type, width 150 and text "column" as
            /// defaults.
            /// </summary>
            public Column(string name, string text, int width) : this(name, text, width, ColumnType.Label) { }

            public Column(string name, string text) : this(name, text, 150, ColumnType.Label) { }

            public Column(string name, int width) : this(name, "column", width, ColumnType.Label) { }

            public Column(string name) : this(name, "column", 150, ColumnType.Label) { }
        }

        /// <summary>
        /// A RowItem is a single cell within a row.
        /// </summary>
        public class RowItem : IComparable<RowItem>
        {
            /// <summary>
            /// Cell text and check state; TextChanged lets the owning Row forward edits to the
            /// control, which re-measures a single column.
            /// </summary>
            internal delegate void TextChangedEventHandler(object o);
            string _text = "";
            bool _checked;
            internal event TextChangedEventHandler TextChanged;
            protected void OnTextChanged()
            {
                if (this.TextChanged != null)
                {
                    this.TextChanged(this);
                }
            }
            /// <summary>
            /// Every assignment raises TextChanged, even when the value does not change, and null
            /// is stored as is, unlike the constructor.
            /// </summary>
            public string Text
            {
                get
                {
                    return this._text;
                }
                set
                {
                    this._text = value;
                    this.OnTextChanged();
                }
            }

            /// <summary>
            /// No event is raised; OnMouseUp toggles this and then repaints the control itself.
            /// </summary>
            public bool Checked
            {
                get { return this._checked; }
                set { this._checked = value; }
            }

            public RowItem() : base()
            {
            }

            /// <summary>
            /// The field is written directly, so no TextChanged fires during construction; a null
            /// argument becomes "".
            /// </summary>
            public RowItem(string text)
                : this()
            {
                if (text == null)
                {
                    text = "";
                }
                this._text = text;
            }


            /// <summary>
            /// Orders cells for column sorting. When both texts are empty, unchecked sorts before
            /// checked. Otherwise two integers compare numerically, two dates chronologically, and
            /// anything else falls back to culture-aware string comparison. Example: "10" vs "9"
            /// compares as 10 &gt; 9, whereas as strings "10" sorts before "9".
            /// </summary>
            public int CompareTo(RowItem other)
            {
                int output = -1;
                if (string.IsNullOrEmpty(this._text) && string.IsNullOrEmpty(other._text))
                {
                    // bool.CompareTo puts false before true; when both flags are equal, control
                    // falls to the string comparison at the end, which returns 0 for two empty
                    // strings.
                    output = this._checked.CompareTo(other._checked);
                    if (output != 0)
                    {
                        return output;
                    }
                }
                else
                {
                    bool result = false;
                    int n1 = 0;
                    int n2 = 0;
                    // Both sides must parse for the numeric path. Int32.TryParse uses
                    // current-culture integer rules, so "1,000" or "2.5" fail here and are tried
                    // as dates, then as text.
                    result = Int32.TryParse(this._text, out n1);
                    if (result)
                    {
                        result = Int32.TryParse(other._text, out n2);
                    }
                    if (result)
                    {
                        return n1.CompareTo(n2);
                    }

                    bool dates = false;
                    DateTime d1;
                    DateTime d2 = DateTime.Now;
                    // DateTime.TryParse also uses the current culture, so which texts count as
                    // dates depends on the machine's regional settings.
                    dates = DateTime.TryParse(this._text, out d1);
                    if (dates)
                    {
                        dates = DateTime.TryParse(other._text, out d2);
                    }
                    if (dates)
                    {
                        return d1.CompareTo(d2);
                    }
                }
                // Reached for mixed content such as "5" vs "x", or when only one side is empty.
                return this._text.CompareTo(other._text);
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// Identifies the part of the control under the mouse (_hoveringOver) or pressed
        /// (_mouseDownOver). OnPaint only compares these against None and the four arrow-button
        /// values when choosing arrow colours.
        /// </summary>
        private enum Piece
        {
            ScrollButtonUp,
            ScrollButtonDown,
            ScrollPageUp,
            ScrollPageDown,
            ScrollBarVertical,
            ScrollButtonLeft,
            ScrollButtonRight,
            ScrollPageLeft,
            ScrollPageRight,
            ScrollBarHorizontal,
            Other,
            None
        }

        /// <summary>
        /// When set, the bar is drawn even if content fits, using the disabled palette, and it
        /// reserves space in calculateRegions.
        /// </summary>
        bool _alwaysShowVerticalScrollBar;
        bool _alwaysShowHorizontalScrollBar;
        /// <summary>
        /// Created once and never replaced, so the event subscriptions made in the constructor stay
        /// valid for the control's lifetime.
        /// </summary>
        RowCollection _rows = new RowCollection();
        ColumnCollection _cols = new ColumnCollection();
        bool _headersVisible = true;
        bool _multiSelect = true;
        int _scrollBarCornerRadius = 5;
        int _scrollBarWidth = 16;
        /// <summary>
        /// Index of the column whose right divider is being dragged, or -1 when no resize is in
        /// progress.
        /// </summary>
        int _colBeingResized = -1;
        /// <summary>
        /// Index of the first row drawn at the top of the list area; the scroll code keeps it
        /// between 0 and Count minus page size.
        /// </summary>
        int _startRow = 0;
        bool _resizing = false;
        /// <summary>
        /// Column the rows are currently sorted by, or -1. Any column add, remove or clear resets
        /// it, because column positions may shift.
        /// </summary>
        int _sortedByColumn = -1;
        bool _sortDescending = false;
        /// <summary>
        /// Mouse position when a thumb drag began. Drag moves are measured from here and applied to
        /// the thumb position saved at press time, not accumulated per move.
        /// </summary>
        Point _scrollingMouseDown = new Point(0, 0);
        /// <summary>
        /// Each thumb is tracked by its far edge: Y is the bottom of the vertical thumb, X is the
        /// right of the horizontal one. Min is that edge when scrolled to the start, Max when
        /// scrolled to the end, and Position is the current edge. Both axes share these Point
        /// fields.
        /// </summary>
        Point _scrollBarBottomMin = new Point(0, 0);
        Point _scrollBarBottomMax = new Point(0, 0);
        Point _scrollBarBottomPosition = new Point(0, 0);
        /// <summary>
        /// The thumb edge saved when a drag started, so each mouse move sets the position to saved
        /// edge plus total offset.
        /// </summary>
        Point _scrollBarBottomPositionLast = new Point(0, 0);
        /// <summary>
        /// Placeholder paths at negative coordinates, outside the client area, so the IsVisible hit
        /// tests in the mouse handlers miss until OnPaint builds real thumbs.
        /// </summary>
        GraphicsPath _vScrollbar = Tools.RoundRectangle(Rectangle.FromLTRB(-100, -100, -50, -50), 0, Corners.None);
        GraphicsPath _hScrollbar = Tools.RoundRectangle(Rectangle.FromLTRB(-100, -100, -50, -50), 0, Corners.None);
        /// <summary>
        /// Arrow-button shapes stay empty until calculateRegions builds triangles for a visible
        /// bar.
        /// </summary>
        GraphicsPath _scrollUpButton = new GraphicsPath();
        GraphicsPath _scrollDownButton = new GraphicsPath();
        GraphicsPath _scrollLeftButton = new GraphicsPath();
        GraphicsPath _scrollRightButton = new GraphicsPath();
        

        /// <summary>
        /// Fill colours for an arrow button that is hovered, and hovered while pressed.
        /// </summary>
        Color _buttonMouseDown = Tools.FromHex("#FFEAAC");
        Color _buttonMouseOver = Tools.FromHex("#F88F2C");

        /// <summary>
        /// The base colour is the selected-row fill and the seed for the derived colours in
        /// calculateColors.
        /// </summary>
        Color _baseColor = Color.FromArgb(161, 199, 223);
        Color _borderColor = Color.FromArgb(50, Color.SteelBlue);
        /// <summary>
        /// Initial scroll palette derived through HSLColor from a fixed seed. calculateColors
        /// replaces the border and these enabled colours when Color is set, but leaves every
        /// *Disabled field untouched.
        /// </summary>
        Color _scrollColorButtons1 = HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, -100, 50);
        Color _scrollColorBar1 = HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, -100, 20);
        Color _scrollColorBar2 = HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, -100, -30);
        Color _scrollColorArea1 = HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, -100, 60);
        Color _scrollColorArea2 = HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, -100, 55);
        Color _scrollColorBarBorderDisabled = Color.FromArgb(50, HSLColor.ColorFromHSLModification(Color.SteelBlue, 0, -240, 50));
        Color _scrollColorButtonsBorderDisabled = HSLColor.ColorFromHSLModification(Color.SteelBlue, 0, -240, 50);
        Color _scrollColorButtons1Disabled = HSLColor.ColorFromHSLModification(HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, 0, 20), 0, -240, 50);
        Color _scrollColorButtons2Disabled = HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, -240, 50);
        Color _scrollColorBar1Disabled = HSLColor.ColorFromHSLModification(HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, 0, 20), 0, -240, 50);
        Color _scrollColorBar2Disabled = HSLColor.ColorFromHSLModification(HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, 0, -30), 0, -240, 50);
        Color _scrollColorArea1Disabled = HSLColor.ColorFromHSLModification(HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, 0, 60), 0, -240, 50);
        Color _scrollColorArea2Disabled = HSLColor.ColorFromHSLModification(HSLColor.ColorFromHSLModification(Color.LightSkyBlue, 0, 0, 55), 0, -240, 50);

        /// <summary>
        /// Both start as None; OnMouseMove updates hover, OnMouseDown sets the pressed piece, and
        /// OnMouseUp and MouseLeave reset them.
        /// </summary>
        Piece _hoveringOver = Piece.None;
        Piece _mouseDownOver = Piece.None;
        /// <summary>
        /// Pixel heights used by painting and layout. The row-click hit test in OnMouseDown and the
        /// header tests in the mouse handlers use literal 20 and 23 for the same geometry, so a
        /// change here must be matched there.
        /// </summary>
        int _rowHeight = 20;
        int _headerHeight = 20;

        /// <summary>
        /// Public notification raised whenever the row collection's selection changes, including
        /// clears triggered by keys or by setting MultiSelect.
        /// </summary>
        public event RowSelectionChangedEventHandler RowSelectionChanged;
        protected void OnRowSelectionChanged()
        {
            if (this.RowSelectionChanged != null)
            {
                this.RowSelectionChanged(this);
            }
        }

        /// <summary>
        /// The setter recomputes the derived colours before invalidating, so the next paint uses
        /// the new palette.
        /// </summary>
        public Color Color
        {
            get
            {
                return this._baseColor;
            }
            set
            {
                this._baseColor = value;
                this.calculateColors();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Guards the layout fields shared by the region calculations and OnPaint. Monitor locks
        /// are re-entrant, so calculateNewVScrollPosition can call calculateVScrollBarRegion while
        /// it already holds the lock.
        /// </summary>
        private readonly object _sync = new object();

        private void calculateColors()
        {
            // The border is a darkened, less saturated base colour with alpha 70; the scroll
            // colours are lighter or darker variants of the same hue.
            this._borderColor = Color.FromArgb(70, HSLColor.ColorFromHSLModification(this._baseColor, 0, -30, -50));
            this._scrollColorButtons1 = HSLColor.ColorFromHSLModification(this._baseColor, 0, 0, 50);
            this._scrollColorBar1 = HSLColor.ColorFromHSLModification(this._baseColor, 0, 0, 20);
            this._scrollColorBar2 = HSLColor.ColorFromHSLModification(this._baseColor, 0, 0, -30);
            this._scrollColorArea1 = HSLColor.ColorFromHSLModification(this._baseColor, 0, 0, 60);
            this._scrollColorArea2 = HSLColor.ColorFromHSLModification(this._baseColor, 0, 0, 55);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live collection; changes made through it reach the control through the
        /// subscribed events.
        /// </summary>
        public RowCollection Rows
        {
            get
            {
                return this._rows;
            }
        }

        public ColumnCollection Columns
        {
            get
            {
                return this._cols;
            }
        }

        public bool HeadersVisible
        {
            get
            {
                return this._headersVisible;
            }
            set
            {
                // Order matters: calculateRegions must run first because the scroll position
                // methods read the strip rectangles and page sizes it sets.
                this._headersVisible = value;

                this.calculateRegions();

                this.calculateNewVScrollPosition();
                this.calculateHScrollBarRegion();
                
                this.Invalidate();
            }
        }

        public bool AlwaysShowVerticalScrolLBar
        {
            get
            {
                return this._alwaysShowVerticalScrollBar;
            }
            set
            {
                // A forced bar reserves space, so regions and the thumb position are recomputed
                // before the repaint.
                this._alwaysShowVerticalScrollBar = value;
                this.calculateRegions();
                this.calculateNewVScrollPosition();
                this.Invalidate();
            }
        }

        public bool AlwaysShowHorizontalScrolLBar
        {
            get
            {
                return this._alwaysShowHorizontalScrollBar;
            }
            set
            {
                // Same recompute as the vertical flag, but for the horizontal thumb.
                this._alwaysShowHorizontalScrollBar = value;
                this.calculateRegions();
                this.calculateNewHScrollPosition();
                this.Invalidate();
            }
        }

        public bool MultiSelect
        {
            get
            {
                return this._multiSelect;
            }
            set
            {
                // Clearing the selection means a multi-row selection cannot survive a switch to
                // single select; it raises RowSelectionChanged if anything was selected.
                this._multiSelect = value;
                this._rows.SelectionClear();
                this.Invalidate();
            }
        }

        public int ScrollBarWidth
        {
            get
            {
                return this._scrollBarWidth;
            }
            set
            {
                // Negative widths are ignored. Only a repaint is requested, so the strip
                // rectangles keep the old width until calculateRegions next runs, for example on
                // resize, a row change or mouse up.
                if (value >= 0)
                {
                    this._scrollBarWidth = value;
                    this.Invalidate();
                }
            }

        }

        public int ScrollBarCornerRadius
        {
            get
            {
                return this._scrollBarCornerRadius;
            }
            set
            {
                // Negative radii are ignored; the thumb paths pick up the new radius on the next
                // paint, which rebuilds them.
                if (value >= 0)
                {
                    this._scrollBarCornerRadius = value;
                    this.Invalidate();
                }
            }

        }


        #endregion;

        /// <summary>
        /// The Enabled flags mean content overflows and the bar is interactive; the Scrolling flags
        /// mean a thumb drag is in progress between mouse down and mouse up.
        /// </summary>
        bool _vScrollEnabled;
        bool _hScrollEnabled;
        bool _vScrolling = false;
        bool _hScrolling = false;

        /// <summary>
        /// For each axis, *AreaWButtonsRec is the whole strip including arrow buttons, *AreaRec is
        /// the track between the buttons, and *BarRec is the thumb.
        /// </summary>
        Rectangle _vScrollAreaWButtonsRec;
        Rectangle _vScrollAreaRec;
        Rectangle _vScrollBarRec;
        Rectangle _hScrollAreaWButtonsRec;
        Rectangle _hScrollAreaRec;
        Rectangle _hScrollBarRec;
        /// <summary>
        /// _hScrollPageSize is the pixel width available for columns, and _vScrollPageSize is how
        /// many whole rows fit. _hScrollLeftPixel is how far the columns are scrolled left.
        /// </summary>
        int _hScrollPageSize;
        int _vScrollPageSize;
        int _hScrollLeftPixel;
        /// <summary>
        /// When true and there is exactly one column, the next paint widens that column to its
        /// longest text. Row and cell events set it back to true.
        /// </summary>
        bool _calculateColWidth = true;

        public ListBoxCtrl()
            : base()
        {
            // Sets the default size and hooks MouseLeave first, so the initial layout below has
            // real dimensions to work with.
            this.InitializeComponent();

            // Set events
            this._rows.RowsCleared += new RowCollection.RowsClearedEventHandler(this.rows_RowsCleared);
            // Subscribing to every collection event keeps layout, sort order and repaint in step
            // with data changes made through Rows and Columns.
            this._rows.RowAdded += new RowCollection.RowAddedEventHandler(this.rows_RowAdded);
            this._rows.RowRemoved += new RowCollection.RowRemovedEventHandler(this.rows_RowRemoved);
            this._rows.RowItemAdded += new RowCollection.RowItemAddedEventHandler(this.rows_RowItemAdded);
            this._rows.RowItemRemoved += new ListBoxCtrl.RowCollection.RowItemRemovedEventHandler(this.rows_RowItemRemoved);
            this._rows.RowSelectionChanged += new RowCollection.RowSelectionChangedEventHandler(this.rows_RowSelectionChanged);
            this._rows.RowTextChanged += new RowCollection.RowTextChangedEventHandler(this.rows_RowTextChanged);

            // Column changes reset the sort indicator and recompute both scroll axes.
            this._cols.ColumnAdded += new ColumnCollection.ColumnAddedEventHandler(this.cols_ColumnAdded);
            this._cols.ColumnRemoved += new ColumnCollection.ColumnRemovedEventHandler(this.cols_ColumnRemoved);
            this._cols.ColumnsCleared += new ColumnCollection.ColumnsClearedEventHandler(this.cols_ColumnsCleared);

            // Set control stlyes
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // AllPaintingInWmPaint and DoubleBuffer together make OnPaint draw into an off-screen
            // buffer, which avoids flicker on the frequent Invalidate calls.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ContainerControl, false);

            // Regions must exist before the position methods run; each of those returns early
            // while its strip has no size.
            this.calculateRegions();
            this.calculateNewVScrollPosition();
            this.calculateNewHScrollPosition();
        }

        /// <summary>
        /// Build _vScrollbar, _vScrollBarRec, _scrollBarBottomMax, and _scrollBarBottomMin...
        /// </summary>
        private void calculateVScrollBarRegion()
        {
            // Thumb height is the track height scaled by visible height over content height, with
            // a floor of 10 px. Example: strip 80, 20 rows of 20 px = 400, track 48 gives 80/400 ×
            // 48 = 9.6, truncated to 9, raised to 10.
            lock (_sync)
            {
                int headerheight = 2;
                if (this._headersVisible)
                {
                    headerheight += this._headerHeight;
                }
                int rowsBottom = headerheight;
                // The horizontal bar's width is added to the content height when that bar is
                // enabled, since it covers the bottom of the list.
                int rowsBottom2 = headerheight + (this._rowHeight * this._rows.Count);
                if (this._hScrollEnabled)
                {
                    rowsBottom2 += this._scrollBarWidth;
                }

                int scrollbarHeight = this._vScrollAreaRec.Height;

                // The track keeps its full height as the thumb until the content, less the header
                // offset, is taller than the strip.
                if (rowsBottom2 - rowsBottom - 1 > this._vScrollAreaWButtonsRec.Height)
                {
                    scrollbarHeight = (int)(((double)this._vScrollAreaWButtonsRec.Height / ((double)this._rows.Count * (double)this._rowHeight)) * (double)this._vScrollAreaRec.Height);
                }
                if (scrollbarHeight < 10)
                {
                    scrollbarHeight = 10;
                }

                this._scrollBarBottomMax.Y = this._vScrollAreaRec.Bottom;
                // Min works out to track top plus thumb height, the bottom edge of a thumb at the
                // top. Example: track top 40, height 48, thumb 10 gives Min 50 and Max 88.
                this._scrollBarBottomMin.Y = this._vScrollAreaRec.Bottom - (this._vScrollAreaRec.Height - scrollbarHeight);

                // A zero position means no position has been set yet, so the thumb starts at the
                // top.
                if (this._scrollBarBottomPosition.Y == 0)
                {
                    this._scrollBarBottomPosition.Y = this._scrollBarBottomMin.Y;
                    this._scrollBarBottomPositionLast.Y = this._scrollBarBottomMin.Y;
                }

                // The thumb's top is derived from its bottom edge and clamped to the track top, so
                // a short track cannot push it above the strip.
                int upperRight_Y = this._scrollBarBottomPosition.Y - scrollbarHeight;
                if (upperRight_Y < this._vScrollAreaRec.Top)
                {
                    upperRight_Y = this._vScrollAreaRec.Top;
                }

                this._vScrollBarRec = Rectangle.FromLTRB(this._vScrollAreaRec.Left, upperRight_Y, this._vScrollAreaRec.Right, this._scrollBarBottomPosition.Y);
                this._vScrollbar = Tools.RoundRectangle(this._vScrollBarRec, this._scrollBarCornerRadius, Corners.All);
            }
        }

        /// <summary>
        /// Build _hScrollbar, _hScrollBarRec, _scrollBarBottomMax, and _scrollBarBottomMin...
        /// </summary>
        private void calculateHScrollBarRegion()
        {
            // Thumb width is the track width scaled by track width over total column width, kept
            // between 10 px and the full track. Example: columns totalling 600, track 150 gives f
            // = 4 and a thumb of 37 px.
            lock (_sync)
            {
                int totalColWidth = 0;
                for (int i = 0; i < this._cols.Count; i++)
                {
                    totalColWidth += this._cols[i].Width;
                }
                // A vertical bar, enabled or forced, covers part of the column area, so its width
                // counts toward the content to scroll.
                if (this._vScrollEnabled || this._alwaysShowVerticalScrollBar)
                {
                    totalColWidth += this._scrollBarWidth;
                }

                int scrollbarWidth = this._hScrollAreaRec.Width;

                if (totalColWidth > this._hScrollAreaWButtonsRec.Width)
                {
                    double f = (double)totalColWidth / (double)this._hScrollAreaRec.Width;
                    scrollbarWidth = (int)((double)this._hScrollAreaRec.Width / f);
                }
                if (scrollbarWidth < 10)
                {
                    scrollbarWidth = 10;
                }
                else if (scrollbarWidth > this._hScrollAreaRec.Width)
                {
                    scrollbarWidth = this._hScrollAreaRec.Width;
                }

                this._scrollBarBottomMax.X = this._hScrollAreaRec.Right;
                // Min is the right edge of a thumb at the far left; Max is the track's right edge.
                this._scrollBarBottomMin.X = this._hScrollAreaRec.Right - (this._hScrollAreaRec.Width - scrollbarWidth);

                // Unlike the vertical axis, the saved position is clamped into Min..Max on every
                // call, because column widths and control size can change the range.
                if (this._scrollBarBottomPosition.X < this._scrollBarBottomMin.X)
                {
                    this._scrollBarBottomPosition.X = this._scrollBarBottomMin.X;
                    this._scrollBarBottomPositionLast.X = this._scrollBarBottomMin.X;
                }
                else if (this._scrollBarBottomPosition.X > this._scrollBarBottomMax.X)
                {
                    this._scrollBarBottomPosition.X = this._scrollBarBottomMax.X;
                    this._scrollBarBottomPositionLast.X = this._scrollBarBottomMax.X;
                }

                // The left edge comes from the tracked right edge minus the width, clamped to the
                // track's left.
                int upperLeft_X = this._scrollBarBottomPosition.X - scrollbarWidth;
                if (upperLeft_X < this._hScrollAreaRec.Left)
                {
                    upperLeft_X = this._hScrollAreaRec.Left;
                }

                this._hScrollBarRec = Rectangle.FromLTRB(upperLeft_X, this._hScrollAreaRec.Top, this._scrollBarBottomPosition.X, this._hScrollAreaRec.Bottom);
                this._hScrollbar = Tools.RoundRectangle(this._hScrollBarRec, this._scrollBarCornerRadius, Corners.All);
            }
        }

        /// <summary>
        /// Expand the column width to show the widest text in the column
        /// </summary>
        private void adjustColumnWidth(int colIndex)
        {
            // Grows the column only, never shrinks it. Each cell's text is measured and 6 px of
            // padding added. Example: width 150 and a longest text measuring 180 px give 186.
            // Graphics.FromHwnd reads Handle, which creates the window handle if it does not exist
            // yet.
            int currentWidth = this._cols[colIndex].Width;
            Graphics g = Graphics.FromHwnd(this.Handle);
            for (int i = 0; i < this._rows.Count; i++)
            {
                int textWidth = (int)g.MeasureString(this._rows[i][colIndex].Text, this.Font).Width + 6;
                if (textWidth > currentWidth)
                {
                    currentWidth = textWidth;
                }
            }
            g.Dispose();
            this._cols[colIndex].Width = currentWidth;
        }

        /// <summary>
        /// Main drawing method
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints in layers: background, visible rows with their cells, the focus box, borders
            // and header, then each scroll bar and the corner square. Later layers overdraw
            // earlier ones, which is why the header and bars are painted after the rows.
            lock (_sync)
            {
                using (Brush b = new SolidBrush(_baseColor))
                {
                    // Shrinking right and bottom by one keeps the outline that
                    // Tools.RoundRectangle builds inside the drawable area.
                    Rectangle inner = Rectangle.FromLTRB(
                        DisplayRectangle.Left,
                        DisplayRectangle.Top,
                        DisplayRectangle.Right - 1,
                        DisplayRectangle.Bottom - 1);
                    GraphicsPath path = Tools.RoundRectangle(inner, 3, Corners.All);
                    e.Graphics.FillPath(b, path);
                    path.Dispose();
                }

                // Wheel and arrow clicks subtract 20 px before any clamp, so the offset can go
                // negative; it is clamped here before it shifts any cells.
                if (this._hScrollLeftPixel < 0)
                {
                    this._hScrollLeftPixel = 0;
                }

                // Auto-width applies only to a single column, and clearing the flag limits
                // re-measuring to paints after a row or cell event sets it again. The horizontal
                // position is recomputed because the width may have grown.
                if (this._cols.Count == 1 && this._calculateColWidth)
                {
                    this.adjustColumnWidth(0);
                    this.calculateNewHScrollPosition();
                    this._calculateColWidth = false;
                }
                int currHeight = 2;
                if (this._headersVisible)
                {
                    currHeight += this._headerHeight;
                }
                int headerBottom = currHeight;
                // The thumb paths are rebuilt on every paint so they match the positions changed
                // by drags, wheel and keys since the last paint.
                this.calculateVScrollBarRegion();
                this.calculateHScrollBarRegion();
                // Draw rows
                Rectangle focusedRect = this.DisplayRectangle;
                // Semi-transparent outline colour used for an unhovered checkbox.
                Color focusedMouseOverSmall = Color.FromArgb(100, Tools.FromHex("#15428B"));
                // Draws one row beyond the page so a partly visible last row is painted. Example:
                // _startRow 10 and page 4 paint indexes 10 to 14. Indexes past Count still get a
                // background stripe but no cells.
                for (int i = this._startRow; i < this._startRow + this._vScrollPageSize + 1; i++)
                {
                    // The list stops short of the vertical strip whenever that strip is shown,
                    // enabled or forced.
                    int scrollbarWidth = (this._vScrollEnabled || this._alwaysShowVerticalScrollBar) ? this._scrollBarWidth : 0;
                    int bottom = currHeight + this._rowHeight;
                    Rectangle rec = Rectangle.FromLTRB(1, currHeight, this.DisplayRectangle.Right - scrollbarWidth - 2, bottom);

                    // Selected rows use the base colour. The others alternate alpha by absolute
                    // row index, so the stripes stay attached to the rows while scrolling.
                    Color backClr = Color.Black;
                    if (this._rows.SelectionContains(i))
                    {
                        backClr = this._baseColor;
                    }
                    else if ((i % 2) == 0)
                    {
                        backClr = Color.FromArgb(200, Color.White);
                    }
                    else
                    {
                        backClr = Color.FromArgb(150, Color.White);
                    }

                    // focusedRect starts as DisplayRectangle and changes only when the focused row
                    // is among those drawn; the later comparison uses that sentinel to skip the
                    // focus box.
                    if (this._rows.FocusedRow == i)
                    {
                        focusedRect = rec;
                    }

                    Render.DrawPanel(e.Graphics, rec, backClr, true, 0);

                    // Cells sit one pixel inside the row background on each side.
                    rec = Rectangle.FromLTRB(2, currHeight, this.DisplayRectangle.Right - scrollbarWidth - 3, bottom);
                    currHeight += this._rowHeight;
                    // When the horizontal bar is enabled, rows starting below the bar's top get a
                    // background but no cell content.
                    if (currHeight - this._rowHeight <= this._hScrollAreaRec.Top || !this._hScrollEnabled)
                    {
                        // The horizontal scroll offset shifts the first column left of the row's
                        // inner edge.
                        int currWidth = rec.Left - this._hScrollLeftPixel;

                        if (i < this._rows.Count)
                        {
                            for (int j = 0; j < this._cols.Count; j++)
                            {
                                int colWidth = this._cols[j].Width;

                                // Columns wholly left of the view are skipped but their width
                                // still accumulates; drawing stops at the first column starting
                                // past the page width. Example: offset 200, widths 150 and 150:
                                // column 0 ends at -50 and is skipped, column 1 is drawn from -46.
                                if ((currWidth + colWidth - 2) < rec.Left)
                                {
                                    currWidth += colWidth;
                                    continue;
                                }
                                else if ((currWidth + 2) >= this._hScrollPageSize)
                                {
                                    break;
                                }
                                // The cell keeps a 2 px gap on each side of its column slot.
                                int cellRight = currWidth + colWidth - 2;
                                Rectangle r = Rectangle.FromLTRB(currWidth + 2, rec.Top, cellRight, rec.Bottom);
                                if (this._cols[j].Type == Column.ColumnType.Label)
                                {
                                    // Text is rendered into a cell-sized bitmap and copied
                                    // clipped, so a long string cannot spill into the next column.
                                    // A single column is not trimmed, because its width was fitted
                                    // to the longest text.
                                    Bitmap bmp = new Bitmap(r.Width, r.Height);
                                    Graphics gg = Graphics.FromImage(bmp);
                                    string rowText = this._rows[i][j].Text;
                                    if (this._cols.Count != 1)
                                    {
                                        rowText = trimToFit(this._rows[i][j].Text, r.Size, this.Font, e.Graphics);
                                    }
                                    Render.DrawString(gg, Rectangle.FromLTRB(0, 0, r.Width, r.Height), rowText, Color.Black, this.Font, ContentAlignment.MiddleLeft, RotateFlipType.RotateNoneFlipNone);

                                    // A row partly hidden by the horizontal bar has its copy
                                    // height cut at the bar's top.
                                    if (bottom > this._hScrollAreaRec.Top - 1 && this._hScrollEnabled)
                                    {
                                        r = Rectangle.FromLTRB(currWidth + 2, rec.Top, cellRight, this._hScrollAreaRec.Top - 1);
                                    }
                                    // The copy is cut at the row's right edge so text never covers
                                    // the vertical strip.
                                    if (rec.Right < cellRight)
                                    {
                                        cellRight = rec.Right;
                                    }
                                    Rectangle r2 = Rectangle.FromLTRB(r.Left, r.Top, cellRight, r.Bottom);

                                    e.Graphics.DrawImageUnscaledAndClipped(bmp, r2);
                                    bmp.Dispose();
                                    gg.Dispose();
                                }
                                else if (this._cols[j].Type == Column.ColumnType.CheckBox)
                                {
                                    // The box is 12 px square and centred vertically; any text
                                    // goes in the space right of it.
                                    int side = 12;
                                    int halfHeight = (r.Height - side) / 2;
                                    Rectangle checkRect = Rectangle.FromLTRB(r.Left + 2, rec.Top + halfHeight, r.Left + 2 + side, rec.Top + halfHeight + side);
                                    Rectangle afterCheckRect = Rectangle.FromLTRB(checkRect.Right + 2, rec.Top, r.Right, rec.Bottom);

                                    // Text is drawn only when some width remains after the box; a
                                    // bitmap of zero width would throw.
                                    if (afterCheckRect.Width > 0)
                                    {
                                        string rowText = this._rows[i][j].Text;
                                        if (this._cols.Count != 1)
                                        {
                                            rowText = trimToFit(this._rows[i][j].Text, afterCheckRect.Size, this.Font, e.Graphics);
                                        }

                                        Bitmap bmp = new Bitmap(afterCheckRect.Width, afterCheckRect.Height);
                                        Graphics gg = Graphics.FromImage(bmp);
                                        Render.DrawString(gg, Rectangle.FromLTRB(0, 0, r.Width, r.Height), rowText, Color.Black, this.Font, ContentAlignment.MiddleLeft, RotateFlipType.RotateNoneFlipNone);
                                        e.Graphics.DrawImageUnscaledAndClipped(bmp, afterCheckRect);
                                        bmp.Dispose();
                                        gg.Dispose();
                                    }

                                    // The hovered cell is matched by reference with the cell
                                    // OnMouseMove found. Hover alone and hover over the cell
                                    // pressed in OnMouseDown use different button colours.
                                    if (this._hoveredCell == this._rows[i][j])
                                    {
                                        checkRect = Rectangle.FromLTRB(checkRect.Left, checkRect.Top, checkRect.Right + 1, checkRect.Bottom + 1);
                                        ButtonColors buttonColors = null;
                                        if (this._hoveredCell != this._mouseDownCell)
                                        {
                                            buttonColors = Tools.GenerateButtonColors2(Tools.FromHex("#FFD646"));
                                        }
                                        else if (this._hoveredCell == this._mouseDownCell)
                                        {
                                            buttonColors = Tools.GenerateButtonColors2(Tools.FromHex("#F88F2C"));
                                        }
                                        
                                        Bitmap buttonBmp = new Bitmap(checkRect.Width, checkRect.Height);
                                        Graphics buttonG = Graphics.FromImage(buttonBmp);
                                        Render.DrawButton(buttonG, Rectangle.FromLTRB(0, 0, checkRect.Width, checkRect.Height), buttonColors, 1);
                                        e.Graphics.DrawImageUnscaledAndClipped(buttonBmp, checkRect);
                                        buttonBmp.Dispose();
                                        buttonG.Dispose();
                                    }
                                    else
                                    {
                                        // Unhovered boxes get a thin panel outline in the
                                        // semi-transparent colour chosen before the loop.
                                        checkRect = Rectangle.FromLTRB(checkRect.Left, checkRect.Top, checkRect.Right + 1, checkRect.Bottom + 1);
                                        Bitmap checkBG = new Bitmap(checkRect.Width, checkRect.Height);
                                        Graphics checkBGg = Graphics.FromImage(checkBG);
                                        Render.DrawPanel(checkBGg, Rectangle.FromLTRB(0, 0, checkRect.Width - 1, checkRect.Height - 1), focusedMouseOverSmall, false, 1);
                                        e.Graphics.DrawImageUnscaledAndClipped(checkBG, Rectangle.FromLTRB(checkRect.Left, checkRect.Top, checkRect.Right, checkRect.Bottom));
                                        checkBG.Dispose();
                                        checkBGg.Dispose();
                                    }

                                    // The check mark is drawn twice: first offset by one pixel in
                                    // a light translucent colour, then in place in the darker
                                    // colour on top.
                                    if (this._rows[i][j].Checked)
                                    {
                                        Color boxClr = Color.FromArgb(200, Tools.FromHex("#000000"));
                                        Color checkClr = Color.FromArgb(100, Tools.FromHex("#969696"));

                                        Rectangle inner = Rectangle.FromLTRB(checkRect.Left + 1, checkRect.Top + 1, checkRect.Right + 1, checkRect.Bottom + 1);

                                        using (GraphicsPath path = Tools.buildGradientCheck(Rectangle.FromLTRB(0, 0, inner.Width, inner.Height), side))
                                        {
                                            Bitmap checkBmp = new Bitmap(inner.Width, inner.Height);
                                            Graphics checkG = Graphics.FromImage(checkBmp);
                                            Render.DrawCheck(checkG, path, checkClr);
                                            Rectangle checkDrawRect = Rectangle.FromLTRB(inner.Left, inner.Top, inner.Right, inner.Bottom);
                                            e.Graphics.DrawImageUnscaledAndClipped(checkBmp, checkDrawRect);
                                            checkBmp.Dispose();
                                            checkG.Dispose();
                                        }
                                        using (GraphicsPath path = Tools.buildGradientCheck(Rectangle.FromLTRB(0, 0, checkRect.Width, checkRect.Height), side))
                                        {
                                            Bitmap checkBmp = new Bitmap(checkRect.Width, checkRect.Height);
                                            Graphics checkG = Graphics.FromImage(checkBmp);
                                            Render.DrawCheck(checkG, path, boxClr);
                                            e.Graphics.DrawImageUnscaledAndClipped(checkBmp, checkRect);
                                            checkBmp.Dispose();
                                            checkG.Dispose();
                                        }
                                    }
                                }
                                currWidth += colWidth;
                            }
                        }
                    }
                }
                // Nothing is outlined when the focused row is not on screen or there is no focus.
                if (focusedRect != this.DisplayRectangle)
                {
                    using (Pen control = new Pen(Brushes.DarkGray))
                    {
                        control.DashStyle = DashStyle.Dash;
                        e.Graphics.DrawRectangle(control, focusedRect);
                    }
                }

                // Draw header
                Rectangle outer2 = Rectangle.FromLTRB(this.DisplayRectangle.Left, this.DisplayRectangle.Top, this.DisplayRectangle.Right - 1, this.DisplayRectangle.Bottom - 1);
                // outer2 and inner2 are nested one pixel apart to form a two-tone border.
                Rectangle inner2 = Rectangle.FromLTRB(this.DisplayRectangle.Left + 1, this.DisplayRectangle.Top + 1, this.DisplayRectangle.Right - 2, this.DisplayRectangle.Bottom - 2);
                using (Pen fill = new Pen(this._baseColor))
                {
                    // Fills along the bottom edge, between the rounded corners, with the base
                    // colour before the borders are drawn.
                    e.Graphics.DrawLine(fill, new Point(outer2.Left + 2, outer2.Bottom), new Point(outer2.Right - 2, outer2.Bottom));
                }

                Render.DrawPanel(e.Graphics, outer2, this._borderColor, false, 3);
                Render.DrawPanel(e.Graphics, inner2, Color.FromArgb(70, this._baseColor), false, 3);

                if (this._headersVisible)
                {
                    // Header captions scroll horizontally together with the cells.
                    int currWidth = this.DisplayRectangle.Left + 1 - this._hScrollLeftPixel;
                    Rectangle headerSolid = Rectangle.FromLTRB(1, 1, this.DisplayRectangle.Right - 2, this._headerHeight);
                    Render.DrawLinearGradient(e.Graphics, headerSolid, headerSolid.Location, new Point(headerSolid.Left, headerSolid.Bottom), Color.FromArgb(100, Color.White), Color.Transparent, 0);
                    Render.DrawLine(e.Graphics, new PointF(this.DisplayRectangle.Left, this._headerHeight + 1), new PointF(this.DisplayRectangle.Right - 2, this._headerHeight + 1), this._borderColor);

                    for (int i = 0; i < this._cols.Count; i++)
                    {
                        int colWidth = this._cols[i].Width;
                        // With a single column the header cell spans this.Right rather than the
                        // column width.
                        if (this._cols.Count == 1)
                        {
                            colWidth = this.Right;
                        }

                        // Same skip-and-stop rule as the cell loop, applied to header cells.
                        if ((currWidth + colWidth - 2) < headerSolid.Left)
                        {
                            currWidth += colWidth;
                            continue;
                        }
                        else if ((currWidth + 2) >= this._hScrollPageSize)
                        {
                            break;
                        }

                        int cellRight = currWidth + colWidth - 0;
                        // The sorted column gives 11 px of its caption area to a triangle near its
                        // right edge. The third point lies 8 px above the base when descending and
                        // 8 px below when ascending.
                        if (this._sortedByColumn == i)
                        {
                            cellRight = cellRight - 11;
                            GraphicsPath triangle = new GraphicsPath();
                            Point center = new Point(currWidth + colWidth - 4, this._headerHeight / 2);
                            Point left = new Point(center.X - 8, center.Y);
                            Point up;

                            if (this._sortDescending)
                            {
                                up = new Point(center.X - 4, center.Y - 8);
                            }
                            else
                            {
                                up = new Point(center.X - 4, center.Y + 8);
                            }

                            triangle.AddLine(center, left);
                            triangle.AddLine(left, up);
                            triangle.CloseAllFigures();
                            using (Pen p = new Pen(this._scrollColorBar2))
                            {
                                e.Graphics.FillPath(p.Brush, triangle);
                                p.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(p, triangle);
                            }
                        }
                        Color divider = this._borderColor;
                        Rectangle r = Rectangle.FromLTRB(currWidth, 2, cellRight, this._headerHeight);
                        // Header captions are trimmed with an ellipsis to the cell size before
                        // rendering.
                        string headerText = trimToFit(this._cols[i].Text, new Size(r.Width, r.Height), this.Font, e.Graphics);
                        Bitmap bmp = new Bitmap(r.Width, r.Height);
                        Graphics gg = Graphics.FromImage(bmp);
                        Render.DrawString(gg, Rectangle.FromLTRB(0, 0, r.Width, r.Height), headerText, Color.Black, this.Font, ContentAlignment.MiddleLeft, RotateFlipType.RotateNoneFlipNone);
                        int cellRight2 = r.Right;
                        // Keeps the caption copy inside the right border.
                        if (this.DisplayRectangle.Right - 2 < cellRight2)
                        {
                            cellRight2 = this.DisplayRectangle.Right - 3;
                        }
                        Rectangle r2 = Rectangle.FromLTRB(r.Left, r.Top, cellRight2, r.Bottom);
                        e.Graphics.DrawImageUnscaledAndClipped(bmp, r2);
                        bmp.Dispose();
                        gg.Dispose();

                        currWidth = currWidth + colWidth;

                        // A divider at or beyond the vertical strip spans only the header's
                        // height; other dividers run down the full list height.
                        if (currWidth - 2 >= this.DisplayRectangle.Right - this._scrollBarWidth - 3)
                        {
                            Render.DrawLine(e.Graphics,
                                new PointF(currWidth - 2, this.DisplayRectangle.Top + 1),
                                new PointF(currWidth - 2, this.DisplayRectangle.Top + 1 + this._headerHeight),
                                divider);
                        }
                        else
                        {
                            Render.DrawLine(e.Graphics,
                                new PointF(currWidth - 2, this.DisplayRectangle.Top + 1),
                                new PointF(currWidth - 2, this.DisplayRectangle.Bottom),
                                divider);
                        }

                    }
                }


                // Idle arrow-button fill: the base hue with less saturation and lightness.
                Color rowBottomClr = HSLColor.ColorFromHSLModification(this._baseColor, 0, -30, -100);
                if (this._rows.Count > 0)
                {
                    headerBottom += this._rows.Count * this._rowHeight;
                }

                // Draw veritcal scroll bar
                if (this._vScrollEnabled || this._alwaysShowVerticalScrollBar)
                {
                    // An enabled bar uses the base-derived palette; a bar shown only because of
                    // AlwaysShowVerticalScrolLBar uses the fixed disabled palette.
                    if (this._vScrollEnabled)
                    {
                        Render.DrawLinearGradient(e.Graphics, this._vScrollAreaWButtonsRec, this._vScrollAreaWButtonsRec.Location, new Point(this._vScrollAreaWButtonsRec.Right, this._vScrollAreaWButtonsRec.Top), this._scrollColorButtons1, this._baseColor, 0);
                        Render.DrawLinearGradient(e.Graphics, this._vScrollAreaRec, this._vScrollAreaRec.Location, new Point(this._vScrollAreaRec.Right, this._vScrollAreaRec.Top), this._scrollColorArea1, this._scrollColorArea2, this._scrollBarCornerRadius);
                        Render.DrawLinearGradient(e.Graphics, this._vScrollbar, this._vScrollBarRec.Location, new Point(this._vScrollBarRec.Right, this._vScrollBarRec.Top), this._scrollColorBar1, this._scrollColorBar2);
                        using (Pen kk = new Pen(Color.FromArgb(50,this._borderColor)))
                        {
                            e.Graphics.DrawPath(kk, this._vScrollbar);
                        }

                        Render.DrawPanel(e.Graphics, this._vScrollAreaWButtonsRec, this._borderColor, false, 0);
                        Render.DrawPanel(e.Graphics, this._vScrollAreaRec, this._borderColor, false, this._scrollBarCornerRadius);
                        Render.DrawPanel(e.Graphics, this._vScrollbar, this._borderColor, false);
                    }
                    else
                    {
                        Render.DrawLinearGradient(e.Graphics, this._vScrollAreaWButtonsRec, this._vScrollAreaWButtonsRec.Location, new Point(this._vScrollAreaWButtonsRec.Right, this._vScrollAreaWButtonsRec.Top), this._scrollColorButtons1Disabled, this._scrollColorButtons2Disabled, 0);
                        Render.DrawLinearGradient(e.Graphics, this._vScrollAreaRec, this._vScrollAreaRec.Location, new Point(this._vScrollAreaRec.Right, this._vScrollAreaRec.Top), this._scrollColorArea1Disabled, this._scrollColorArea2Disabled, this._scrollBarCornerRadius);
                        Render.DrawLinearGradient(e.Graphics, this._vScrollbar, this._vScrollBarRec.Location, new Point(this._vScrollBarRec.Right, this._vScrollBarRec.Top), this._scrollColorBar1Disabled, this._scrollColorBar2Disabled);
                        using (Pen kk = new Pen(Color.FromArgb(50, this._scrollColorBarBorderDisabled)))
                        {
                            e.Graphics.DrawPath(kk, this._vScrollbar);
                        }

                        Render.DrawPanel(e.Graphics, this._vScrollAreaWButtonsRec, this._scrollColorBarBorderDisabled, false, 0);
                        Render.DrawPanel(e.Graphics, this._vScrollAreaRec, this._scrollColorBarBorderDisabled, false, this._scrollBarCornerRadius);
                        Render.DrawPanel(e.Graphics, this._vScrollbar, this._scrollColorBarBorderDisabled, false);
                    }

                    // Draw scroll buttons
                    if (this._vScrollEnabled)
                    {
                        // Three arrow states: hovered with nothing pressed, pressed and still
                        // hovered, and idle otherwise. Pressing a button and dragging off it
                        // returns it to idle until release.
                        if (this._mouseDownOver == Piece.None && this._hoveringOver == Piece.ScrollButtonUp)
                        {
                            using (Pen red = new Pen(this._buttonMouseOver))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollUpButton);
                                red.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(red, this._scrollUpButton);
                            }
                        }
                        else if (this._mouseDownOver == Piece.ScrollButtonUp && this._hoveringOver == Piece.ScrollButtonUp)
                        {
                            using (Pen red = new Pen(this._buttonMouseDown))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollUpButton);
                                red.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(red, this._scrollUpButton);
                            }
                        }
                        else
                        {
                            using (Pen red = new Pen(rowBottomClr))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollUpButton);
                                red.Color = Color.FromArgb(50, Color.White);
                                e.Graphics.DrawPath(red, this._scrollUpButton);
                            }
                        }

                        if (this._mouseDownOver == Piece.None && this._hoveringOver == Piece.ScrollButtonDown)
                        {
                            using (Pen red = new Pen(this._buttonMouseOver))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollDownButton);
                                red.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(red, this._scrollDownButton);
                            }
                        }
                        else if (this._mouseDownOver == Piece.ScrollButtonDown && this._hoveringOver == Piece.ScrollButtonDown)
                        {
                            using (Pen red = new Pen(this._buttonMouseDown))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollDownButton);
                                red.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(red, this._scrollDownButton);
                            }
                        }
                        else
                        {
                            using (Pen red = new Pen(rowBottomClr))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollDownButton);
                                red.Color = Color.FromArgb(50, Color.White);
                                e.Graphics.DrawPath(red, this._scrollDownButton);
                            }
                        }
                    }
                    else
                    {
                        // A forced but disabled bar paints both arrows in the flat disabled border
                        // colour.
                        using (Pen red = new Pen(this._scrollColorButtonsBorderDisabled))
                        {
                            e.Graphics.FillPath(red.Brush, this._scrollDownButton);
                            e.Graphics.FillPath(red.Brush, this._scrollUpButton);
                            red.Color = Color.FromArgb(50, Color.White);
                            e.Graphics.DrawPath(red, this._scrollDownButton);
                            e.Graphics.DrawPath(red, this._scrollUpButton);
                        }
                    }
                }

                //Draw horizontal scoll bar
                if (this._hScrollEnabled || this._alwaysShowHorizontalScrollBar)
                {
                    // Mirrors the vertical bar with vertical gradient direction; enabled versus
                    // forced chooses the palette.
                    if (this._hScrollEnabled)
                    {
                        Render.DrawLinearGradient(e.Graphics, this._hScrollAreaWButtonsRec, this._hScrollAreaWButtonsRec.Location, new Point(this._hScrollAreaWButtonsRec.Left, this._hScrollAreaWButtonsRec.Bottom), this._scrollColorButtons1, this._baseColor, 0);
                        Render.DrawLinearGradient(e.Graphics, this._hScrollAreaRec, this._hScrollAreaRec.Location, new Point(this._hScrollAreaRec.Left, this._hScrollAreaRec.Bottom), this._scrollColorArea1, this._scrollColorArea2, this._scrollBarCornerRadius);
                        Render.DrawLinearGradient(e.Graphics, this._hScrollbar, this._hScrollBarRec.Location, new Point(this._hScrollBarRec.Left, this._hScrollBarRec.Bottom), this._scrollColorBar1, this._scrollColorBar2);
                        using (Pen kk = new Pen(Color.FromArgb(50, this._borderColor)))
                        {
                            e.Graphics.DrawPath(kk, this._hScrollbar);
                        }

                        Render.DrawPanel(e.Graphics, this._hScrollAreaWButtonsRec, this._borderColor, false, 0);
                        Render.DrawPanel(e.Graphics, this._hScrollAreaRec, this._borderColor, false, this._scrollBarCornerRadius);
                        Render.DrawPanel(e.Graphics, this._hScrollbar, this._borderColor, false);
                    }
                    else
                    {
                        Render.DrawLinearGradient(e.Graphics, this._hScrollAreaWButtonsRec, this._hScrollAreaWButtonsRec.Location, new Point(this._hScrollAreaWButtonsRec.Left, this._hScrollAreaWButtonsRec.Bottom), this._scrollColorButtons1Disabled, this._scrollColorButtons2Disabled, 0);
                        Render.DrawLinearGradient(e.Graphics, this._hScrollAreaRec, this._hScrollAreaRec.Location, new Point(this._hScrollAreaRec.Left, this._hScrollAreaRec.Bottom), this._scrollColorArea1Disabled, this._scrollColorArea2Disabled, this._scrollBarCornerRadius);
                        Render.DrawLinearGradient(e.Graphics, this._hScrollbar, this._hScrollBarRec.Location, new Point(this._hScrollBarRec.Left, this._hScrollBarRec.Bottom), this._scrollColorBar1Disabled, this._scrollColorBar2Disabled);
                        using (Pen kk = new Pen(Color.FromArgb(50, this._scrollColorBarBorderDisabled)))
                        {
                            e.Graphics.DrawPath(kk, this._hScrollbar);
                        }

                        Render.DrawPanel(e.Graphics, this._hScrollAreaWButtonsRec, this._scrollColorBarBorderDisabled, false, 0);
                        Render.DrawPanel(e.Graphics, this._hScrollAreaRec, this._scrollColorBarBorderDisabled, false, this._scrollBarCornerRadius);
                        Render.DrawPanel(e.Graphics, this._hScrollbar, this._scrollColorBarBorderDisabled, false);
                    }
                    if (this._hScrollEnabled)
                    {
                        // Draw Left scroll button
                        if (this._mouseDownOver == Piece.None && this._hoveringOver == Piece.ScrollButtonLeft)
                        {
                            using (Pen red = new Pen(this._buttonMouseOver))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollLeftButton);
                                red.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(red, this._scrollLeftButton);
                            }
                        }
                        else if (this._mouseDownOver == Piece.ScrollButtonLeft && this._hoveringOver == Piece.ScrollButtonLeft)
                        {
                            using (Pen red = new Pen(this._buttonMouseDown))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollLeftButton);
                                red.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(red, this._scrollLeftButton);
                            }
                        }
                        else
                        {
                            using (Pen red = new Pen(rowBottomClr))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollLeftButton);
                                red.Color = Color.FromArgb(50, Color.White);
                                e.Graphics.DrawPath(red, this._scrollLeftButton);
                            }
                        }

                        // Draw Right scroll button
                        if (this._mouseDownOver == Piece.None && this._hoveringOver == Piece.ScrollButtonRight)
                        {
                            using (Pen red = new Pen(this._buttonMouseOver))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollRightButton);
                                red.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(red, this._scrollRightButton);
                            }
                        }
                        else if (this._mouseDownOver == Piece.ScrollButtonRight && this._hoveringOver == Piece.ScrollButtonRight)
                        {
                            using (Pen red = new Pen(this._buttonMouseDown))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollRightButton);
                                red.Color = Color.FromArgb(10, Color.Black);
                                e.Graphics.DrawPath(red, this._scrollRightButton);
                            }
                        }
                        else
                        {
                            using (Pen red = new Pen(rowBottomClr))
                            {
                                e.Graphics.FillPath(red.Brush, this._scrollRightButton);
                                red.Color = Color.FromArgb(50, Color.White);
                                e.Graphics.DrawPath(red, this._scrollRightButton);
                            }
                        }

                    }
                    else
                    {
                        using (Pen red = new Pen(this._scrollColorButtonsBorderDisabled))
                        {
                            e.Graphics.FillPath(red.Brush, this._scrollRightButton);
                            e.Graphics.FillPath(red.Brush, this._scrollLeftButton);
                            red.Color = Color.FromArgb(50, Color.White);
                            e.Graphics.DrawPath(red, this._scrollRightButton);
                            e.Graphics.DrawPath(red, this._scrollLeftButton);
                        }
                    }

                    // Draw center scroll area
                    if (this._vScrollEnabled || this._alwaysShowVerticalScrollBar)
                    {
                        // The square where the two strips meet is filled only when both strips are
                        // shown; its colour depends on whether either bar is enabled.
                        if (this._vScrollEnabled || this._hScrollEnabled)
                        {
                            using (Pen fill = new Pen(this._scrollColorButtons1Disabled))
                            {
                                e.Graphics.FillRectangle(fill.Brush, Rectangle.FromLTRB(this.DisplayRectangle.Right - 2 - this._scrollBarWidth, this.DisplayRectangle.Bottom - 2 - this._scrollBarWidth, this.DisplayRectangle.Right - 2, this.DisplayRectangle.Bottom - 2));
                            }
                        }
                        else
                        {
                            using (Pen fill = new Pen(this._scrollColorButtons1))
                            {
                                e.Graphics.FillRectangle(fill.Brush, Rectangle.FromLTRB(this.DisplayRectangle.Right - 2 - this._scrollBarWidth, this.DisplayRectangle.Bottom - 2 - this._scrollBarWidth, this.DisplayRectangle.Right - 2, this.DisplayRectangle.Bottom - 2));
                            }
                        }
                    }
                }
            }
        }

        private void ListBoxCtrl_MouseLeave(object sender, EventArgs e)
        {
            // Dropping hover on leave clears any arrow highlight at the next paint.
            this._hoveringOver = Piece.None;
            this.Invalidate();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (this.Enabled)
            {
                // The cursor position is read and converted to client coordinates because
                // EventArgs carries no location.
                Point mPOS = this.PointToClient(Cursor.Position);

                // Double clicks on the header, on either scroll strip, or within 2 px of the
                // border return without raising DoubleClick, so subscribers see only double clicks
                // on the row area.
                if (mPOS.Y < 23 && this._headersVisible)
                {
                    return;
                }
                if (this._vScrollEnabled || this._alwaysShowVerticalScrollBar)
                {
                    if (mPOS.X > this._vScrollAreaRec.Left)
                    {
                        return;
                    }
                }
                if (this._hScrollEnabled || this._alwaysShowHorizontalScrollBar)
                {
                    if (mPOS.Y > this._hScrollAreaRec.Top)
                    {
                        return;
                    }
                }
                if (mPOS.X < 2 || mPOS.X > this.ClientRectangle.Right - 2 || mPOS.Y < 2 || mPOS.Y > this.ClientRectangle.Bottom - 2)
                {
                    return;
                }
                base.OnDoubleClick(e);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Regions first, then positions, since the position methods read the new rectangles;
            // the thumb regions are then rebuilt from those positions. The base call comes last,
            // so SizeChanged handlers see the updated layout.
            this.calculateRegions();
            this.calculateNewVScrollPosition();
            this.calculateNewHScrollPosition();
            this.calculateVScrollBarRegion();
            this.calculateHScrollBarRegion();
            base.OnSizeChanged(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // The vertical axis takes the wheel whenever it is enabled; the horizontal bar
                // scrolls by wheel only when there is no vertical scrolling.
                if (this._vScrollEnabled)
                {
                    if (e.Delta < 0)
                    {
                        // Steps by up to 3 rows but never past the last full page. Example: Count
                        // 20, page 5, _startRow 13: 16 < 15 fails, 15 < 15 fails, so it moves one
                        // row to 14.
                        if (this._startRow < this._rows.Count - this._vScrollPageSize)
                        {
                            if (this._startRow + 3 < this._rows.Count - this._vScrollPageSize)
                            {
                                this._startRow += 3;
                            }
                            else if (this._startRow + 2 < this._rows.Count - this._vScrollPageSize)
                            {
                                this._startRow += 2;
                            }
                            else
                            {
                                this._startRow++;
                            }

                            this.calculateNewVScrollPosition();
                            this.Invalidate();
                        }
                    }
                    else if (e.Delta > 0)
                    {
                        // Moves up by up to 3 rows, stopping at row 0. Example: _startRow 2 moves
                        // up by 2 to 0.
                        if (this._startRow > 0)
                        {
                            if (this._startRow > 2)
                            {
                                this._startRow -= 3;
                            }
                            else if (this._startRow > 1)
                            {
                                this._startRow -= 2;
                            }
                            else
                            {
                                this._startRow--;
                            }
                            this.calculateNewVScrollPosition();
                            this.Invalidate();
                        }
                    }
                }
                else if (this._hScrollEnabled)
                {
                    if (e.Delta < 0)
                    {
                        // Horizontal wheel steps are 20 px, allowed only while the thumb is short
                        // of the end it moves toward. The offset may overshoot and is clamped by
                        // the position mapping and OnPaint.
                        if (this._scrollBarBottomPosition.X < this._scrollBarBottomMax.X)
                        {
                            this._hScrollLeftPixel += 20;
                            this.calculateNewHScrollPosition();
                            this.calculateHScrollBarRegion();
                        }
                        this.Invalidate();
                    }
                    else if (e.Delta > 0)
                    {
                        if (this._scrollBarBottomPosition.X > this._scrollBarBottomMin.X)
                        {
                            this._hScrollLeftPixel -= 20;
                            this.calculateNewHScrollPosition();
                            this.calculateHScrollBarRegion();
                        }
                        this.Invalidate();
                    }
                }
                base.OnMouseWheel(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // Taking focus on any press routes the following arrow and page keys to OnKeyDown.
                this.Focus();

                // A left press on the header starts a column resize when it lands within 3 px of a
                // divider. Otherwise it sorts by the column under the mouse; clicking the sorted
                // column again flips the direction, and clicking a new column starts ascending.
                if (e.Button == MouseButtons.Left && e.Location.Y < 23 && this._headersVisible)
                {
                    int col = this.translateXtoColumnBar(e.Location.X);
                    if (col > -1)
                    {
                        this._mouseDownOver = Piece.Other;
                        this._resizing = true;
                        this._colBeingResized = col;
                    }
                    else
                    {
                        this._mouseDownOver = Piece.Other;
                        int sortedCol = this.translateXtoColumn(e.Location.X);
                        if (sortedCol > -1)
                        {
                            if (this._sortedByColumn == sortedCol)
                            {
                                this._sortDescending = !this._sortDescending;
                            }
                            else
                            {
                                this._sortDescending = false;
                            }
                            this._rows.Sort(sortedCol, this._sortDescending);
                            this._sortedByColumn = sortedCol;
                            this.Invalidate();
                        }
                    }
                }
                else if (this._vScrollEnabled && e.Button == MouseButtons.Left && this._vScrollbar.IsVisible(e.Location))//if its a left click on the scroll bar, start scrolling around
                {
                    // Starting a thumb drag saves the press point and current thumb edge;
                    // OnMouseMove then moves the thumb by the distance from this point.
                    this._mouseDownOver = Piece.ScrollBarVertical;
                    this._vScrolling = true;
                    this._scrollingMouseDown = e.Location;
                    this._scrollBarBottomPositionLast.Y = this._scrollBarBottomPosition.Y;
                    this.Invalidate();
                }
                else if (this._vScrollEnabled && e.Location.X > this._vScrollBarRec.Left
                && e.Location.Y < this._vScrollAreaWButtonsRec.Bottom)//if its a left or right click in the bar's vscrollbars region
                {
                    // Clicks in the vertical strip are classified by Y: up button, down button,
                    // track above the thumb, or track below it.
                    if (e.Location.Y > this._vScrollAreaWButtonsRec.Top && e.Location.Y < this._vScrollAreaRec.Top) // User Scroll Up (User clicked on the button to scroll up)
                    {
                        this._mouseDownOver = Piece.ScrollButtonUp;
                        if (this._startRow != 0)
                        {
                            this._startRow--;
                            this.calculateNewVScrollPosition();
                        }
                        this.Invalidate();
                    }
                    else if (e.Location.Y < this._vScrollAreaWButtonsRec.Bottom && e.Location.Y > this._vScrollAreaRec.Bottom)// User Scroll Down
                    {
                        this._mouseDownOver = Piece.ScrollButtonDown;

                        // Scrolls down one row unless the last page is already showing.
                        if (this._startRow + this._vScrollPageSize != this._rows.Count) //Scroll down one if we're not at the bottom
                        {
                            this._startRow += 1;
                            this.calculateNewVScrollPosition();
                        }
                        this.Invalidate();
                    }
                    else if (e.Location.Y < this._vScrollBarRec.Top)// Clicked above scroll bar in scroll area
                    {
                        this._mouseDownOver = Piece.ScrollPageUp;

                        // Page up moves by a whole page, or to the top if less than a page remains
                        // above.
                        if (this._startRow - this._vScrollPageSize >= 0) // Scroll Up a Page
                        {
                            this._startRow = this._startRow - this._vScrollPageSize;
                        }
                        else// Scroll up less than a page
                        {
                            this._startRow = 0;
                        }
                        this.calculateNewVScrollPosition();
                        this.Invalidate(false);
                    }
                    else if (e.Location.Y > this._vScrollBarRec.Bottom) // Clicked below scroll bar in scroll area
                    {
                        this._mouseDownOver = Piece.ScrollPageDown;

                        // Page down moves a page when a full page remains, or otherwise to the
                        // last full page. Example: Count 30, page 10: from 5 to 15, then from 15
                        // to 20.
                        if (this._startRow + this._vScrollPageSize < this._rows.Count - this._vScrollPageSize) // Scroll Down a Page
                        {
                            this._startRow = this._startRow + this._vScrollPageSize;
                        }
                        else if (this._rows.Count - this._vScrollPageSize < 0) // No scrolling
                        {
                            this._startRow = 0;
                        }
                        else // Scroll down less than a page
                        {
                            this._startRow = this._rows.Count - this._vScrollPageSize;
                        }
                        this.calculateNewVScrollPosition();
                        this.Invalidate(false);
                    }
                }
                else if (this._hScrollEnabled && e.Button == MouseButtons.Left && this._hScrollbar.IsVisible(e.Location))//if its a left click on the scroll bar, start scrolling around
                {
                    // Horizontal thumb drag uses the same press point but the X half of the saved
                    // positions.
                    this._mouseDownOver = Piece.ScrollBarHorizontal;
                    this._hScrolling = true;
                    this._scrollingMouseDown = e.Location;
                    this._scrollBarBottomPositionLast.X = this._scrollBarBottomPosition.X;
                    this.Invalidate();
                }
                else if (this._hScrollEnabled && e.Location.Y > this._hScrollAreaRec.Top
                    && e.Location.X < this._hScrollAreaWButtonsRec.Right)//if its a left or right click in the bar's hscrollbars region
                {
                    // Clicks in the horizontal strip are classified by X: left button, right
                    // button, track left of the thumb, or track right of it.
                    if (e.Location.X > this._hScrollAreaWButtonsRec.Left && e.Location.X < this._hScrollAreaRec.Left) // User Scroll Left (User clicked on the left scroll button)
                    {
                        this._mouseDownOver = Piece.ScrollButtonLeft;

                        if (this._scrollBarBottomPosition.X > this._scrollBarBottomMin.X)
                        {
                            this._hScrollLeftPixel -= 20;
                            this.calculateNewHScrollPosition();
                            this.calculateHScrollBarRegion();
                        }
                        this.Invalidate();
                    }
                    else if (e.Location.X < this._hScrollAreaWButtonsRec.Right && e.Location.X > this._hScrollAreaRec.Right)// User Scroll Right
                    {
                        this._mouseDownOver = Piece.ScrollButtonRight;

                        if (this._scrollBarBottomPosition.X < this._scrollBarBottomMax.X)
                        {
                            this._hScrollLeftPixel += 20;
                            this.calculateNewHScrollPosition();
                            this.calculateHScrollBarRegion();
                        }
                        this.Invalidate();
                    }
                    else if (e.Location.X < this._hScrollBarRec.Left)// Clicked left of scroll bar in scroll area
                    {
                        this._mouseDownOver = Piece.ScrollPageLeft;

                        if (this._scrollBarBottomPosition.X > this._scrollBarBottomMin.X) // Scroll Left a Page
                        {
                            // Page left moves one page width in pixels, stopping at offset 0.
                            if (this._hScrollLeftPixel - this._hScrollPageSize < 0)
                            {
                                this._hScrollLeftPixel = 0;
                            }
                            else
                            {
                                this._hScrollLeftPixel = this._hScrollLeftPixel - this._hScrollPageSize;
                            }
                            this.calculateNewHScrollPosition();
                            this.calculateHScrollBarRegion();
                        }
                        this.Invalidate(false);
                    }
                    else if (e.Location.X > this._hScrollBarRec.Right) // Clicked right of scroll bar in scroll area
                    {
                        this._mouseDownOver = Piece.ScrollPageRight;

                        if (this._scrollBarBottomPosition.X < this._scrollBarBottomMax.X) // Scroll Right a Page
                        {
                            // Page right moves one page width but stops where the last column's
                            // right edge reaches the view's right edge. Example: total 900, page
                            // 300, offset 400: 700 > 600, so the offset becomes 600.
                            int totalWidth = 0;
                            for (int i = 0; i < this._cols.Count; i++)
                            {
                                totalWidth += this._cols[i].Width;
                            }

                            if (this._hScrollLeftPixel + this._hScrollPageSize > totalWidth - this._hScrollPageSize)
                            {
                                this._hScrollLeftPixel = totalWidth - this._hScrollPageSize;
                            }
                            else
                            {
                                this._hScrollLeftPixel = this._hScrollLeftPixel + this._hScrollPageSize;
                            }
                            this.calculateNewHScrollPosition();
                        }
                        this.Invalidate(false);
                    }
                } 
                else if (this._hScrollEnabled && e.Location.Y > this._hScrollAreaRec.Top - 1 && this._vScrollEnabled && e.Location.X > this._vScrollBarRec.Left - 1)
                {
                }
                else
                {
                    // Plain row click. Visible slot i is hit when Y lies in (regionStart,
                    // regionStart + 20], and maps to row i + _startRow. Example: headers on, y =
                    // 65: bands (22,42] and (42,62] miss, (62,82] matches slot 2. modifySelection
                    // runs before FocusedRow moves because it uses the old focus as the Shift
                    // anchor.
                    this._mouseDownOver = Piece.Other;
                    int regionStart = 2;
                    if (HeadersVisible)
                    {
                        regionStart += 20;
                    }

                    for (int i = 0; i < this._rows.Count; i++)
                    {
                        if (e.Location.Y > regionStart && e.Location.Y <= regionStart + 20)
                        {
                            i = i + this._startRow;
                            if (i >= this._rows.Count)
                            {
                                break;
                            }
                            this.modifySelection(i);
                            // Remembers the cell under the mouse at press time, so OnMouseUp
                            // toggles its check only if the release lands on the same cell.
                            this._mouseDownCell = this._hoveredCell;
                            this._rows.FocusedRow = i;
                            this.Invalidate(false);
                        }
                        regionStart += _rowHeight;
                    }
                }
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// _hoveredCell is maintained by OnMouseMove for whichever column lies under the cursor;
        /// _mouseDownCell is cleared on every mouse up.
        /// </summary>
        RowItem _hoveredCell;
        RowItem _mouseDownCell;

        /// <summary>
        /// Shortens text until it fits with an ellipsis, measuring single-line. The first cut keeps
        /// the fitted count minus one, trims trailing spaces and appends "…"; up to two more passes
        /// each drop one more character. Example: "Hello world" fitting 7 characters becomes
        /// "Hello…", then "Hell…", then "Hel…". Text may still overflow after three passes, and the
        /// callers' bitmap clipping hides the rest.
        /// </summary>
        private string trimToFit(string text, Size size, Font font, Graphics g)
        {
            int charCount, lineCount;
            string rv = text;

            g.MeasureString(rv, font, (SizeF)size, new StringFormat(StringFormatFlags.NoWrap), out charCount, out lineCount);
            if (charCount < rv.Length)
            {
                rv = rv.Substring(0, Math.Max(charCount - 1, 0)).TrimEnd() + "…";
                g.MeasureString(rv, font, (SizeF)size, new StringFormat(StringFormatFlags.NoWrap), out charCount, out lineCount);
                if (charCount < rv.Length)
                {
                    rv = rv.Substring(0, Math.Max(rv.Length - 2, 0)) + "…";
                    g.MeasureString(rv, font, (SizeF)size, new StringFormat(StringFormatFlags.NoWrap), out charCount, out lineCount);
                    if (charCount < rv.Length)
                    {
                        rv = rv.Substring(0, Math.Max(rv.Length - 2, 0)) + "…";
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Maps an X to a column index. Columns start 2 px in, shifted by the scroll offset, and
        /// both ends are inclusive, so a shared boundary belongs to the left column. Example:
        /// offset 0, widths 100 and 100: x 102 gives 0, x 103 gives 1. Points under an enabled
        /// vertical strip or past the last column give -1.
        /// </summary>
        private int translateXtoColumn(int xPos)
        {
            int start = -_hScrollLeftPixel + 2;
            for (int i = 0; i < this._cols.Count; i++)
            {
                if (xPos >= start && xPos <= start + this._cols[i].Width)
                {
                    int scrollbarWidth = 0;
                    if (this._vScrollEnabled)
                    {
                        scrollbarWidth = this._scrollBarWidth;
                    }
                    if (xPos > this.DisplayRectangle.Right - 3 - scrollbarWidth)
                    {
                        break;
                    }
                    return i;
                }
                start += this._cols[i].Width;
            }
            return -1;
        }

        /// <summary>
        /// Divider hit zones are 3 px either side of each column's right edge, measured from
        /// -offset without the 2 px inset. Example: first width 100, offset 0: x 97 to 103 gives
        /// column 0.
        /// </summary>
        private int translateXtoColumnBar(int xPos)
        {
            int start = -_hScrollLeftPixel;
            for (int i = 0; i < this._cols.Count; i++)
            {
                if (xPos >= start + this._cols[i].Width - 3 && xPos <= start + this._cols[i].Width + 3)
                {
                    return i;
                }
                start += this._cols[i].Width;
            }
            return -1;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // A press and release on the same cell toggles its Checked flag; the flag raises
                // no event, so the repaint below shows the change.
                if (this._hoveredCell == this._mouseDownCell && this._hoveredCell != null)
                {
                    this._mouseDownCell.Checked = !this._mouseDownCell.Checked;
                }

                this._mouseDownOver = Piece.None;
                this._resizing = false;
                this._colBeingResized = -1;
                this._vScrolling = false;
                this._hScrolling = false;
                this._mouseDownCell = null;
                // Regions are recomputed because a column resize during the drag may have changed
                // the total width and so whether the horizontal bar is needed.
                this.calculateRegions();
                this.Invalidate();
                base.OnMouseUp(e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.Enabled)
            {
                // Hover is classified with the same geometry as OnMouseDown, and the control
                // repaints only when the hovered piece changes.
                Piece lastHoveringOver = this._hoveringOver;

                if (e.Button == MouseButtons.Left && e.Location.Y < 23 && this._headersVisible)
                {
                    this._hoveringOver = Piece.Other;
                }
                else if (this._vScrollEnabled && this._vScrollbar.IsVisible(e.Location))
                {
                    this._hoveringOver = Piece.ScrollBarVertical;
                }
                else if (this._vScrollEnabled && e.Location.X > this._vScrollBarRec.Left && e.Location.Y < this._vScrollAreaWButtonsRec.Bottom)
                {
                    if (e.Location.Y > this._vScrollAreaWButtonsRec.Top && e.Location.Y < this._vScrollAreaRec.Top)
                    {
                        this._hoveringOver = Piece.ScrollButtonUp;
                    }
                    else if (e.Location.Y < this._vScrollAreaWButtonsRec.Bottom && e.Location.Y > this._vScrollAreaRec.Bottom)
                    {
                        this._hoveringOver = Piece.ScrollButtonDown;
                    }
                    else if (e.Location.Y < this._vScrollBarRec.Top)
                    {
                        this._hoveringOver = Piece.ScrollPageUp;
                    }
                    else if (e.Location.Y > this._vScrollBarRec.Bottom)
                    {
                        this._hoveringOver = Piece.ScrollPageDown;
                    }
                }
                else if (this._hScrollEnabled && this._hScrollbar.IsVisible(e.Location))
                {
                    this._hoveringOver = Piece.ScrollBarHorizontal;
                }
                else if (this._hScrollEnabled && e.Location.Y > this._hScrollAreaRec.Top && e.Location.X < this._hScrollAreaWButtonsRec.Right)
                {
                    if (e.Location.X > this._hScrollAreaWButtonsRec.Left && e.Location.X < this._hScrollAreaRec.Left)
                    {
                        this._hoveringOver = Piece.ScrollButtonLeft;
                    }
                    else if (e.Location.X < this._hScrollAreaWButtonsRec.Right && e.Location.X > this._hScrollAreaRec.Right)
                    {
                        this._hoveringOver = Piece.ScrollButtonRight;
                    }
                    else if (e.Location.X < this._hScrollBarRec.Left)
                    {
                        this._hoveringOver = Piece.ScrollPageLeft;
                    }
                    else if (e.Location.X > this._hScrollBarRec.Right)
                    {
                        this._hoveringOver = Piece.ScrollPageRight;
                    }
                }
                else
                {
                    this._hoveringOver = Piece.Other;
                }

                if (this._hoveringOver != lastHoveringOver)
                {
                    this.Invalidate();
                }

                if (this._headersVisible)
                {
                    // While resizing, the width is the mouse X minus the column's on-screen left
                    // edge, which is 2 plus the widths before it minus the scroll offset. Example:
                    // column 1 after a 100 px column, offset 0, mouse at 250 gives 250 - 102 =
                    // 148. The setter clamps results under 15.
                    if (this._resizing)
                    {
                        int totalX = 2;
                        for (int i = 0; i < this._colBeingResized; i++)
                        {
                            totalX += this._cols[i].Width;
                        }
                        if (this._cols[this._colBeingResized].Width != e.Location.X - (totalX - this._hScrollLeftPixel))
                        {
                            this._cols[this._colBeingResized].Width = e.Location.X - (totalX - this._hScrollLeftPixel);
                            this.calculateNewHScrollPosition();
                            this.Invalidate();
                        }
                    }
                    else if (e.Location.Y < 23)
                    {
                        // Outside a resize, the cursor shows a split shape over header dividers so
                        // users can find the resize zones.
                        if (this.translateXtoColumnBar(e.Location.X) > -1)
                        {
                            this.Cursor = Cursors.VSplit;
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }

                if (this._vScrolling)
                {
                    // No movement since the press ends this call early, which also skips the
                    // hovered-cell update and base.OnMouseMove.
                    if (e.Location.Y == this._scrollingMouseDown.Y)
                    {
                        return;
                    }
                    else if (e.Location.Y > this._scrollingMouseDown.Y)// Scroll down
                    {
                        // The thumb edge becomes the saved edge plus the drag distance, capped at
                        // Max. Example: pressed with the bottom at 50, mouse moved 10 px down
                        // gives 60. calculateStartRow then turns the edge into a row.
                        int scrollDown = e.Location.Y - this._scrollingMouseDown.Y;
                        if (this._scrollBarBottomPositionLast.Y + scrollDown <= this._scrollBarBottomMax.Y)
                        {
                            if (this._scrollBarBottomPosition.Y != this._scrollBarBottomPositionLast.Y + scrollDown)
                            {
                                this._scrollBarBottomPosition.Y = this._scrollBarBottomPositionLast.Y + scrollDown;
                                this.calculateStartRow();
                                this.Invalidate();
                            }
                        }
                        else
                        {
                            if (this._scrollBarBottomPosition.Y != this._scrollBarBottomMax.Y)
                            {
                                this._scrollBarBottomPosition.Y = this._scrollBarBottomMax.Y;
                                this.calculateStartRow();
                                this.Invalidate();
                            }
                        }
                    }
                    else if (e.Location.Y < this._scrollingMouseDown.Y)// Scroll up
                    {
                        // Upward drag mirrors the downward case and stops at Min; position and row
                        // are updated only when the edge actually changes.
                        int scrollUp = this._scrollingMouseDown.Y - e.Location.Y;
                        if (this._scrollBarBottomPositionLast.Y - scrollUp >= this._scrollBarBottomMin.Y)
                        {
                            if (this._scrollBarBottomPosition.Y != this._scrollBarBottomPositionLast.Y - scrollUp)
                            {
                                this._scrollBarBottomPosition.Y = this._scrollBarBottomPositionLast.Y - scrollUp;
                                this.calculateStartRow();
                                this.Invalidate();
                            }
                        }
                        else
                        {
                            if (this._scrollBarBottomPosition.Y != this._scrollBarBottomMin.Y)
                            {
                                this._scrollBarBottomPosition.Y = this._scrollBarBottomMin.Y;
                                this.calculateStartRow();
                                this.Invalidate();
                            }
                        }
                    }
                }
                else if (this._hScrolling)
                {
                    if (e.Location.X == this._scrollingMouseDown.X)
                    {
                        return;
                    }
                    else if (e.Location.X > this._scrollingMouseDown.X)// Scroll right
                    {
                        // Horizontal drag works like the vertical one; calculateLeftPixel turns
                        // the edge into a pixel offset, and the thumb is rebuilt at once so it
                        // follows the mouse.
                        int scrollLeft = e.Location.X - this._scrollingMouseDown.X;
                        if (this._scrollBarBottomPositionLast.X + scrollLeft <= this._scrollBarBottomMax.X)
                        {
                            if (this._scrollBarBottomPosition.X != this._scrollBarBottomPositionLast.X + scrollLeft)
                            {
                                this._scrollBarBottomPosition.X = this._scrollBarBottomPositionLast.X + scrollLeft;
                                this.calculateLeftPixel();
                                this.calculateHScrollBarRegion();
                                this.Invalidate();
                            }
                        }
                        else
                        {
                            if (this._scrollBarBottomPosition.X != this._scrollBarBottomMax.X)
                            {
                                this._scrollBarBottomPosition.X = this._scrollBarBottomMax.X;
                                this.calculateLeftPixel();
                                this.calculateHScrollBarRegion();
                                this.Invalidate();
                            }
                        }
                    }
                    else if (e.Location.X < this._scrollingMouseDown.X)// Scroll left
                    {
                        // Leftward drag stops at Min.
                        int scrollRight = this._scrollingMouseDown.X - e.Location.X;
                        if (this._scrollBarBottomPositionLast.X - scrollRight >= this._scrollBarBottomMin.X)
                        {
                            if (this._scrollBarBottomPosition.X != this._scrollBarBottomPositionLast.X - scrollRight)
                            {
                                this._scrollBarBottomPosition.X = this._scrollBarBottomPositionLast.X - scrollRight;
                                this.calculateLeftPixel();
                                this.calculateHScrollBarRegion();
                                this.Invalidate();
                            }
                        }
                        else
                        {
                            if (this._scrollBarBottomPosition.X != this._scrollBarBottomMin.X)
                            {
                                this._scrollBarBottomPosition.X = this._scrollBarBottomMin.X;
                                this.calculateLeftPixel();
                                this.calculateHScrollBarRegion();
                                this.Invalidate();
                            }
                        }
                    }
                }

                // The hovered cell is found from the column under X and the row band under Y,
                // walking visible rows from _startRow in _rowHeight steps. Positions above the
                // first row or below the last row clear it, and a repaint happens only when the
                // cell changes.
                int overCell = this.translateXtoColumn(e.Location.X);
                if (overCell > -1)
                {
                    int topHeight = 2;
                    if (this._headersVisible)
                    {
                        topHeight += this._headerHeight;
                    }

                    if (e.Location.Y < topHeight)
                    {
                        if (this._hoveredCell != null)
                        {
                            this._hoveredCell = null;
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        for (int i = this._startRow; i < this._startRow + this._vScrollPageSize + 1; i++)
                        {
                            if (i > this._rows.Count - 1)
                            {
                                if (this._hoveredCell != null)
                                {
                                    this._hoveredCell = null;
                                    this.Invalidate();
                                }
                                break;
                            }
                            topHeight += this._rowHeight;
                            if (e.Location.Y < topHeight)
                            {
                                if (this._hoveredCell == this._rows[i][overCell])
                                {
                                    break;
                                }
                                this._hoveredCell = this._rows[i][overCell];
                                this.Invalidate();
                                break;
                            }
                        }
                    }
                }
                else if (this._hoveredCell != null)
                {
                    this._hoveredCell = null;
                    this.Invalidate();
                }
                base.OnMouseMove(e);
            }
        }

        /// <summary>
        /// Marks Up and Down, with or without Shift, as input keys so the form does not use them to
        /// move focus, and OnKeyDown receives them.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys keys = keyData;
            switch (keys)
            {
                case Keys.Up:
                    {
                        return true;
                    }
                case Keys.Down:
                    {
                        return true;
                    }
                case (Keys.Shift | Keys.Up):
                    {
                        return true;
                    }
                case (Keys.Shift | Keys.Down):
                    {
                        return true;
                    }
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.Enabled)
            {
                // All navigation is skipped on an empty list; base.OnKeyDown still runs.
                if (this._rows.Count > 0)
                {
                    RowCollection rows = this._rows;

                    if (e.KeyCode == Keys.Down)
                    {
                        // On the last row Down does nothing. With no focus (-1), Down moves focus
                        // to row 0.
                        if (rows.FocusedRow >= this._rows.Count - 1)
                        {
                            base.OnKeyDown(e);
                            return;
                        }

                        // A plain arrow, or any arrow when MultiSelect is off, replaces the
                        // selection.
                        if (((e.Modifiers & Keys.Control) == 0 && (e.Modifiers & Keys.Shift) == 0) || this.MultiSelect == false)
                        {
                            rows.SelectionClear();
                        }
                        rows.FocusedRow += 1;

                        // With MultiSelect, plain and Shift arrows add the new row, Ctrl alone
                        // moves focus without selecting, and Ctrl+Shift adds.
                        if (this.MultiSelect)
                        {
                            if ((e.Modifiers & Keys.Control) == 0 || ((e.Modifiers & Keys.Control) == Keys.Control && (e.Modifiers & Keys.Shift) == Keys.Shift))
                            {
                                rows.SelectionAdd(rows.FocusedRow);
                            }
                        }
                        else
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }

                        // When focus moves below the last full visible row, the view scrolls one
                        // row. Example: _startRow 0, page 5, focus 4 to 5: 5 > 4, so _startRow
                        // becomes 1.
                        if (rows.FocusedRow > this._startRow + this._vScrollPageSize - 1)
                        {
                            this._startRow += 1;
                            this.calculateNewVScrollPosition();
                        }
                        this.Invalidate();
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        // Up does nothing at row 0 or when no row is focused.
                        if (rows.FocusedRow <= 0)
                        {
                            base.OnKeyDown(e);
                            return;
                        }

                        if (((e.Modifiers & Keys.Control) == 0 && (e.Modifiers & Keys.Shift) == 0) || this.MultiSelect == false)
                        {
                            rows.SelectionClear();
                        }
                        rows.FocusedRow -= 1;

                        if (this.MultiSelect)
                        {
                            if ((e.Modifiers & Keys.Control) == 0 || ((e.Modifiers & Keys.Control) == Keys.Control && (e.Modifiers & Keys.Shift) == Keys.Shift))
                            {
                                rows.SelectionAdd(rows.FocusedRow);
                            }
                        }
                        else
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }

                        // Scrolls up one row when focus moves above the first visible row.
                        if (rows.FocusedRow < this._startRow)
                        {
                            this._startRow -= 1;
                            this.calculateNewVScrollPosition();
                        }
                        this.Invalidate();
                    }
                    else if (e.KeyCode == Keys.End)
                    {
                        // End keeps the selection only when Ctrl is held with MultiSelect on.
                        if ((e.Modifiers & Keys.Control) == 0 || this.MultiSelect == false)
                        {
                            rows.SelectionClear();
                        }

                        // The old focus is kept so Shift can select everything between it (row 0
                        // when no row is focused) and the new end.
                        int origFocusedRow = rows.FocusedRow;

                        // Focus jumps to the last row. With Shift and MultiSelect, every row from
                        // the old focus to the end is added.
                        rows.FocusedRow = rows.Count - 1;
                        if ((e.Modifiers & Keys.Shift) == Keys.Shift)
                        {
                            if (this.MultiSelect)
                            {
                                for (int i = Math.Max(origFocusedRow, 0); i <= rows.FocusedRow; i++)
                                {
                                    rows.SelectionAdd(i);
                                }
                            }
                            else
                            {
                                rows.SelectionAdd(rows.FocusedRow);
                            }
                        }
                        else if ((e.Modifiers & Keys.Control) == 0)
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }
                        else if (this.MultiSelect == false)
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }


                        // Scrolls so the last page is shown, or to the top when all rows fit.
                        if (this._rows.Count - this._vScrollPageSize > 0)
                        {
                            this._startRow = this._rows.Count - this._vScrollPageSize;
                        }
                        else
                        {
                            this._startRow = 0;
                        }
                        this.calculateNewVScrollPosition();
                        this.Invalidate();
                    }
                    else if (e.KeyCode == Keys.Home)
                    {
                        // Home mirrors End: focus goes to row 0, and Shift selects from the old
                        // focus down to 0.
                        if ((e.Modifiers & Keys.Control) == 0 || this.MultiSelect == false)
                        {
                            rows.SelectionClear();
                        }

                        int origFocusedRow = rows.FocusedRow;

                        rows.FocusedRow = 0;
                        if ((e.Modifiers & Keys.Shift) == Keys.Shift)
                        {
                            if (this.MultiSelect)
                            {
                                for (int i = origFocusedRow; i >= 0; i--)
                                {
                                    rows.SelectionAdd(i);
                                }
                            }
                            else
                            {
                                rows.SelectionAdd(rows.FocusedRow);
                            }
                        }
                        else if ((e.Modifiers & Keys.Control) == 0)
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }
                        else if (this.MultiSelect == false)
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }

                        this._startRow = 0;
                        this.calculateNewVScrollPosition();
                        this.Invalidate();
                    }
                    else if (e.KeyCode == Keys.PageDown)
                    {
                        if ((e.Modifiers & Keys.Control) == 0 || this.MultiSelect == false)
                        {
                            rows.SelectionClear();
                        }

                        // PageDown scrolls with the same rule as a click below the vertical thumb,
                        // then moves focus to the last visible row. Example: Count 30, page 10,
                        // _startRow 0 gives _startRow 10 and focus 19.
                        if (this._startRow + this._vScrollPageSize < this._rows.Count - this._vScrollPageSize) // Scroll Down a Page
                        {
                            this._startRow = this._startRow + this._vScrollPageSize;
                        }
                        else if (this._rows.Count - this._vScrollPageSize < 0) // No scrolling
                        {
                            this._startRow = 0;
                        }
                        else // Scroll down less than a page
                        {
                            this._startRow = this._rows.Count - this._vScrollPageSize;
                        }

                        int origFocusedRow = rows.FocusedRow;
                        // When the page reaches past the last row, focus goes to the last row
                        // instead.
                        if (this._startRow + this._vScrollPageSize - 1 > this._rows.Count - 1)
                        {
                            rows.FocusedRow = this._rows.Count - 1;
                        }
                        else
                        {
                            rows.FocusedRow = this._startRow + this._vScrollPageSize - 1;
                        }

                        if ((e.Modifiers & Keys.Shift) == Keys.Shift)
                        {
                            if (this.MultiSelect)
                            {
                                // Shift selects from the old focus, or row 0 when none, through
                                // the new focus.
                                for (int i = Math.Max(origFocusedRow, 0); i <= rows.FocusedRow; i++)
                                {
                                    rows.SelectionAdd(i);
                                }
                            }
                            else
                            {
                                rows.SelectionAdd(rows.FocusedRow);
                            }
                        }
                        else if ((e.Modifiers & Keys.Control) == 0)
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }
                        else if (this.MultiSelect == false)
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }

                        this.calculateNewVScrollPosition();
                        this.Invalidate();
                    }
                    else if (e.KeyCode == Keys.PageUp)
                    {
                        if ((e.Modifiers & Keys.Control) == 0 || this.MultiSelect == false)
                        {
                            rows.SelectionClear();
                        }

                        // PageUp scrolls up a page or to the top, then focuses the first visible
                        // row.
                        if (this._startRow - this._vScrollPageSize >= 0) // Scroll Up a Page
                        {
                            this._startRow = this._startRow - this._vScrollPageSize;
                        }
                        else// Scroll up less than a page
                        {
                            this._startRow = 0;
                        }

                        int origFocusedRow = rows.FocusedRow;
                        rows.FocusedRow = this._startRow;

                        if ((e.Modifiers & Keys.Shift) == Keys.Shift)
                        {
                            if (this.MultiSelect)
                            {
                                // Shift selects from the new focus up to the old one.
                                for (int i = rows.FocusedRow; i <= origFocusedRow; i++)
                                {
                                    rows.SelectionAdd(i);
                                }
                            }
                            else
                            {
                                rows.SelectionAdd(rows.FocusedRow);
                            }
                        }
                        else if ((e.Modifiers & Keys.Control) == 0)
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }
                        else if (this.MultiSelect == false)
                        {
                            rows.SelectionAdd(rows.FocusedRow);
                        }

                        this.calculateNewVScrollPosition();
                        this.Invalidate();
                    }
                    else if (e.KeyData == (Keys.A | Keys.Control))
                    {
                        this.Rows.SelectAll();
                        this.Invalidate();
                    }
                }
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Applies a row click to the selection using the live modifier state rather than the mouse
        /// event's. Ctrl+Shift adds the range from the focused row to the click, Ctrl toggles the
        /// clicked row, Shift replaces the selection with that range, and a plain click selects
        /// only that row. With MultiSelect off, every click is treated as plain.
        /// </summary>
        private void modifySelection(int index)
        {
            bool ctrlHeld;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                ctrlHeld = true;
            }
            else
            {
                ctrlHeld = false;
            }
            bool shiftHeld;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                shiftHeld = true;
            }
            else
            {
                shiftHeld = false;
            }

            if (ctrlHeld && shiftHeld && this.MultiSelect)
            {
                // With no focused row, the range starts at row 0. Example: no focus, Ctrl+Shift
                // click on row 3 adds rows 0 to 3.
                if (this._rows.FocusedRow == -1)
                {
                    this._rows.FocusedRow = 0;
                }

                // The range runs between the focus anchor and the clicked index in either
                // direction; SelectionAdd skips rows already selected, so overlapping ranges add
                // nothing twice.
                if (this._rows.FocusedRow == index)
                {
                    this._rows.SelectionAdd(index);
                }
                else if (this._rows.FocusedRow < index)
                {
                    for (int i = this._rows.FocusedRow; i <= index; i++)
                    {
                        this._rows.SelectionAdd(i);
                    }
                }
                else
                {
                    for (int i = index; i <= this._rows.FocusedRow; i++)
                    {
                        this._rows.SelectionAdd(i);
                    }
                }

                return;
            }
            else if (ctrlHeld && this.MultiSelect)
            {
                // Ctrl toggles membership of just the clicked row and leaves the rest of the
                // selection alone.
                if (this._rows.SelectionContains(this._rows[index]))
                {
                    this._rows.SelectionRemove(this._rows[index]);
                    return;
                }
                else
                {
                    this._rows.SelectionAdd(index);
                    return;
                }
            }
            else if (shiftHeld && this.MultiSelect)
            {
                if (this._rows.FocusedRow == -1)
                {
                    this._rows.FocusedRow = 0;
                }

                // Shift first clears the selection. Example: focus 2, Shift click on row 5 leaves
                // rows 2 to 5 selected. OnMouseDown then moves focus to 5, which becomes the next
                // anchor.
                this._rows.SelectionClear();
                if (this._rows.FocusedRow == index)
                {
                    this._rows.SelectionAdd(index);
                }
                else if (this._rows.FocusedRow < index)
                {
                    for (int i = this._rows.FocusedRow; i <= index; i++)
                    {
                        this._rows.SelectionAdd(i);
                    }
                }
                else
                {
                    for (int i = index; i <= this._rows.FocusedRow; i++)
                    {
                        this._rows.SelectionAdd(i);
                    }
                }

                return;
            }

            // Plain click, or any click with MultiSelect off: the clicked row alone is selected.
            this._rows.SelectionClear();
            this._rows.SelectionAdd(index);
        }


        #region RowCollection Events
        /// <summary>
        /// Cell additions and removals can change the longest text, so a single column is
        /// re-measured on the next paint.
        /// </summary>
        private void rows_RowItemAdded(object o, RowItem rowitem)
        {
            this._calculateColWidth = true;
            this.Invalidate();
        }

        private void rows_RowItemRemoved(object o, RowItem rowitem)
        {
            this._calculateColWidth = true;
            this.Invalidate();
        }

        /// <summary>
        /// Row count changed: page sizes, scroll bar visibility and the thumb size all depend on
        /// it.
        /// </summary>
        private void rows_RowRemoved(object o, Row row)
        {
            this._calculateColWidth = true;
            this.calculateRegions();
            this.calculateNewVScrollPosition();
            this.Invalidate();
        }

        /// <summary>
        /// With an active sort column, each added row triggers a full re-sort so new rows appear in
        /// order. Bulk adds therefore sort once per row.
        /// </summary>
        private void rows_RowAdded(object o, Row row)
        {
            this._calculateColWidth = true;
            if (this._sortedByColumn > -1)
            {
                this._rows.Sort(this._sortedByColumn, this._sortDescending);
            }
            this.calculateRegions();
            this.calculateNewVScrollPosition();
            this.Invalidate();
        }

        private void rows_RowsCleared(object sender)
        {
            this._calculateColWidth = true;
            this.calculateRegions();
            this.calculateNewVScrollPosition();
            this.Invalidate();
        }

        /// <summary>
        /// Only marks the width for re-measuring; no repaint is requested, so an edited text shows
        /// at the next paint from any cause.
        /// </summary>
        private void rows_RowTextChanged(object o, RowItem rowItem)
        {
            this._calculateColWidth = true;
        }

        /// <summary>
        /// Forwards the collection's selection change to the public event and repaints the
        /// highlight.
        /// </summary>
        private void rows_RowSelectionChanged(object o)
        {
            this.OnRowSelectionChanged();
            this.Invalidate();
        }
        #endregion

        #region ColumnCollection Events

        /// <summary>
        /// Column events clear the sort indicator, since indexes may now refer to different
        /// columns, and recompute layout on both axes.
        /// </summary>
        private void cols_ColumnsCleared(object o)
        {
            this._sortedByColumn = -1;
            this.calculateRegions();
            this.calculateNewVScrollPosition();
            this.calculateNewHScrollPosition();
            this.Invalidate();
        }

        /// <summary>
        /// Removing a column shifts later columns' indexes, so the old sort column index is no
        /// longer valid.
        /// </summary>
        private void cols_ColumnRemoved(object o, Column col)
        {
            this._sortedByColumn = -1;
            this.calculateRegions();
            this.calculateNewVScrollPosition();
            this.calculateNewHScrollPosition();
            this.Invalidate();
        }

        /// <summary>
        /// Adding a column can push the total width past the page and enable the horizontal bar.
        /// </summary>
        private void cols_ColumnAdded(object o, Column col)
        {
            this._sortedByColumn = -1;
            this.calculateRegions();
            this.calculateNewVScrollPosition();
            this.calculateNewHScrollPosition();
            this.Invalidate();
        }
        #endregion

        #region calculateRegions and others...

        private void calculateRegions()
        {
            // Decides which bars are needed and builds their strip rectangles and arrow paths.
            // Both Enabled flags are cleared first and set only below, so a bar that is no longer
            // needed turns off.
            lock (_sync)
            {
                this._vScrollEnabled = false;
                this._hScrollEnabled = false;

                int currentHeight = 2;
                if (this._headersVisible)
                {
                    currentHeight += this._headerHeight;
                }
                // Total content height is the header offset plus all rows; it decides whether the
                // vertical bar is needed.
                int vHeight = currentHeight + (this._rowHeight * this._rows.Count);
                int totalColWidth = 0;
                for (int i = 0; i < this._cols.Count; i++)
                {
                    totalColWidth += this._cols[i].Width;
                }

                int vHeight2 = DisplayRectangle.Height - 2;
                // This test reads _hScrollPageSize as left by the previous call; it is recomputed
                // further down in this method.
                if (totalColWidth > this._hScrollPageSize || this._alwaysShowHorizontalScrollBar)
                {
                    // Page size counts whole rows below the header, minus the horizontal strip
                    // when present. Example: height 106, header offset 22, no horizontal bar: (106
                    // - 22) / 20 = 4 rows.
                    this._vScrollPageSize = (this.DisplayRectangle.Height - currentHeight - _scrollBarWidth) / this._rowHeight;
                    vHeight2 -= this._scrollBarWidth;
                }
                else
                {
                    this._vScrollPageSize = (this.DisplayRectangle.Height - currentHeight) / this._rowHeight;
                }

                // The strip is laid out when content overflows or the bar is forced; a forced bar
                // on content that fits stays disabled.
                if (vHeight > vHeight2 || this._alwaysShowVerticalScrollBar)
                {
                    this._vScrollEnabled = (vHeight >= vHeight2);
                    // With a horizontal bar present, the vertical strip stops one bar width above
                    // the bottom to leave the corner square free.
                    if (totalColWidth > this._hScrollPageSize || this._alwaysShowHorizontalScrollBar)
                    {
                        int torp = currentHeight - 1;
                        this._vScrollAreaWButtonsRec = Rectangle.FromLTRB(
                            this.DisplayRectangle.Right - this._scrollBarWidth - 2,
                            torp,
                            this.DisplayRectangle.Right - 2,
                            this.DisplayRectangle.Bottom - 2 - _scrollBarWidth);
                        this._vScrollAreaRec = Rectangle.FromLTRB(
                            this.DisplayRectangle.Right - this._scrollBarWidth - 2,
                            torp + this._scrollBarWidth,
                            this.DisplayRectangle.Right - 2,
                            this.DisplayRectangle.Bottom - 2 - _scrollBarWidth * 2);
                    }
                    else
                    {
                        int torp = currentHeight - 1;
                        this._vScrollAreaWButtonsRec = Rectangle.FromLTRB(
                            this.DisplayRectangle.Right - this._scrollBarWidth - 2,
                            torp,
                            this.DisplayRectangle.Right - 2,
                            this.DisplayRectangle.Bottom - 2);
                        this._vScrollAreaRec = Rectangle.FromLTRB(
                            this.DisplayRectangle.Right - this._scrollBarWidth - 2,
                            torp + this._scrollBarWidth,
                            this.DisplayRectangle.Right - 2,
                            this.DisplayRectangle.Bottom - 2 - _scrollBarWidth);
                    }
                    // Arrow triangles scale with the bar width. With width 16, the up arrow's tip
                    // sits 8 px across and 3 px down, and its base runs 10 px down from 4 to 12 px
                    // across. The down arrow mirrors it from the bottom.
                    this._scrollUpButton = new GraphicsPath();
                    this._scrollUpButton.AddLine(
                        this._vScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 2.0f),
                        this._vScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 5.333f),
                        this._vScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 4.0f),
                        this._vScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 1.6f));
                    this._scrollUpButton.AddLine(
                        this._vScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 4.0f),
                        this._vScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 1.6f),
                        this._vScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 4.0f),
                        this._vScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 1.6f));
                    this._scrollUpButton.AddLine(
                        this._vScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 4.0f),
                        this._vScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 1.6f),
                        this._vScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 2.0f),
                        this._vScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 5.333f));
                    this._scrollUpButton.CloseFigure();
                    this._scrollDownButton = new GraphicsPath();
                    this._scrollDownButton.AddLine(
                        this._vScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 2.0f),
                        this._vScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 5.333f),
                        this._vScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 4.0f),
                        this._vScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 1.6f));
                    this._scrollDownButton.AddLine(
                        this._vScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 4.0f),
                        this._vScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 1.6f),
                        this._vScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 4.0f),
                        this._vScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 1.6f));
                    this._scrollDownButton.AddLine(
                        this._vScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 4.0f),
                        this._vScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 1.6f),
                        this._vScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 2.0f),
                        this._vScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 5.333f));
                    this._scrollDownButton.CloseFigure();

                }

                // The horizontal page width is the client width minus 4 px of border, and minus
                // the vertical strip when that strip is shown.
                if (vHeight > this.DisplayRectangle.Height - 2 || this._alwaysShowVerticalScrollBar)
                {
                    this._hScrollPageSize = this.DisplayRectangle.Width - 4 - this._scrollBarWidth;
                }
                else
                {
                    this._hScrollPageSize = this.DisplayRectangle.Width - 4;
                }
                if (totalColWidth > this._hScrollPageSize || this._alwaysShowHorizontalScrollBar)
                {
                    // A forced horizontal bar is laid out but left disabled while the columns fit.
                    this._hScrollEnabled = totalColWidth > this._hScrollPageSize;
                    if (vHeight > this.DisplayRectangle.Height - 2 || this._alwaysShowVerticalScrollBar)
                    {
                        this._hScrollPageSize = this.DisplayRectangle.Width - 4 - this._scrollBarWidth;
                        // With a vertical strip present, the horizontal strip stops short of it to
                        // leave the corner square.
                        this._hScrollAreaWButtonsRec = Rectangle.FromLTRB(
                            this.DisplayRectangle.Left + 1,
                            this.DisplayRectangle.Bottom - this._scrollBarWidth - 2,
                            this.DisplayRectangle.Right - 2 - this._scrollBarWidth,
                            this.DisplayRectangle.Bottom - 2);
                        this._hScrollAreaRec = Rectangle.FromLTRB(
                            this.DisplayRectangle.Left + 1 + this._scrollBarWidth,
                            this.DisplayRectangle.Bottom - this._scrollBarWidth - 2,
                            this.DisplayRectangle.Right - 2 - this._scrollBarWidth * 2,
                            this.DisplayRectangle.Bottom - 2);

                    }
                    else
                    {
                        this._hScrollPageSize = this.DisplayRectangle.Width - 4;
                        this._hScrollAreaWButtonsRec = Rectangle.FromLTRB(
                            this.DisplayRectangle.Left + 1,
                            this.DisplayRectangle.Bottom - this._scrollBarWidth - 2,
                            this.DisplayRectangle.Right - 2,
                            this.DisplayRectangle.Bottom - 2);
                        this._hScrollAreaRec = Rectangle.FromLTRB(
                            this.DisplayRectangle.Left + 1 + this._scrollBarWidth,
                            this.DisplayRectangle.Bottom - this._scrollBarWidth - 2,
                            this.DisplayRectangle.Right - 2 - this._scrollBarWidth,
                            this.DisplayRectangle.Bottom - 2);
                    }
                    // Left and right arrows use the same 16-based proportions as the vertical
                    // ones, rotated.
                    this._scrollLeftButton = new GraphicsPath();
                    this._scrollLeftButton.AddLine(
                        this._hScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 5.333f),
                        this._hScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 2.0f),
                        this._hScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 1.6f),
                        this._hScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 4.0f));
                    this._scrollLeftButton.AddLine(
                        this._hScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 1.6f),
                        this._hScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 4.0f),
                        this._hScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 1.6f),
                        this._hScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 4.0f));
                    this._scrollLeftButton.AddLine(
                        this._hScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 1.6f),
                        this._hScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 4.0f),
                        this._hScrollAreaWButtonsRec.Left + (this._scrollBarWidth / 5.333f),
                        this._hScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 2.0f));
                    this._scrollLeftButton.CloseFigure();
                    this._scrollRightButton = new GraphicsPath();
                    this._scrollRightButton.AddLine(this._hScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 5.333f), this._hScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 2.0f), this._hScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 1.6f), this._hScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 4.0f));
                    this._scrollRightButton.AddLine(this._hScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 1.6f), this._hScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 4.0f), this._hScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 1.6f), this._hScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 4.0f));
                    this._scrollRightButton.AddLine(this._hScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 1.6f), this._hScrollAreaWButtonsRec.Bottom - (this._scrollBarWidth / 4.0f), this._hScrollAreaWButtonsRec.Right - (this._scrollBarWidth / 5.333f), this._hScrollAreaWButtonsRec.Top + (this._scrollBarWidth / 2.0f));
                    this._scrollRightButton.CloseFigure();
                }
                else
                {
                    // When no horizontal bar is laid out, the columns snap back to the left edge.
                    this._hScrollLeftPixel = 0;
                }
            }
        }

        /// <summary>
        /// updates the scroll positions
        /// </summary>
        private void calculateNewVScrollPosition()
        {
            // Places the vertical thumb to match _startRow, then clamps _startRow so the last page
            // is always full. It returns before the first layout, while the strip has no height.
            lock (_sync)
            {
                if (this._vScrollAreaWButtonsRec.Height == 0)
                {
                    return;
                }
                this.calculateVScrollBarRegion();

                // The two ends are mapped directly; positions in between come from the scan below.
                if (this._startRow == 0)
                {
                    this._scrollBarBottomPosition.Y = this._scrollBarBottomMin.Y;
                }
                else if (this._startRow == this._rows.Count - this._vScrollPageSize)
                {
                    this._scrollBarBottomPosition.Y = this._scrollBarBottomMax.Y;
                }
                else
                {
                    // Scans every pixel from Min to Max and keeps the last one whose proportional
                    // row equals _startRow. Example: Min 50, Max 88, Count 30, page 4, _startRow
                    // 13: pixels 69 and 70 map to row 13, so the thumb bottom becomes 70.
                    int max = this._scrollBarBottomMax.Y - this._scrollBarBottomMin.Y;

                    for (int i = this._scrollBarBottomMin.Y; i < this._scrollBarBottomMax.Y; i++)
                    {
                        int i2 = this._scrollBarBottomMax.Y - i;
                        double perc = (double)(max - i2) / (double)max;
                        if (this._startRow == (int)((this._rows.Count - this._vScrollPageSize) * perc))
                        {
                            this._scrollBarBottomPosition.Y = i;
                        }
                    }
                }

                // Runs after the thumb is placed: when rows were removed or the page grew,
                // _startRow is pulled back to the last full page, or to 0 when all rows fit.
                if (this._startRow + this._vScrollPageSize > this._rows.Count)
                {
                    if (this._rows.Count - this._vScrollPageSize < 0)
                    {
                        this._startRow = 0;
                    }
                    else
                    {
                        this._startRow = this._rows.Count - this._vScrollPageSize;
                    }
                }
            }
        }

        /// <summary>
        /// Places the horizontal thumb for _hScrollLeftPixel; public unlike its vertical
        /// counterpart, and returns before the first layout while the strip has no width.
        /// </summary>
        public void calculateNewHScrollPosition()
        {
            lock (_sync)
            {
                if (this._hScrollAreaWButtonsRec.Width <= 0)
                {
                    return;
                }

                int totalWidth = 0;
                for (int i = 0; i < this._cols.Count; i++)
                {
                    totalWidth += this._cols[i].Width;
                }

                this.calculateHScrollBarRegion();

                // Offset 0 and any offset at or beyond the scrollable range map straight to the
                // track ends.
                if (this._hScrollLeftPixel == 0)
                {
                    this._scrollBarBottomPosition.X = this._scrollBarBottomMin.X;
                }
                else if (this._hScrollLeftPixel >= totalWidth - this._hScrollPageSize)
                {
                    this._scrollBarBottomPosition.X = this._scrollBarBottomMax.X;
                }
                else
                {
                    // Keeps the last pixel whose mapped offset does not exceed the current offset.
                    // Example: Min 60, Max 200, total 600, page 300, offset 150: pixel 130 maps to
                    // exactly 150 and 131 to 152, so the thumb's right edge becomes 130.
                    int max = this._scrollBarBottomMax.X - this._scrollBarBottomMin.X;

                    int i = this._scrollBarBottomMin.X;
                    for (; i < this._scrollBarBottomMax.X; i++)
                    {
                        int i2 = this._scrollBarBottomMax.X - i;
                        double perc = (double)(max - i2) / (double)max;
                        if (this._hScrollLeftPixel >= (int)((totalWidth - this._hScrollPageSize) * perc))
                        {
                            this._scrollBarBottomPosition.X = i;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of the vertical mapping: the thumb's share of its travel, times the scrollable
        /// row count. Example: bottom 70 with Min 50 and Max 88 gives 20/38, times 26 = 13.68, so
        /// _startRow 13. The result is capped at the last full page.
        /// </summary>
        private void calculateStartRow()
        {
            int max = this._scrollBarBottomMax.Y - this._scrollBarBottomPosition.Y;
            int max2 = this._scrollBarBottomMax.Y - this._scrollBarBottomMin.Y;

            double perc = (double)(max2 - max) / (double)max2;
            this._startRow = (int)((this._rows.Count - this._vScrollPageSize) * perc);
            if (this._startRow > this._rows.Count - this._vScrollPageSize)
            {
                this._startRow = this._rows.Count - this._vScrollPageSize;
            }
        }

        /// <summary>
        /// Inverse of the horizontal mapping. Example: right edge 130, Min 60, Max 200, total 600,
        /// page 300 gives 70/140 × 300 = 150 px. The result is capped at total width minus page
        /// width.
        /// </summary>
        private void calculateLeftPixel()
        {
            if (!this._hScrollEnabled)
            {
                this._hScrollLeftPixel = 0;
            }

            int totalColWidth = 0;
            for (int i = 0; i < this._cols.Count; i++)
            {
                totalColWidth += this._cols[i].Width;
            }

            int max = this._scrollBarBottomMax.X - this._scrollBarBottomPosition.X;
            int max2 = this._scrollBarBottomMax.X - this._scrollBarBottomMin.X;

            double perc = (double)(max2 - max) / (double)max2;
            this._hScrollLeftPixel = (int)((totalColWidth - this._hScrollPageSize) * perc);
            if (this._hScrollLeftPixel > totalColWidth - this._hScrollPageSize)
            {
                this._hScrollLeftPixel = totalColWidth - this._hScrollPageSize;
            }
        }
        #endregion

        #region Form stuff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard Dispose pattern: the components container is released only when disposing
            // and only if one exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default 182×106 size and hooks MouseLeave; ResumeLayout(false) ends the batch
        /// without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Size = new System.Drawing.Size(182, 106);
            this.MouseLeave += new EventHandler(this.ListBoxCtrl_MouseLeave);

            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for designer components, released by Dispose when present.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
