/*
 * Sends every data request to a remote service over Hprose HTTP and turns the replies into usable
 * values. Each public helper packs its arguments into an object array and passes them, with a
 * module name and a method name, to remote. remote adds a signed JSON header and returns the
 * service's string reply. Login calls hand that string back as is, while Select, Query, Programs
 * and Execute parse it into a JObject, DataTable or bool, returning null or false when parsing
 * fails. setUserInfo fills the static Params fields and then loads the department and organization
 * rows, so it must run before those fields are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.Data;
using Hprose.Client;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace Pubs
{
    public class Dataccess
    {
        /// <summary>
        /// The address comes from the "remote" app setting, with a fixed URL when the key is
        /// absent; the client and proxy are built once per process.
        /// </summary>
        static HproseHttpClient client= new HproseHttpClient(System.Configuration.ConfigurationManager.AppSettings["remote"] ?? "http://remote.example/Remote/");

        /// <summary>
        /// Proxy whose run method carries every request made by this class.
        /// </summary>
        static IDao dao = client.UseService<IDao>();

        /// <summary>
        /// Last department row fetched by setDeptInfo, or null when the reply did not parse.
        /// </summary>
        public static JObject DeptInfo;

        public static JObject OrgInfo;

        public static string hello(string msg)
        {
            return remote("HelloWord", "hello", new object[] { msg });
        }


        public static string loginClient(string user_name, string password, int md)
        {
            return remote("login", "loginClient", new object[] { user_name, password, md });
        }
       

        public static string logining(string your_name,string your_password,string identify) {

            return remote("login", "logining", new object[] { your_name, your_password, identify });
        }

        

        /// <summary>
        /// Every listed key must be present, or a KeyNotFoundException stops the copy with Params
        /// partly filled. dept_id and org_id are assigned before the two lookups below, which read
        /// them.
        /// </summary>
        public static void setUserInfo(Dictionary<string,object> userInfo) {         
            
          
            Params.user_id = Convert.ToInt32(userInfo["user_id"]);
            Params.user_name = userInfo["user_name"].ToString();
            Params.user_no = userInfo["user_no"].ToString();
            Params.true_name = userInfo["true_name"].ToString();
            Params.org_id = Convert.ToInt32(userInfo["org_id"]);
            Params.dept_id = Convert.ToInt32(userInfo["dept_id"]);
            Params.mobile = userInfo["mobile"].ToString();
            Params.email = userInfo["email"].ToString();
            Params.password = userInfo["password"].ToString();
            Params.role_id = Convert.ToInt32(userInfo["role_id"]);

            setDeptInfo(); //获取部门信息

            setOrgInfo(); //获取租户/公司组织信息
        }

        public static void setDeptInfo()
        {
          
            // The condition is built by concatenation, so dept_id 12 gives "dept_id=12". An empty
            // object leaves dept_no and dept_name unchanged.
            DeptInfo = Dataccess.Select("tian.t_department", "dept_id="+Params.dept_id);
            if (DeptInfo != null && DeptInfo.Count > 0)
            {
                Params.dept_no = DeptInfo["dept_no"].ToString();
                Params.dept_name = DeptInfo["dept_name"].ToString();
            }
        }

        public static void setOrgInfo()
        {

            OrgInfo = Dataccess.Select("tian.t_tenants", "org_id=" + Params.org_id);
            if (OrgInfo != null && OrgInfo.Count > 0)
            {
                Params.org_name = OrgInfo["org_name"].ToString();
                Params.org_no = OrgInfo["org_no"].ToString();
            }
        }

        


        /// <summary>
        /// Returns null when the reply is not DataTable JSON; exceptions from the remote call
        /// itself are outside the try and propagate.
        /// </summary>
        public static DataTable Programs(int uid,string dbName)
        {        
            string jsonRoles = remote("pubs", "programs", new object[] { uid,dbName });
            try
            {              
                return JsonConvert.DeserializeObject<DataTable>(jsonRoles);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Unlike Query, the remote call is inside the try, so a failed call also yields null.
        /// </summary>
        public static JObject Select(string obj,string where)
        {
            try
            {
                return JObject.Parse(remote("edit", "select", new object[] { obj, where }));
            }
            catch { }
            return null;
        }
        public static DataTable Query(string sql)
        {
            string json = remote("edit", "query", new object[] { sql });
            try {
                return JsonConvert.DeserializeObject<DataTable>(json);
            }
            catch { }
            return null;
        }



        /// <summary>
        /// False means either that the service replied false or that the reply was not a JSON bool.
        /// </summary>
        public static bool Execute(string sql)
        {
            
            string json = remote("edit", "execute", new object[] { sql });
            try {
                return JsonConvert.DeserializeObject<bool>(json);
            }
            catch { }
            return false;
        }









        public static string Upd(string obj, string data)
        {
            return remote("edit", "Upd", new object[] { obj, data });
        }

        public static string Update(string obj,string where, string data)
        {
            return remote("edit", "Update", new object[] { obj,where, data });
        }

        public static string Del(string obj, string where)
        {
            return remote("edit", "Del", new object[] { obj, where });
        }

      
        /// <summary>
        /// The table travels as its JSON form, an array of row objects keyed by column name.
        /// </summary>
        public static string UpdateColumnAll(string obj, DataTable dt)
        {
            return remote("edit", "UpdateColumnAll", new object[] { obj, JsonConvert.SerializeObject(dt) });
        }

      

        public static string DelAddAll(string obj, DataTable dt, string where)
        {
            return remote("edit", "DelAddAll", new object[] { obj, JsonConvert.SerializeObject(dt),where });
        }

        public static string Insert(string obj, string data)
        {
            return remote("edit", "Insert", new object[] { obj, data });
        }

        public static string Inserts(string obj, DataTable dt)
        {
            return remote("edit", "Inserts", new object[] { obj, JsonConvert.SerializeObject(dt) });
        }


        /// <summary>
        /// The header is rebuilt per call: sign is the SHA1 hex of the app secret followed by the
        /// timestamp, so calls in different seconds carry different signs.
        /// </summary>
        private static string remote(string module, string methodName, object[] parameters)
        {
            string timestamp = GetTimeStamp();
            
            JObject head = new JObject();
            head["appid"] = "YOUR_APP_ID";
            head["sign"] = SHA1_Hash("YOUR_APP_SECRET"+timestamp);
            head["timestamp"] = timestamp;

            return  dao.run(module, methodName, parameters, head.ToString()); 
        }

        /// <summary> 
        /// 获取时间戳 
        /// </summary> 
        /// <returns></returns> 
        public static string GetTimeStamp()
        {
            // Seconds since the Unix epoch in UTC; Convert.ToInt64 rounds the fractional total to
            // the nearest whole number.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        public static string SHA1_Hash(string str_sha1_in)
        {
            SHA1 sha1 = new SHA1CryptoServiceProvider();
            // Encoding.Default varies by machine, so only ASCII input is sure to hash identically
            // everywhere.
            byte[] bytes_sha1_in = System.Text.Encoding.Default.GetBytes(str_sha1_in);
            byte[] bytes_sha1_out = sha1.ComputeHash(bytes_sha1_in);
            // BitConverter yields pairs like "AB-CD"; removing dashes and lowercasing gives a
            // 40-character lowercase hex string.
            string str_sha1_out = BitConverter.ToString(bytes_sha1_out);
            str_sha1_out = str_sha1_out.Replace("-", "").ToLower();
            return str_sha1_out;
        }


        /// <summary>
        /// Every value is stored as a string; a DBNull becomes "" and the number 5 becomes "5".
        /// </summary>
        public static string dr2json(DataRow dr)
        {
            JObject json = new JObject();

            foreach (DataColumn dc in dr.Table.Columns)
            {
                json[dc.ColumnName] = dr[dc.ColumnName] + "";
            }
            return json.ToString();
        }
        //得到包含指定日期的周信息
        public static DateTime GetWeekStart(DateTime datePoint)
        {
            // Every DayOfWeek name has a case, so this default value is always replaced.
            DateTime dtDateStart = new DateTime();
            switch (datePoint.DayOfWeek.ToString())
            {
                case "Monday"://表示周一
                    // Weeks start on Monday and the time of day is dropped, so a Wednesday at
                    // 15:30 gives the Monday two days earlier at midnight, and a Sunday goes back
                    // six days.
                    dtDateStart = datePoint.Date;
                    break;

                case "Tuesday"://表示周二
                    dtDateStart = datePoint.Date.AddDays(-1);
                    break;
                case "Wednesday"://表示周三
                    dtDateStart = datePoint.Date.AddDays(-2);
                    break;
                case "Thursday"://表示周四
                    dtDateStart = datePoint.Date.AddDays(-3);
                    break;
                case "Friday"://表示周五
                    dtDateStart = datePoint.Date.AddDays(-4);
                    break;
                case "Saturday"://表示周六
                    dtDateStart = datePoint.Date.AddDays(-5);
                    break;
                case "Sunday"://表示周日
                    dtDateStart = datePoint.Date.AddDays(-6);
                    break;
            }


            return dtDateStart;
        }



    }
}
