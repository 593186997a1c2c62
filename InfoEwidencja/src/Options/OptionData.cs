/*
 * Holds two serializable options: a data folder that defaults to Settings.Settings.AppUserPath and
 * an update flag that starts as true.
 */
using System;
namespace Info_Ewidencja.Options
{
    [Serializable]
    public class OptionData
    {
        private string folder_data = Settings.Settings.AppUserPath;

        public string FolderData
        {
            get
            {
                return folder_data;
            }
            set { folder_data = value; }
        }

        private bool update = true;   // sprawdzenie aktualizacji

        public bool Update
        {
            get { return update; }
            set { update = value; }
        }
    }
}
