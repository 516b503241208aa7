/*
 * Defines a GridLookUpEdit subclass whose static constructor registers its repository item.
 * Properties returns the base properties cast with as, so it yields null if they are of another
 * type.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace GridLookUpEdit_MultiAutoSearch
{
    public class CustomGridLookUpEdit : GridLookUpEdit
    {
        static CustomGridLookUpEdit() { RepositoryItemCustomGridLookUpEdit.RegisterCustomGridLookUpEdit(); }

        public CustomGridLookUpEdit() : base() { }
        public override string EditorTypeName { get { return "CustomGridLookUpEdit"; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomGridLookUpEdit Properties { get { return base.Properties as RepositoryItemCustomGridLookUpEdit; } }
    }
}
