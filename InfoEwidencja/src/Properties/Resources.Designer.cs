namespace Info_Ewidencja.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Info_Ewidencja.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _1393959721_gnome_app_install
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1393959721_gnome_app_install"))); }
        }

        internal static global::System.Drawing.Bitmap gnome_edit_delete
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("gnome_edit_delete"))); }
        }

        internal static global::System.Drawing.Bitmap edit
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit"))); }
        }

        internal static global::System.Drawing.Bitmap printer
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("printer"))); }
        }

        internal static global::System.Drawing.Bitmap document_new
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("document_new"))); }
        }
    }
}
