namespace TORDADOR.Properties {
    /// <summary>
    /// The images of Resources.resx (blank placeholders for the button art).
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TORDADOR.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap btn_ok {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_ok"))); }
        }

        internal static global::System.Drawing.Bitmap btn_cancel {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_cancel"))); }
        }
    }
}
