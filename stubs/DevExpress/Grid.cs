// Stand-in for the DevExpress grid, its views and painters, and the grid look-up editor with
// the editor registration it is made through. Plain System.Windows.Forms drawing, no skins:
// the grid paints a header of column captions and a row of cells for each row its view shows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
        readonly InfoCollection availableViews = new InfoCollection();
        object dataSource;

        public GridControl()
        {
            DoubleBuffered = true;
            RegisterAvailableViewsCore(availableViews);
            MainView = CreateDefaultView();
        }

        public BaseView MainView { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            // Only a DataTable gives rows in this stub; DevExpress also binds lists, binding
            // sources and other data sources.
            set { dataSource = value; ((GridView)MainView).RefreshData(); }
        }

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
        }

        protected virtual BaseView CreateDefaultView()
        {
            return CreateView("GridView");
        }

        public BaseView CreateView(string name)
        {
            GridInfoRegistrator registrator = availableViews.Find(r => r.ViewName == name);
            BaseView view = registrator.CreateView(this);
            view.Painter = registrator.CreatePainter(view);
            return view;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            MainView.Painter.Draw(new GridViewDrawArgs(e.Graphics, new GridViewInfo((GridView)MainView, ClientRectangle)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            GridView view = (GridView)MainView;
            // Unlike DevExpress hit testing, focus comes only from the click's height, with no
            // scrolling, and the header counts as row -1. With a RowHeight of 19, a click at y 45
            // gives 45 / 19 - 1 = 1. A click on the header or below the last row leaves a handle
            // outside the shown rows.
            view.FocusedRowHandle = e.Y / new GridViewInfo(view, ClientRectangle).RowHeight - 1;
            Invalidate();
            base.OnMouseDown(e);
        }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    public class InfoCollection : List<GridInfoRegistrator> { }

    public class GridInfoRegistrator
    {
        public virtual string ViewName { get { return "GridView"; } }

        public virtual BaseView CreateView(GridControl grid)
        {
            GridView view = new GridView();
            view.SetGridControl(grid);
            return view;
        }

        public virtual BaseViewPainter CreatePainter(BaseView view)
        {
            return new GridPainter((GridView)view);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    [Flags]
    public enum GridRowCellState { None = 0, Focused = 1, Selected = 2 }

    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; Visible = true; }
        public int ListSourceRow { get; private set; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class BaseView
    {
        public GridControl GridControl { get; private set; }
        public BaseViewPainter Painter { get; internal set; }
        protected internal void SetGridControl(GridControl grid) { GridControl = grid; }
    }

    public class BaseViewPainter
    {
        public BaseViewPainter(BaseView view) { View = view; }
        public BaseView View { get; private set; }
        public virtual void Draw(GridViewDrawArgs e) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    // The rows of a DataTable data source, less those that CustomRowFilter hides.
    public class GridView : BaseView
    {
        readonly List<int> rows = new List<int>();

        public GridView() { Columns = new List<GridColumn>(); }
        public List<GridColumn> Columns { get; private set; }
        public event RowFilterEventHandler CustomRowFilter;
        public int FocusedRowHandle { get; set; }
        public int RowCount { get { return rows.Count; } }

        public object GetListSourceRowCellValue(int listSourceRow, string fieldName)
        {
            return ((DataTable)GridControl.DataSource).Rows[listSourceRow][fieldName];
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetListSourceRowCellValue(rows[rowHandle], fieldName);
        }

        public void RefreshData()
        {
            DataTable table = GridControl.DataSource as DataTable;
            rows.Clear();
            if (table == null) return;
            if (Columns.Count == 0)
            {
                foreach (DataColumn col in table.Columns) Columns.Add(new GridColumn { FieldName = col.ColumnName, Caption = col.ColumnName, Visible = true });
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                RowFilterEventArgs e = new RowFilterEventArgs(i);
                if (CustomRowFilter != null) CustomRowFilter(this, e);
                // When Handled stays false, the row is always shown here, while DevExpress then
                // lets the view's own filter decide.
                if (!e.Handled || e.Visible) rows.Add(i);
            }
            FocusedRowHandle = -1;
            GridControl.Invalidate();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public GridCellInfo(Rectangle bounds, string text)
        {
            Bounds = bounds;
            ViewInfo = new BaseEditViewInfo { DisplayText = text };
            Appearance = new AppearanceObject(null);
        }

        public Rectangle Bounds { get; private set; }
        public BaseEditViewInfo ViewInfo { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public GridRowCellState State { get; set; }
    }

    public class GridViewInfo
    {
        public GridViewInfo(GridView view, Rectangle bounds)
        {
            Bounds = bounds;
            RowHeight = view.GridControl.Font.Height + 6;
        }

        public Rectangle Bounds { get; private set; }
        public int RowHeight { get; private set; }

        public void UpdateCellAppearance(GridCellInfo cell)
        {
            bool selected = (cell.State & GridRowCellState.Selected) != 0;
            cell.Appearance.BackColor = selected ? SystemColors.Highlight : SystemColors.Window;
            cell.Appearance.ForeColor = selected ? SystemColors.HighlightText : SystemColors.WindowText;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class GridViewDrawArgs
    {
        public GridViewDrawArgs(Graphics graphics, GridViewInfo viewInfo) { Graphics = graphics; ViewInfo = viewInfo; }
        public Graphics Graphics { get; private set; }
        public GridViewInfo ViewInfo { get; private set; }
    }

    public class GridPainter : BaseViewPainter
    {
        const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.VerticalCenter;

        public GridPainter(GridView view) : base(view) { }

        public new GridView View { get { return (GridView)base.View; } }

        public override void Draw(GridViewDrawArgs e)
        {
            List<GridColumn> columns = View.Columns.FindAll(c => c.Visible);
            if (columns.Count == 0) return;
            // Visible columns share the width equally and every row is drawn without scrolling,
            // unlike DevExpress, where each column keeps its own width and rows scroll.
            int width = e.ViewInfo.Bounds.Width / columns.Count, height = e.ViewInfo.RowHeight;
            e.Graphics.Clear(SystemColors.Window);
            for (int i = 0; i < columns.Count; i++)
            {
                Rectangle header = new Rectangle(i * width, 0, width, height);
                e.Graphics.FillRectangle(SystemBrushes.Control, header);
                TextRenderer.DrawText(e.Graphics, columns[i].Caption, View.GridControl.Font, header, SystemColors.ControlText, Flags);
            }
            for (int row = 0; row < View.RowCount; row++)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    string text = Convert.ToString(View.GetRowCellValue(row, columns[i].FieldName));
                    GridCellInfo cell = new GridCellInfo(new Rectangle(i * width, (row + 1) * height, width, height), text);
                    cell.State = row == View.FocusedRowHandle ? GridRowCellState.Focused | GridRowCellState.Selected : GridRowCellState.None;
                    e.ViewInfo.UpdateCellAppearance(cell);
                    DrawRowCell(e, cell);
                }
            }
        }

        // The cell's text in its appearance; its MatchedString, found anywhere in the text when
        // MatchedStringUseContains and else only at its start, on a highlight.
        protected virtual void DrawRowCell(GridViewDrawArgs e, GridCellInfo cell)
        {
            string text = cell.ViewInfo.DisplayText, match = cell.ViewInfo.MatchedString ?? "";
            using (SolidBrush back = new SolidBrush(cell.Appearance.BackColor)) e.Graphics.FillRectangle(back, cell.Bounds);
            int at = match == "" ? -1
                : cell.ViewInfo.MatchedStringUseContains ? text.IndexOf(match, StringComparison.OrdinalIgnoreCase)
                : text.StartsWith(match, StringComparison.OrdinalIgnoreCase) ? 0 : -1;
            if (at >= 0)
            {
                Font font = View.GridControl.Font;
                int x = at == 0 ? 0 : TextRenderer.MeasureText(e.Graphics, text.Substring(0, at), font, Size.Empty, Flags).Width;
                int w = TextRenderer.MeasureText(e.Graphics, text.Substring(at, match.Length), font, Size.Empty, Flags).Width;
                e.Graphics.FillRectangle(Brushes.Gold, cell.Bounds.X + x, cell.Bounds.Y + 2, w, cell.Bounds.Height - 4);
            }
            TextRenderer.DrawText(e.Graphics, text, View.GridControl.Font, cell.Bounds, cell.Appearance.ForeColor, Flags);
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public string DisplayText { get; set; }
        public string MatchedString { get; set; }
        public bool MatchedStringUseContains { get; set; }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        /// <summary>
        /// editorType is dropped here, while DevExpress keeps it to create the editor from its
        /// registration.
        /// </summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType) { Name = name; PropertiesType = propertiesType; }
        public string Name { get; private set; }
        public Type PropertiesType { get; private set; }
        public RepositoryItem CreateRepositoryItem() { return (RepositoryItem)Activator.CreateInstance(PropertiesType); }
    }

    public class EditorClassInfoCollection
    {
        readonly Dictionary<string, EditorClassInfo> editors = new Dictionary<string, EditorClassInfo>();
        public void Add(EditorClassInfo info) { editors[info.Name] = info; }
        public EditorClassInfo this[string name] { get { return editors[name]; } }
    }

    public class EditorRegistrationInfo
    {
        public static readonly EditorRegistrationInfo Default = new EditorRegistrationInfo();
        readonly EditorClassInfoCollection editors = new EditorClassInfoCollection();
        public EditorClassInfoCollection Editors { get { return editors; } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    // The popup grid comes from CreateGrid; the editor hands what is typed to OnPopupFilter.
    public class RepositoryItemGridLookUpEdit : RepositoryItem
    {
        GridControl grid;

        public GridControl GridControl { get { return grid ?? (grid = CreateGrid()); } }
        public GridView View { get { return (GridView)GridControl.MainView; } }
        public object DataSource { get { return GridControl.DataSource; } set { GridControl.DataSource = value; } }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }

        protected virtual GridControl CreateGrid() { return new GridControl(); }
        protected internal virtual void OnPopupFilter(string text) { }
    }
}

namespace DevExpress.XtraEditors
{
    // A text box whose typing opens its popup grid below it; a click on a row picks it.
    public class GridLookUpEdit : TextBox
    {
        RepositoryItemGridLookUpEdit properties;
        bool picking;

        public virtual string EditorTypeName { get { return "GridLookUpEdit"; } }
        public object EditValue { get; set; }

        public RepositoryItemGridLookUpEdit Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = (RepositoryItemGridLookUpEdit)EditorRegistrationInfo.Default.Editors[EditorTypeName].CreateRepositoryItem();
                    properties.GridControl.MouseClick += PickRow;
                }
                return properties;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (picking) return;
            Properties.OnPopupFilter(Text);
            Form form = FindForm();
            if (form == null) return;
            GridControl grid = Properties.GridControl;
            // The popup grid is placed among the form's own controls, under the editor, in this
            // stub, while DevExpress shows the popup in a separate window.
            grid.Bounds = new Rectangle(form.PointToClient(PointToScreen(new Point(0, Height))), new Size(Math.Max(Width, 360), 160));
            form.Controls.Add(grid);
            grid.BringToFront();
            grid.Visible = true;
        }

        void PickRow(object sender, MouseEventArgs e)
        {
            GridView view = Properties.View;
            if (view.FocusedRowHandle < 0 || view.FocusedRowHandle >= view.RowCount) return;
            EditValue = view.GetRowCellValue(view.FocusedRowHandle, Properties.ValueMember);
            picking = true;
            Text = Convert.ToString(view.GetRowCellValue(view.FocusedRowHandle, Properties.DisplayMember));
            picking = false;
            Properties.GridControl.Visible = false;
        }
    }
}
