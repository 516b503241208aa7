/*
 * Holds process-wide user and session state in static fields. Dataccess.setUserInfo and its
 * department and organization lookups overwrite them after login, and Dataccess reads dept_id and
 * org_id to build its queries. Until then, the initializers below supply the values.
 */
namespace Pubs
{
    public class Params
    {


        public static int user_id = 275;
        public static string user_name = "demo_user";
        public static string user_no = "00040";
        public static string true_name = "测试用户";
        public static int dept_id;
        public static int org_id = 177;
        public static string sid = "";
        public static string u = "test";
        public static string pp = "YOUR_PASSWORD_TOKEN";
        public static int imgIndex = 0;
        public static int org_id_quote = 177;

        public static string mobile, email, password;
        public static int role_id;
        public static string org_name, dept_name;
        public static string dept_no, org_no;

        public static string remember;
        public static string login_auto;
        public static string HasNet;
    }
}
