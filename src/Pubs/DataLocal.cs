/*
 * Every call reads the section's whole file afresh, and Put rewrites the whole file after changing
 * one key. Nothing is cached between calls, so the last write wins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Pubs
{
    /// <summary>
    /// 本地保存：每个 section 一个 JSON 文件，放在程序目录的 local 文件夹下。
    /// </summary>
    public class DataLocal
    {
        static string FileOf(string section)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "local", section + ".json");
        }

        static JObject Read(string section)
        {
            string file = FileOf(section);
            // A missing file reads as an empty object, so every key is absent until the first Put.
            // A file that is not a JSON object makes JObject.Parse throw.
            return File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
        }

        public static void Put(string section, string key, object value)
        {
            JObject data = Read(section);
            // A null value is stored as JSON null, which Get reports as null, the same as a
            // missing key.
            data[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
            // The local folder is created on the first write; reads never create it.
            Directory.CreateDirectory(Path.GetDirectoryName(FileOf(section)));
            File.WriteAllText(FileOf(section), data.ToString());
        }

        public static string Get(string section, string key)
        {
            JToken value = Read(section)[key];
            // A string value comes back as its plain text, and an object or array comes back as
            // indented JSON text.
            return value == null || value.Type == JTokenType.Null ? null : value.ToString();
        }

        public static void PutDictionary(string section, string key, Dictionary<string, object> dict)
        {
            Put(section, key, dict);
        }

        public static Dictionary<string, object> GetDictionary(string section, string key)
        {
            JToken value = Read(section)[key];
            // Nested arrays and objects stay JArray and JObject values inside the dictionary,
            // which is why Login casts a saved entry to JArray.
            return value == null ? null : value.ToObject<Dictionary<string, object>>();
        }
    }
}
