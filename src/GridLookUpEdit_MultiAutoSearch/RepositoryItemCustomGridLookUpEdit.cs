using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace GridLookUpEdit_MultiAutoSearch
{
    public class RepositoryItemCustomGridLookUpEdit : RepositoryItemGridLookUpEdit
    {
        public const string CustomGridLookUpEditName = "CustomGridLookUpEdit";

        static RepositoryItemCustomGridLookUpEdit() { RegisterCustomGridLookUpEdit(); }

        public static void RegisterCustomGridLookUpEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomGridLookUpEditName, typeof(CustomGridLookUpEdit), typeof(RepositoryItemCustomGridLookUpEdit)));
        }

        // The popup grid is a CustomGridControl, so its view is a CustomGridView.
        protected override GridControl CreateGrid() { return new CustomGridControl(); }

        // What is typed into the editor filters the popup view.
        protected override void OnPopupFilter(string text) { ((CustomGridView)View).ExtraFilterText = text; }
    }
}
