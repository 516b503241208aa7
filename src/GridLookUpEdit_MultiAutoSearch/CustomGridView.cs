using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace GridLookUpEdit_MultiAutoSearch
{
    // The popup view of CustomGridLookUpEdit: with a typed text it shows only the rows in which a
    // visible column contains that text, whatever its case.
    public class CustomGridView : GridView
    {
        string extraFilterText = "";

        public CustomGridView() { CustomRowFilter += FilterRow; }

        public void SetGridControlAccessMethod(GridControl grid) { SetGridControl(grid); }

        public string ExtraFilterText
        {
            get { return extraFilterText; }
            set { extraFilterText = value ?? ""; RefreshData(); }
        }

        void FilterRow(object sender, RowFilterEventArgs e)
        {
            if (extraFilterText == "") return;
            e.Visible = Columns.Exists(c => c.Visible && Convert.ToString(GetListSourceRowCellValue(e.ListSourceRow, c.FieldName)).IndexOf(extraFilterText, StringComparison.OrdinalIgnoreCase) >= 0);
            e.Handled = true;
        }
    }
}
