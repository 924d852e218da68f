// Stand-in for the DevExpress WinForms controls (NOT the real library): a read-only grid that shows the
// bound DataTable in an inner DataGridView and raises the view's style and custom-draw events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
    }

    public class GridLevelTree : GridLevelNode
    {
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
    }

    /// <summary>
    /// Shows the table given as DataSource through its main GridView: caption on top, then the rows in a
    /// read-only DataGridView whose header and cell painting go through the view's events.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Rows and headers are shown by a WinForms DataGridView in this stub, while the DevExpress
        /// GridControl paints its views itself.
        /// </summary>
        private readonly DataGridView grid = new DataGridView();
        private readonly Label caption = new Label();
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            // Cells can never be edited in this stub, whatever OptionsBehavior.Editable says,
            // whereas a DevExpress GridView allows editing unless that option is turned off.
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.None;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.EnableHeadersVisualStyles = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.CellPainting += Grid_CellPainting;
            grid.DataBindingComplete += (sender, e) => ApplyView();
            caption.Dock = DockStyle.Top;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.BackColor = Color.White;
            Controls.Add(grid);
            Controls.Add(caption);
        }

        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
            }
        }

        /// <summary>Binding a table rebuilds the main view's columns at once.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                GridView view = mainView as GridView;
                DataTable table = value as DataTable;
                if (view != null)
                {
                    // Every new DataSource replaces the view's columns with one per table column,
                    // which drops any Visible or SortOrder set earlier. DevExpress keeps columns
                    // already defined and creates them only when the view has none.
                    view.Columns.Clear();
                    if (table != null)
                    {
                        view.Columns.AddRange(table.Columns.Cast<DataColumn>().Select(c => new GridColumn(view, c.ColumnName, c.Ordinal)));
                    }
                }
                grid.DataSource = table != null ? table.DefaultView : value;
                ApplyView();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyView();
        }

        /// <summary>Carries the view's settings (caption, fonts, heights, hidden columns, sort) to the display.</summary>
        internal void ApplyView()
        {
            GridView view = mainView as GridView;
            if (view == null)
            {
                return;
            }
            caption.Text = view.ViewCaption;
            caption.Font = view.Appearance.ViewCaption.Font ?? Font;
            caption.ForeColor = view.Appearance.ViewCaption.ForeColor.IsEmpty ? ForeColor : view.Appearance.ViewCaption.ForeColor;
            caption.Visible = view.OptionsView.ShowViewCaption;
            caption.Height = Math.Max(view.ViewCaptionHeight, caption.Font.Height + 6);
            grid.RowHeadersVisible = view.OptionsView.ShowIndicator;
            grid.DefaultCellStyle.Font = view.Appearance.Row.Font ?? Font;
            grid.ColumnHeadersDefaultCellStyle.Font = view.Appearance.HeaderPanel.Font ?? Font;
            grid.ColumnHeadersHeight = Math.Max(view.ColumnPanelRowHeight, grid.ColumnHeadersDefaultCellStyle.Font.Height + 6);
            int rowHeight = Math.Max(view.RowHeight, grid.DefaultCellStyle.Font.Height + 4);
            grid.RowTemplate.Height = rowHeight;
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Height = rowHeight;
            }
            foreach (DataGridViewColumn column in grid.Columns)
            {
                GridColumn gridColumn = view.Columns[column.DataPropertyName];
                column.Visible = gridColumn == null || gridColumn.Visible;
                // Clicking a header never sorts in this stub, unlike DevExpress, where clicking a
                // column header sorts by that column by default.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            DataView rows = grid.DataSource as DataView;
            // Only the first column set to Descending sorts the rows in this stub, while
            // DevExpress also sorts ascending and by several columns at once.
            GridColumn sorted = view.Columns.FirstOrDefault(c => c.SortOrder == ColumnSortOrder.Descending);
            if (rows != null && sorted != null && rows.Table.Columns.Contains(sorted.FieldName))
            {
                rows.Sort = "[" + sorted.FieldName.Replace("]", "\\]") + "] DESC";
            }
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            GridView view = mainView as GridView;
            if (view == null || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn column = view.Columns[grid.Columns[e.ColumnIndex].DataPropertyName];
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
            {
                if (e.RowIndex < 0)
                {
                    e.Handled = view.RaiseCustomDrawColumnHeader(cache, e.CellBounds, column, grid.Columns[e.ColumnIndex].HeaderText, grid.ColumnHeadersDefaultCellStyle.Font);
                    return;
                }
                AppearanceObject appearance = new AppearanceObject { Font = view.Appearance.Row.Font ?? grid.DefaultCellStyle.Font, ForeColor = view.Appearance.Row.ForeColor };
                appearance.BackColor = view.OptionsView.EnableAppearanceEvenRow && e.RowIndex % 2 == 1 && !view.Appearance.EvenRow.BackColor.IsEmpty
                    ? view.Appearance.EvenRow.BackColor : Color.White;
                appearance.TextOptions.WordWrap = view.Appearance.Row.TextOptions.WordWrap;
                view.RaiseRowCellStyle(column, appearance);
                e.Graphics.FillRectangle(cache.GetSolidBrush(appearance.BackColor), e.CellBounds);
                if (!view.RaiseCustomDrawCell(cache, e.Graphics, e.CellBounds, column, e.Value, appearance))
                {
                    appearance.DrawString(cache, Convert.ToString(e.FormattedValue), e.CellBounds);
                }
                e.Handled = true;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private readonly GridView view;
        private bool visible = true;
        private ColumnSortOrder sortOrder;

        /// <summary>
        /// This constructor is internal in this stub, unlike DevExpress, whose GridColumn has a
        /// public parameterless constructor for adding columns by hand.
        /// </summary>
        internal GridColumn(GridView view, string fieldName, int absoluteIndex)
        {
            this.view = view;
            FieldName = fieldName;
            AbsoluteIndex = absoluteIndex;
        }

        public string FieldName { get; private set; }
        public int AbsoluteIndex { get; private set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                view.ApplyToControl();
            }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                view.ApplyToControl();
            }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        /// <summary>The column bound to the field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && value.MainView != this)
                {
                    value.MainView = this;
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyToControl();
        }

        internal void ApplyToControl()
        {
            if (gridControl != null)
            {
                gridControl.ApplyView();
            }
        }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public GraphicsCache Cache { get; internal set; }
        public Graphics Graphics { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object CellValue { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None }

    public enum GridMultiSelectMode { CellSelect }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
    }

    public class GridColumnInfoArgs : ObjectInfoArgs
    {
        public string Caption { get; internal set; }
        public List<DrawElementInfo> InnerElements { get; } = new List<DrawElementInfo>();
    }

    public class HeaderObjectPainter : ObjectPainter
    {
        public void DrawCaption(ObjectInfoArgs info, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format)
        {
            info.Cache.Graphics.DrawString(caption, font, brush, bounds, format);
        }
    }

    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public GraphicsCache Cache { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public GridColumn Column { get; internal set; }
        public GridColumnInfoArgs Info { get; internal set; }
        public HeaderObjectPainter Painter { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
        public bool Handled { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool Editable { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; }
        public bool AllowFilterIncrementalSearch { get; set; }
    }

    public class GridOptionsMenu
    {
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; }
        public bool ShowSplitItem { get; set; }
    }

    public class GridOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public class GridOptionsView
    {
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowViewCaption { get; set; }
    }

    /// <summary>The grid's columns, look and options, and the source of its style and custom-draw events.</summary>
    public class GridView : BaseView
    {
        private readonly HeaderObjectPainter headerPainter = new HeaderObjectPainter();
        private int rowHeight;
        private int columnPanelRowHeight;
        private int viewCaptionHeight;
        private string viewCaption;

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; ApplyToControl(); }
        }

        public int ColumnPanelRowHeight
        {
            get { return columnPanelRowHeight; }
            set { columnPanelRowHeight = value; ApplyToControl(); }
        }

        public int ViewCaptionHeight
        {
            get { return viewCaptionHeight; }
            set { viewCaptionHeight = value; ApplyToControl(); }
        }

        public string ViewCaption
        {
            get { return viewCaption; }
            set { viewCaption = value; ApplyToControl(); }
        }

        internal void RaiseRowCellStyle(GridColumn column, AppearanceObject appearance)
        {
            if (RowCellStyle != null)
            {
                RowCellStyle(this, new RowCellStyleEventArgs { Column = column, Appearance = appearance });
            }
        }

        /// <summary>Raises CustomDrawCell; true when a handler painted the cell itself.</summary>
        internal bool RaiseCustomDrawCell(GraphicsCache cache, Graphics graphics, Rectangle bounds, GridColumn column, object value, AppearanceObject appearance)
        {
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs { Cache = cache, Graphics = graphics, Bounds = bounds, Column = column, CellValue = value, Appearance = appearance };
            if (CustomDrawCell != null)
            {
                CustomDrawCell(this, args);
            }
            return args.Handled;
        }

        /// <summary>Raises CustomDrawColumnHeader; true when a handler painted the header itself.</summary>
        internal bool RaiseCustomDrawColumnHeader(GraphicsCache cache, Rectangle bounds, GridColumn column, string caption, Font font)
        {
            if (CustomDrawColumnHeader == null)
            {
                return false;
            }
            AppearanceObject appearance = new AppearanceObject { Font = Appearance.HeaderPanel.Font ?? font, ForeColor = Appearance.HeaderPanel.ForeColor };
            appearance.TextOptions.HAlignment = column != null && column.AppearanceHeader.TextOptions.HAlignment != HorzAlignment.Default
                ? column.AppearanceHeader.TextOptions.HAlignment : Appearance.HeaderPanel.TextOptions.HAlignment;
            appearance.TextOptions.WordWrap = Appearance.HeaderPanel.TextOptions.WordWrap;
            ColumnHeaderCustomDrawEventArgs args = new ColumnHeaderCustomDrawEventArgs
            {
                Cache = cache,
                Bounds = bounds,
                Column = column,
                Info = new GridColumnInfoArgs { Caption = caption, Bounds = bounds },
                Painter = headerPainter,
                Appearance = appearance
            };
            args.Info.Cache = cache;
            CustomDrawColumnHeader(this, args);
            return args.Handled;
        }
    }
}
