using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ctrls;
namespace Quoted.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quoted.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap bn_add_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_add_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_add_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_add_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_attach_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_attach_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_attach_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_attach_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_ban_min_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_ban_min_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_ban_min_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_ban_min_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_column_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_column_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_column_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_column_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_compute_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_compute_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_compute_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_compute_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_confirm_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_confirm_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_confirm_min_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_confirm_min_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_confirm_min_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_confirm_min_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_confirm_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_confirm_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_delete_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_delete_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_delete_min_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_delete_min_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_delete_min_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_delete_min_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_delete_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_delete_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_delete2_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_delete2_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_delete2_r
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_delete2_r", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_edit_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_edit_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_edit_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_edit_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_excel_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_excel_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_excel_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_excel_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_export_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_export_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_export_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_export_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_filter_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_filter_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_filter_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_filter_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_import_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_import_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_import_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_import_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_lock_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_lock_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_lock_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_lock_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_menu_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_menu_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_menu_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_menu_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_move_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_move_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_move_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_move_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_openwin_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_openwin_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_openwin_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_openwin_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_print_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_print_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_print_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_print_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_print2_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_print2_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_print2_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_print2_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_refresh_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_refresh_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_refresh_min_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_refresh_min_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_refresh_min_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_refresh_min_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_refresh_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_refresh_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_search_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_search_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_search_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_search_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_setting_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_setting_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_setting_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_setting_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_unlock_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_unlock_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bn_unlock_w
        {
            get
            {
                object obj = ResourceManager.GetObject("bn_unlock_w", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btn_mail
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_mail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap excel
        {
            get
            {
                object obj = ResourceManager.GetObject("excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_closed
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_closed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_open
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap loading7
        {
            get
            {
                object obj = ResourceManager.GetObject("loading7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logo_white
        {
            get
            {
                object obj = ResourceManager.GetObject("logo_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ma_confirm
        {
            get
            {
                object obj = ResourceManager.GetObject("ma_confirm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ma_delete
        {
            get
            {
                object obj = ResourceManager.GetObject("ma_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mark_info
        {
            get
            {
                object obj = ResourceManager.GetObject("mark_info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap psi_flow
        {
            get
            {
                object obj = ResourceManager.GetObject("psi_flow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap psi_logo
        {
            get
            {
                object obj = ResourceManager.GetObject("psi_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap psi_title
        {
            get
            {
                object obj = ResourceManager.GetObject("psi_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap quoted_title
        {
            get
            {
                object obj = ResourceManager.GetObject("quoted_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt_close
        {
            get
            {
                object obj = ResourceManager.GetObject("rt_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt_close1
        {
            get
            {
                object obj = ResourceManager.GetObject("rt_close1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt_max
        {
            get
            {
                object obj = ResourceManager.GetObject("rt_max", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt_max1
        {
            get
            {
                object obj = ResourceManager.GetObject("rt_max1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt_min
        {
            get
            {
                object obj = ResourceManager.GetObject("rt_min", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt_min1
        {
            get
            {
                object obj = ResourceManager.GetObject("rt_min1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("rt_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt_normal1
        {
            get
            {
                object obj = ResourceManager.GetObject("rt_normal1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt2_org
        {
            get
            {
                object obj = ResourceManager.GetObject("rt2_org", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt2_password
        {
            get
            {
                object obj = ResourceManager.GetObject("rt2_password", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rt2_user
        {
            get
            {
                object obj = ResourceManager.GetObject("rt2_user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap search16
        {
            get
            {
                object obj = ResourceManager.GetObject("search16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tree_report
        {
            get
            {
                object obj = ResourceManager.GetObject("tree_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tree_setting
        {
            get
            {
                object obj = ResourceManager.GetObject("tree_setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tree_update
        {
            get
            {
                object obj = ResourceManager.GetObject("tree_update", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tree_update1
        {
            get
            {
                object obj = ResourceManager.GetObject("tree_update1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tree0
        {
            get
            {
                object obj = ResourceManager.GetObject("tree0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tree1
        {
            get
            {
                object obj = ResourceManager.GetObject("tree1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap z_home_bottom
        {
            get
            {
                object obj = ResourceManager.GetObject("z_home_bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap z_home_bottom_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("z_home_bottom_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap z_mail
        {
            get
            {
                object obj = ResourceManager.GetObject("z_mail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap z_phone
        {
            get
            {
                object obj = ResourceManager.GetObject("z_phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
