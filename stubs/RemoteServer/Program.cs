// Stand-in for the remote server behind Pubs.IDao.run: an HTTP service on loopback that takes
// the calls HproseHttpClient posts (module, method name, parameters, sign) and answers them from
// MariaDB; it also serves the files of its "ver" folder under /ver/. The sign is not checked.
// Any fault is answered with its message, which the callers read as a failed call.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using MySqlConnector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RemoteServer
{
    class Program
    {
        static void Main()
        {
            HttpListener http = new HttpListener();
            http.Prefixes.Add(ConfigurationManager.AppSettings["prefix"]);
            http.Start();
            Console.WriteLine("listening on " + ConfigurationManager.AppSettings["prefix"]);
            while (true)
            {
                HttpListenerContext ctx = http.GetContext();
                try
                {
                    Serve(ctx);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            byte[] body;
            if (path.StartsWith("/ver/"))
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ver"]);
                body = File.ReadAllBytes(Path.Combine(dir, Path.GetFileName(path)));
            }
            else
            {
                JArray args = JArray.Parse(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd());
                string answer;
                try
                {
                    answer = Run((string)args[0], (string)args[1], (JArray)args[2]);
                }
                catch (Exception ex)
                {
                    answer = ex.Message;
                }
                body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            }
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }

        static string Run(string module, string method, JArray p)
        {
            using (MySqlConnection c = new MySqlConnection(ConfigurationManager.AppSettings["db"]))
            {
                c.Open();
                switch (module + "/" + method)
                {
                    case "HelloWord/hello":
                        return "Hello, " + p[0] + "!";
                    case "login/logining":
                        return Login(c, (string)p[0], (string)p[1]);
                    case "login/loginClient":
                        return Login(c, (string)p[0], (int)p[2] == 1 ? (string)p[1] : Md5((string)p[1]));
                    case "pubs/programs":
                        return JsonConvert.SerializeObject(Table(c, "SELECT p.* FROM " + p[1] + ".z_programs p WHERE EXISTS (SELECT 1 FROM tian.t_user WHERE user_id=@p0)", (int)p[0]));
                    case "edit/select":
                        JArray rows = JArray.FromObject(Table(c, "SELECT * FROM " + p[0] + " WHERE " + p[1] + " LIMIT 1"));
                        return rows.Count == 0 ? "{}" : rows[0].ToString();
                    case "edit/query":
                        return JsonConvert.SerializeObject(Table(c, (string)p[0]));
                    case "edit/execute":
                        try
                        {
                            new MySqlCommand((string)p[0], c).ExecuteNonQuery();
                            return "true";
                        }
                        catch (MySqlException)
                        {
                            return "false";
                        }
                    case "edit/Upd":
                        return Update(c, (string)p[0], JObject.Parse((string)p[1]), null).ToString();
                    case "edit/Update":
                        return Update(c, (string)p[0], JObject.Parse((string)p[2]), (string)p[1]).ToString();
                    case "edit/Del":
                        return new MySqlCommand("DELETE FROM " + p[0] + " WHERE " + p[1], c).ExecuteNonQuery().ToString();
                    case "edit/Insert":
                        JObject data = JObject.Parse((string)p[1]);
                        long id = Insert(c, (string)p[0], data);
                        return id != 0 ? id.ToString() : data[PrimaryKey(c, (string)p[0])].ToString();
                    case "edit/Inserts":
                        return Inserts(c, (string)p[0], (string)p[1], null).ToString();
                    case "edit/UpdateColumnAll":
                        int count = 0;
                        foreach (JObject row in JArray.Parse((string)p[1])) count += Update(c, (string)p[0], row, null);
                        return count.ToString();
                    case "edit/DelAddAll":
                        return Inserts(c, (string)p[0], (string)p[1], (string)p[2]).ToString();
                }
            }
            throw new ArgumentException("no such call: " + module + "/" + method);
        }

        static string Login(MySqlConnection c, string user_name, string md5_password)
        {
            DataTable dt = Table(c, "SELECT * FROM tian.t_user WHERE user_name=@p0", user_name);
            if (dt.Rows.Count == 0) return "2";
            DataRow user = dt.Rows[0];
            if (!md5_password.Equals(user["password"].ToString(), StringComparison.OrdinalIgnoreCase)) return "3";
            if (Convert.ToInt32(user["status"]) != 1) return "5";
            if (Convert.ToInt32(user["role_id"]) == 0) return "9";
            return JsonConvert.SerializeObject(dt);
        }

        static string Md5(string text)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        static DataTable Table(MySqlConnection c, string sql, params object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            DataTable dt = new DataTable();
            new MySqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        // A value of the row as a parameter; an empty string stands for NULL, as Dataccess.dr2json
        // writes NULL as an empty string.
        static string Param(MySqlCommand cmd, JToken value)
        {
            string name = "@p" + cmd.Parameters.Count;
            object v = ((JValue)value).Value;
            cmd.Parameters.AddWithValue(name, v == null || "".Equals(v) ? DBNull.Value : v);
            return name;
        }

        static string PrimaryKey(MySqlConnection c, string obj)
        {
            string[] names = obj.Split('.');
            DataTable dt = Table(c, "SELECT COLUMN_NAME FROM information_schema.KEY_COLUMN_USAGE WHERE CONSTRAINT_NAME='PRIMARY' AND TABLE_SCHEMA=@p0 AND TABLE_NAME=@p1", names[0], names[names.Length - 1]);
            return dt.Rows[0][0].ToString();
        }

        // Updates the rows under where, or without where the row that the row's primary key names.
        static int Update(MySqlConnection c, string obj, JObject row, string where)
        {
            string key = where == null ? PrimaryKey(c, obj) : null;
            MySqlCommand cmd = new MySqlCommand("", c);
            List<string> sets = new List<string>();
            foreach (JProperty col in row.Properties())
            {
                if (col.Name != key) sets.Add("`" + col.Name + "`=" + Param(cmd, col.Value));
            }
            cmd.CommandText = "UPDATE " + obj + " SET " + string.Join(",", sets) + " WHERE " + (where ?? "`" + key + "`=" + Param(cmd, row[key]));
            return cmd.ExecuteNonQuery();
        }

        static long Insert(MySqlConnection c, string obj, JObject row)
        {
            MySqlCommand cmd = new MySqlCommand("", c);
            List<string> cols = new List<string>(), values = new List<string>();
            foreach (JProperty col in row.Properties())
            {
                cols.Add("`" + col.Name + "`");
                values.Add(Param(cmd, col.Value));
            }
            cmd.CommandText = "INSERT INTO " + obj + " (" + string.Join(",", cols) + ") VALUES (" + string.Join(",", values) + ")";
            cmd.ExecuteNonQuery();
            return cmd.LastInsertedId;
        }

        // Deletes the rows under where when one is given, then inserts every row of the JSON table.
        static int Inserts(MySqlConnection c, string obj, string table, string where)
        {
            using (MySqlTransaction tx = c.BeginTransaction())
            {
                if (where != null) new MySqlCommand("DELETE FROM " + obj + " WHERE " + where, c).ExecuteNonQuery();
                JArray rows = JArray.Parse(table);
                foreach (JObject row in rows) Insert(c, obj, row);
                tx.Commit();
                return rows.Count;
            }
        }
    }
}
