/*
 * Holds the login form's choices in static fields, which must be set before login() is called. It
 * sends the user name and the MD5 of the password to the data layer and maps a few reply codes to
 * error messages. Any other reply is read as a JSON array whose first row becomes the user info,
 * and the login choices are saved locally under the login type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Quoted.ModuleLogin
{
    public class LoginInfo
    {
        public static string login_type;
        //登录类型。
        public static string user_name;
        //登录用户名。
        public static string password;
        //登录密码。
        public static string remember;
        //是否记住密码。
        public static string auto_login;
        //是否自动登录。

        public static string login()
        {
            string str = Pubs.Dataccess.logining(user_name, Pubs.Encrypt.getMD5(password), "Quoted-pc");
            string strError = "";
            switch (str)
            {
                case "2":
                    strError = "用户名不存在";
                    break;
                case "3":
                    strError = "密码错误";
                    break;
                case "5":
                    strError = "帐号未激活";
                    break;
                case "9":
                    strError = "没有权限";
                    break;
                // Any reply not listed, including an unknown code, is parsed as JSON, and
                // JArray.Parse throws if it is not a JSON array.
                default:
                    loginfo(str);
                    break;
            }

            return strError;
        }

        private static void loginfo(string str)
        {
            JArray rows = JArray.Parse(str);
            Dictionary<string, object> dict = new Dictionary<string, object>();
            string user_id="";
            // Only the first row is read, and if it has no user_id property the entry is stored
            // under the empty key.
            foreach (JToken item in rows[0])
            {
                JProperty property = (JProperty)item;
                dict.Add(property.Name, property.Value);
                if (property.Name == "user_id") user_id = property.Value.ToString();
            }
            Pubs.Dataccess.setUserInfo(dict);
            //以用户为行号，保存登录信息。
            Dictionary<string, object> dictLogin = Pubs.DataLocal.GetDictionary("login", login_type);
            if (dictLogin == null) dictLogin = new Dictionary<string, object>();
            // The encrypted password is kept only when remember is "1", so an unremembered
            // password never reaches local storage.
            dictLogin[user_id] = new object[] { login_type, user_name, remember == "1" ? Pubs.Encrypt.EncryptPassWord(password) : "", remember, auto_login };
            Pubs.DataLocal.PutDictionary("login", login_type, dictLogin);
            Pubs.DataLocal.Put("login", "login_current", user_id);
            Pubs.DataLocal.Put("login", "login_auto", auto_login);
            Pubs.DataLocal.Put("login", "remember", remember);
        }
    }
}
