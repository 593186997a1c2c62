using System;
using System.IO;
using System.Text;
using Belvator.DataBase;

namespace Info_Ewidencja.Settings
{
    /// <summary>
    /// Process-wide state shared by the forms. The logged-in user, the chosen company and the
    /// licence flags live here as static properties.
    /// </summary>
    public static class Settings
    {
        public static string AppName
        {
            get { return "EPPS - Ewidencja przebiegu pojazdów"; }
        }

        /// <summary>
        /// Folder użytkownika (Register.txt, opcje, domyślnie baza danych); zakładany przy pierwszym odczycie.
        /// </summary>
        public static string AppUserPath
        {
            // Creates the folder on every read if it is missing, so callers can write files into
            // it straight away.
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InfoEwidencja");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// Null after logout; MainForm checks for null before applying permissions.
        /// </summary>
        public static Users LoginUser { get; set; }

        public static Firmy DefaultFirma { get; set; }

        public static bool IsTrial { get; set; }

        public static bool LicencjaWielofirmowa { get; set; }

        public static Info_Ewidencja.Components.DocItemView DocItemView { get; set; }

        public static string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Throws FormatException on text that is not valid Base64. The bytes are read as UTF-8,
        /// matching Base64Encode.
        /// </summary>
        public static string Base64Decode(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }
    }
}
