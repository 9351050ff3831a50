using System;
using System.IO;

namespace OTProgramTool.utils
{
    /// <summary>
    /// Gives this installation a lasting identifier, kept in a file of the user's application
    /// data folder.
    /// </summary>
    public static class UuidAssigment
    {
        public static string uuid_check()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OTProgramTool");
            string file = Path.Combine(folder, "uuid");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(file, Guid.NewGuid().ToString());
            }
            return File.ReadAllText(file).Trim();
        }
    }
}
