// Stands in for the profile cloud that RestCommunicator.cs calls: plain HTTP on 127.0.0.1.
// Usage: Cloud.exe <port> <profiles folder> <token file> <records folder>
// The token file has one "auth_token company_id" per line; profiles are <name>.otprofile files,
// as the program saves them or as plain XML, and get_otprofile answers each one's XML text;
// each OTdata record posted to /otdata/ is stored as a JSON file in the records folder.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace Cloud
{
    class Program
    {
        static void Main(string[] args)
        {
            string profiles = args[1];
            string tokenFile = args[2];
            string records = args[3];
            Directory.CreateDirectory(records);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("cloud on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string form;
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                {
                    form = reader.ReadToEnd();
                }
                NameValueCollection values = HttpUtility.ParseQueryString(form);
                Dictionary<string, string> companies = File.ReadAllLines(tokenFile)
                    .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    .Where(w => w.Length == 2).ToDictionary(w => w[0], w => w[1]);
                string token = values["auth_token"] ?? values["auth_key"] ?? "";
                string path = context.Request.Url.AbsolutePath;
                int status = 200;
                string answer = "";
                if (!companies.ContainsKey(token))
                {
                    status = 401;
                }
                else if (path == "/api/get_company_id")
                {
                    answer = "{\"company_id\":" + companies[token] + "}";
                }
                else if (path == "/api/get_otprofile")
                {
                    string file = Path.Combine(profiles, values["profile_name"] + ".otprofile");
                    if (File.Exists(file)) answer = ProfileXml(File.ReadAllText(file));
                    else status = 404;
                }
                else if (path == "/api/get_otprofile_list_by_key")
                {
                    answer = "[" + string.Join(",", Directory.GetFiles(profiles, "*.otprofile")
                        .Select(f => "{\"name\":\"" + HttpUtility.JavaScriptStringEncode(Path.GetFileNameWithoutExtension(f)) + "\",\"status\":\"1\"}")) + "]";
                }
                else if (path == "/otdata/")
                {
                    string file = Path.Combine(records, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".json");
                    File.WriteAllText(file, values["data"]);
                    answer = "{\"status\":\"ok\"}";
                }
                else
                {
                    status = 404;
                }
                Console.WriteLine(status + " " + path);
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        // The .otprofile file format: each character XORed with the program's GUID (Program.appGuid),
        // applied again to get the XML back. A file that starts with "<" is plain XML already.
        const string FileKey = "64fa5e80-2815-44a2-87b9-16bd1d1f9b10";

        static string ProfileXml(string text)
        {
            if (text.StartsWith("<")) return text;
            char[] data = text.ToCharArray();
            for (int i = 0; i < data.Length; i++) data[i] ^= FileKey[i % FileKey.Length];
            return new string(data);
        }
    }
}
