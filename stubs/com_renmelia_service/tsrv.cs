// Stand-in for the service library com_renmelia_service.dll that Pubs.Datapi loads by reflection:
// runs SQL on the MariaDB database named by the "db" setting of the host program's App.config.
// The key is passed on by the caller and not checked.
using System.Configuration;
using System.Data;
using MySqlConnector;
using Newtonsoft.Json;

public class tsrv
{
    public DataTable ExecClient2(string key, string sql)
    {
        DataTable dt = new DataTable();
        new MySqlDataAdapter(sql, ConfigurationManager.AppSettings["db"]).Fill(dt);
        return dt;
    }

    public string Execqf(string key, string sql)
    {
        return JsonConvert.SerializeObject(ExecClient2(key, sql));
    }
}
