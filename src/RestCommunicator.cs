/*
 * Sends programming records to a cloud service and pulls stored profiles back from it, using
 * form-encoded HTTP POSTs. Endpoints, the auth token and the on/off switch all come from
 * application settings. send_otdata stamps a record with a timestamp, credentials and order and
 * fixture info, then posts it on a new thread so the caller does not wait on the network.
 * profile_backup asks for the list of profiles belonging to the token, downloads each missing one
 * through get_profile and stores it, passed through Utility.EncryptString, in a local folder.
 * Disabled profiles are stored under a _DISABLED suffix. Failures inside the network calls are
 * printed to the console and become an empty string, zero or a plain return instead of an
 * exception.
 */
using OTProgramTool.beans;
using System;
using System.Net;
using System.Threading;
using System.Collections.Specialized;
using Newtonsoft.Json;
using System.Globalization;
using System.Collections.Generic;
using System.IO;

namespace OTProgramTool
{
    class RestCommunicator
    {
        private String ot_data_url = Properties.Settings.Default.cloudDataUrl;
        private String get_company_id_url = Properties.Settings.Default.cloudUrl + "/api/get_company_id";

        /// <summary>
        /// When the cloudEnv setting is "dev", both fields switch to fixed development hosts.
        /// get_profile and profile_backup build their endpoints from cloudUrl at call time, so this
        /// switch does not reach them.
        /// </summary>
        public RestCommunicator()
        {
            if(Properties.Settings.Default.cloudEnv == "dev")
            {
                ot_data_url = "https://otdata.dev.otcloud.example/otdata/";
                get_company_id_url = "https://dev.otcloud.example/api/get_company_id";
            }
        }

        /// <summary>
        /// Runs on the thread started by send_otdata. The record is serialized twice, once for the
        /// console and once for the upload, and the server's reply is ignored. Any exception is
        /// printed and swallowed, so the thread just ends.
        /// </summary>
        public void send_otdata_thread(OTdata data)
        {
            Console.WriteLine(data.status);
            Console.WriteLine(JsonConvert.SerializeObject(data));

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.UploadValues(ot_data_url, new NameValueCollection()
                    {
                       { "data", JsonConvert.SerializeObject(data) },
                       { "auth_token", Properties.Settings.Default.cloudAuthToken }
                    });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Changes the caller's object in place before the upload thread serializes it later. The
        /// caller should therefore leave data alone after this call.
        /// </summary>
        public void send_otdata(OTdata data)
        { 
            if (Properties.Settings.Default.enableCloud == false)
            {
                return;
            }

            // Timestamp is only added when missing, so a caller-supplied one is kept. The fixed
            // en-US culture gives month/day/year with a 12-hour clock and AM/PM, whatever the
            // machine locale.
            if (!data.programming_options.ContainsKey("Timestamp")) { 
                data.programming_options.Add("Timestamp", DateTime.Now.ToString("MM/dd/yyyy h:mm:ss tt", new CultureInfo("en-US")));
            }

            data.auth_token = OTProgramTool.Properties.Settings.Default.cloudAuthToken;
            data.company_id = OTProgramTool.Properties.Settings.Default.cloudCompanyID;
            // Unlike Timestamp, po_info and fixture_info are set through the indexer, so they
            // overwrite any values already present.
            data.programming_options["po_info"] = Properties.Settings.Default.POInfo;

            data.programming_options["fixture_info"] = Properties.Settings.Default.FixtureInfo;

            if (Properties.Settings.Default.enableCloud == true)
            {
                // Each call starts its own thread. A new Thread is a foreground thread by default,
                // so a pending upload keeps the process alive until it finishes.
                Thread t = new Thread(() => {
                    send_otdata_thread(data); 
                });
                t.Start();
            }
        }

        /// <summary>
        /// Returns "" when cloud sync is off or anything fails, and profile_backup relies on that.
        /// Replace removes every ".otprofile" in the name, so "lamp.otprofile" is requested as
        /// "lamp".
        /// </summary>
        public String get_profile(String profile_name)
        {
            if (Properties.Settings.Default.enableCloud == false)
            {
                return "";
            }

            profile_name = profile_name.Replace(".otprofile", "");
            String api_endpoint = Properties.Settings.Default.cloudUrl + "/api/get_otprofile";

            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection data = new NameValueCollection();
                    data.Add("profile_name", profile_name);
                    data.Add("auth_token", OTProgramTool.Properties.Settings.Default.cloudAuthToken);

                    System.Console.WriteLine(profile_name);

                    byte[] response = client.UploadValues(api_endpoint, data);
                    // The reply is decoded as UTF-8 and trimmed of surrounding whitespace before
                    // it is returned.
                    String content = System.Text.Encoding.UTF8.GetString(response).Trim();
                    System.Console.WriteLine("|" + content);
                    return content;
                }
            } catch (Exception ex)
            {
                System.Console.WriteLine(ex);
                return "";
            }

        }

        /// <summary>
        /// There is no enableCloud check here. With cloud off, the list is still fetched and local
        /// files are still renamed, but get_profile returns "" so nothing new is written.
        /// </summary>
        public void profile_backup()
        {
            System.Console.WriteLine("start backup");

            String auth_token = OTProgramTool.Properties.Settings.Default.cloudAuthToken;

            String api_endpoint = Properties.Settings.Default.cloudUrl + "/api/get_otprofile_list_by_key";

            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection data = new NameValueCollection();
                    // This endpoint takes the token under the key "auth_key", not "auth_token".
                    data.Add("auth_key", auth_token);

                    byte[] response = client.UploadValues(api_endpoint, data);
                    String content = System.Text.Encoding.UTF8.GetString(response);

                    // Expects a JSON array of objects with string values. A row missing "name" or
                    // "status" throws, which ends the whole backup through the catch below.
                    List<Dictionary<String, String>> rows = JsonConvert.DeserializeObject<List<Dictionary<String, String>>>(content);

                    String profilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\eldoLED OTProgram Tool\otprofiles";

                    if (!Directory.Exists(profilePath))
                    {
                        Directory.CreateDirectory(profilePath);
                    }

                    foreach (Dictionary<String, String> row in rows)
                    {
                        String profile_name = row["name"];

                        // Both file names a row could produce must resolve inside the folder. A
                        // name such as "..\x" resolves to the parent folder, so that row is
                        // skipped.
                        if (!IsInsideFolder(profilePath, profilePath + @"\" + profile_name + ".otprofile") ||
                            !IsInsideFolder(profilePath, profilePath + @"\" + profile_name + "_DISABLED.otprofile"))
                        {
                            Console.WriteLine("skipping profile with invalid name: " + profile_name);
                            continue;
                        }

                        // An enabled file with status "0" is renamed to the disabled name, and
                        // with any other status it is left as is. A disabled copy with status "0"
                        // is left alone. Everything else is downloaded, including a disabled copy
                        // whose status is no longer "0", and that copy stays beside the new file.
                        if (File.Exists(profilePath + "\\" + profile_name + ".otprofile"))
                        {
                            if (row["status"].Equals("0"))
                            {
                                // A disabled copy kept from before gives way to the current file.
                                File.Delete(profilePath + @"\" + profile_name + "_DISABLED.otprofile");
                                // File.Move fails when the target exists, hence the delete just
                                // before it. File.Delete does nothing when there is no disabled
                                // copy.
                                File.Move(
                                profilePath + @"\" + profile_name + ".otprofile",
                                profilePath + @"\" + profile_name + "_DISABLED.otprofile"
                                );
                            }
                        }
                        else if (File.Exists(profilePath + "\\" + profile_name + "_DISABLED.otprofile") && row["status"].Equals("0"))
                        {

                        } 
                        else
                        {
                            System.String profileStr = get_profile(profile_name);
                            // An empty answer is a failed download or cloud sync turned off: no file is
                            // written, so the profile is fetched on the next backup.
                            if (profileStr == "") continue;
                            // Status "0" marks a disabled profile. The stored text is
                            // XOR-scrambled by EncryptString, and calling it again with the same
                            // key restores it.
                            if (row["status"].Equals("0"))
                            {
                                File.WriteAllText(profilePath + @"\" + profile_name + "_DISABLED.otprofile", Utility.EncryptString(profileStr));
                            } 
                            else
                            {
                                File.WriteAllText(profilePath + @"\" + profile_name + ".otprofile", Utility.EncryptString(profileStr));
                            }
                        }

                    }
                    System.Console.WriteLine("end backup");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// The trailing separator stops a sibling folder such as "otprofiles2" from matching
        /// "otprofiles". The comparison ignores case, as Windows paths do.
        /// </summary>
        private static bool IsInsideFolder(String folder, String path)
        {
            String baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Uses the token passed in, not the saved setting. Expects a JSON object with an integer
        /// "company_id". A network error, a missing key or a non-integer value all return 0.
        /// </summary>
        public int get_company_id(String auth_token)
        {
            Console.WriteLine("sending api request: " + get_company_id_url);
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection data = new NameValueCollection();
                    data.Add("auth_token", auth_token);

                    byte[] response = client.UploadValues(get_company_id_url, data);
                    String content = System.Text.Encoding.UTF8.GetString(response);
                    Console.WriteLine("get_company_id: " + content);
                    Dictionary<String, int> result = JsonConvert.DeserializeObject<Dictionary<String, int>>(content);
                    return result["company_id"];
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return 0;
            }
        }


    }

    /// <summary>
    /// Plain data holder with public fields and no behavior.
    /// </summary>
    public class SoftwareVersion
    {
        public int id;
        public String versionString;
        public String description;
        public String url;
    }
}
