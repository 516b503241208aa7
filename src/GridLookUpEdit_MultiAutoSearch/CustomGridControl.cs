/*
 * Adds a grid view type whose painter highlights the owning view's ExtraFilterText inside every
 * row cell. The control adds a CustomGridInfoRegistrator to the base registrations, and that
 * registrator, known by the name CustomGridView, builds both the view and its painter. The
 * control's default view is created by that same name, so the registration must be in place before
 * the default view is requested.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Resources;

namespace GridLookUpEdit_MultiAutoSearch
{
    public class CustomGridControl : GridControl
    {
        public CustomGridControl() : base()
        { 
        }
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);

            collection.Add(new CustomGridInfoRegistrator());
        }
        protected override BaseView CreateDefaultView()
        {
            // The string must equal CustomGridInfoRegistrator.ViewName, or no view is found under
            // it.
            return CreateView("CustomGridView");
        }
    }

    public class CustomGridPainter : GridPainter
    {
        public CustomGridPainter(GridView view) : base(view) { }

        public virtual new CustomGridView View { get { return (CustomGridView)base.View; } }

        protected override void DrawRowCell(GridViewDrawArgs e, GridCellInfo cell)
        {
            cell.ViewInfo.MatchedStringUseContains = true;
            cell.ViewInfo.MatchedString = View.ExtraFilterText;
            // Cell state is cleared before the appearance is recomputed, so focus and selection
            // styling are not applied and only the match highlight shows.
            cell.State = DevExpress.XtraGrid.Views.Base.GridRowCellState.None;

            e.ViewInfo.UpdateCellAppearance(cell);

            base.DrawRowCell(e, cell);
        }
    }

    public class CustomGridInfoRegistrator : GridInfoRegistrator
    {
        public CustomGridInfoRegistrator() { }

        public override BaseViewPainter CreatePainter(BaseView view) { return new CustomGridPainter(view as GridView); }

        public override string ViewName { get { return "CustomGridView"; } }

        public override BaseView CreateView(GridControl grid)
        {
            CustomGridView gv = new CustomGridView();
            gv.SetGridControlAccessMethod(grid);

            return gv;
        }
    }
}
