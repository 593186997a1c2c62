using System.Drawing;
using System.Resources;

namespace Belvator.DataBase.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Belvator.DataBase.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap upo_ok
        {
            get { return (Bitmap)ResourceManager.GetObject("upo_ok"); }
        }

        internal static Bitmap upo_300
        {
            get { return (Bitmap)ResourceManager.GetObject("upo_300"); }
        }

        internal static Bitmap upo_blad2
        {
            get { return (Bitmap)ResourceManager.GetObject("upo_blad2"); }
        }

        internal static Bitmap upo_blad
        {
            get { return (Bitmap)ResourceManager.GetObject("upo_blad"); }
        }

        internal static Bitmap service_manager
        {
            get { return (Bitmap)ResourceManager.GetObject("service_manager"); }
        }

        internal static Bitmap clean
        {
            get { return (Bitmap)ResourceManager.GetObject("clean"); }
        }

        internal static Bitmap window_close
        {
            get { return (Bitmap)ResourceManager.GetObject("window_close"); }
        }

        internal static Bitmap key1
        {
            get { return (Bitmap)ResourceManager.GetObject("key1"); }
        }
    }
}
