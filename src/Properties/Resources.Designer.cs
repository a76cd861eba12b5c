namespace ZalsaVel.BizTalk.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ZalsaVel.BizTalk.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap _131_14 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_131_14", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap checkall {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("checkall", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap ExpandNoMatch {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ExpandNoMatch", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap uncheckall {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("uncheckall", resourceCulture)));
            }
        }
    }
}
