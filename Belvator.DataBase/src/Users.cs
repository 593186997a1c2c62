/*
 * Holds a user account with login, password, Pytanie and Odpowiedz strings, admin, lock and
 * per-area view flags, plus images for list display.
 */
using Belvator.DataBase.Properties;
using System.Drawing;

namespace Belvator.DataBase
{
    public class Users
    {
        public int ID { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public string Pytanie { get; set; }

        public string Odpowiedz { get; set; }

        public bool IsAdmin { get; set; }

        public bool FirmyWidok { get; set; }

        public bool OsobyWidok { get; set; }

        public bool PojazdyWidok { get; set; }

        public bool WyjazdyWidok { get; set; }

        public bool IsLocked { get; set; }

       /// <summary>
       /// Img and Passwd return the same resource image whatever the user's fields hold.
       /// </summary>
       public Image Img
       {
           get
           {
               return Resources.service_manager;
           }
       }

       public Image ImgAdmin
       {
           get
           {
               // Of the three images, only this one depends on the user: IsAdmin true gives clean,
               // false gives window_close.
               if (IsAdmin) return Resources.clean; else return Resources.window_close;
           }
       }

       public Image Passwd
       {
           get
           {
               return Properties.Resources.key1;
           }
       }
    }
}
