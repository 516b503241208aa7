/*
 * Checks the multi-column auto-search lookup editor built over a three-row product table. Typing
 * into the editor is expected to filter the popup grid on every column. The painter is expected to
 * receive the typed text as each cell's match, searched by contains. A subclassed painter records
 * each cell after the base drawing has prepared it.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GridLookUpEdit_MultiAutoSearch;
using Xunit;

namespace Quoted.Tests
{
    public class GridTests
    {
        static CustomGridLookUpEdit Edit()
        {
            DataTable products = new DataTable();
            products.Columns.Add("prod_name");
            products.Columns.Add("prod_model");
            products.Rows.Add("Copper cable", "YJV-3x4");
            products.Rows.Add("Aluminium cable", "VLV-2x6");
            products.Rows.Add("Connector", "JT-16");
            CustomGridLookUpEdit edit = new CustomGridLookUpEdit();
            edit.Properties.DataSource = products;
            return edit;
        }

        [Fact]
        public void TypingFiltersThePopupRowsOnEveryColumn()
        {
            CustomGridLookUpEdit edit = Edit();
            CustomGridView view = (CustomGridView)edit.Properties.View;
            // vlv occurs only in the model column and matches VLV-2x6 without regard to case, so
            // one row survives.
            edit.Text = "vlv";
            Assert.Equal("vlv", view.ExtraFilterText);
            Assert.Equal(1, view.RowCount);
            Assert.Equal("Aluminium cable", view.GetRowCellValue(0, "prod_name"));
            edit.Text = "fibre";
            Assert.Equal(0, view.RowCount);
            // Clearing the text drops the extra filter and brings all three rows back.
            edit.Text = "";
            Assert.Equal(3, view.RowCount);
        }

        class RecordingPainter : CustomGridPainter
        {
            public readonly List<GridCellInfo> Cells = new List<GridCellInfo>();

            public RecordingPainter(GridView view) : base(view) { }

            protected override void DrawRowCell(GridViewDrawArgs e, GridCellInfo cell)
            {
                // The base call runs first so that the cell's view info and appearance are set
                // when the cell is recorded.
                base.DrawRowCell(e, cell);
                Cells.Add(cell);
            }
        }

        [Fact]
        public void CellsAreDrawnWithTheTypedTextAsTheirMatch()
        {
            CustomGridLookUpEdit edit = Edit();
            // cable occurs in two names, so two rows of two columns give four drawn cells.
            edit.Text = "cable";
            GridView view = edit.Properties.View;
            view.FocusedRowHandle = 0;
            RecordingPainter painter = new RecordingPainter(view);
            using (Bitmap bitmap = new Bitmap(400, 100))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                painter.Draw(new GridViewDrawArgs(graphics, new GridViewInfo(view, new Rectangle(0, 0, 400, 100))));
            }
            Assert.Equal(4, painter.Cells.Count);
            Assert.All(painter.Cells, cell =>
            {
                Assert.Equal("cable", cell.ViewInfo.MatchedString);
                Assert.True(cell.ViewInfo.MatchedStringUseContains);
                // Even the focused row is drawn with no selection state and the window background.
                Assert.Equal(GridRowCellState.None, cell.State);
                Assert.Equal(SystemColors.Window, cell.Appearance.BackColor);
            });
        }
    }
}
