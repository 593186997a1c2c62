/*
 * Keeps the program options in memory and moves them to and from an XML file in the user's folder.
 * LoadOption replaces the in-memory object from the file when it exists, and SaveOptions writes
 * the current object back.
 */
using System.IO;
using System.Xml.Serialization;

namespace Info_Ewidencja.Options
{
    /// <summary>
    /// Opcje programu (OptionData) zapisywane w pliku Options.xml w folderze użytkownika.
    /// </summary>
    public class AppOptions
    {
        private OptionData options = new OptionData();

        public OptionData Options
        {
            get { return options; }
        }

        private string FileName
        {
            get { return Path.Combine(Settings.Settings.AppUserPath, "Options.xml"); }
        }

        public AppOptions() { }

        public void LoadOption()
        {
            if (File.Exists(FileName))
            {
                using (FileStream stream = File.OpenRead(FileName))
                {
                    // Loading swaps in a new object, so references taken earlier from Options
                    // still point to the old data, and without a file the defaults stay.
                    options = (OptionData)new XmlSerializer(typeof(OptionData)).Deserialize(stream);
                }
            }
        }

        public void SaveOptions()
        {
            // File.Create overwrites any existing file.
            using (FileStream stream = File.Create(FileName))
            {
                new XmlSerializer(typeof(OptionData)).Serialize(stream, options);
            }
        }
    }
}
