// Example of CustomGridLookUpEdit: a few products; typing a part of a name, a model or a pinyin
// opens the popup with the rows that hold it, the matches highlighted; a click picks a row.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GridLookUpEdit_MultiAutoSearch;

namespace MultiAutoSearch
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            DataTable products = new DataTable();
            products.Columns.Add("prod_id", typeof(int));
            products.Columns.Add("prod_name");
            products.Columns.Add("prod_model");
            products.Columns.Add("pinyin");
            products.Rows.Add(1, "铜芯电缆", "YJV-3x4", "tongxindianlan");
            products.Rows.Add(2, "铝芯电缆", "VLV-2x6", "lvxindianlan");
            products.Rows.Add(3, "电缆接头", "JT-16", "dianlanjietou");
            products.Rows.Add(4, "配电箱", "PZ30-12", "peidianxiang");

            CustomGridLookUpEdit edit = new CustomGridLookUpEdit { Location = new Point(20, 40), Width = 360 };
            edit.Properties.DataSource = products;
            edit.Properties.ValueMember = "prod_id";
            edit.Properties.DisplayMember = "prod_name";
            LabelControl label = new LabelControl { Location = new Point(20, 16), Text = "产品（名称、型号或拼音）" };
            edit.TextChanged += (sender, e) => label.Text = "产品（名称、型号或拼音）  EditValue: " + edit.EditValue;

            XtraForm form = new XtraForm { Text = "CustomGridLookUpEdit", ClientSize = new Size(420, 260) };
            form.Controls.Add(label);
            form.Controls.Add(edit);
            Application.Run(form);
        }
    }
}
