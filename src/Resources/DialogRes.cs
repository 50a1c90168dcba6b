using System.Drawing;
using System.Globalization;
using System.Resources;
namespace Framework.PasswordCenter.Dialog.Resources {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class DialogRes {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal DialogRes() {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Framework.PasswordCenter.Dialog.Resources.DialogRes", typeof(DialogRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static Bitmap Aspire_YesInfoBg_L {
            get {
                return (Bitmap)ResourceManager.GetObject("Aspire_YesInfoBg_L", resourceCulture);
            }
        }
        internal static Bitmap Aspire_YesInfoBg_R {
            get {
                return (Bitmap)ResourceManager.GetObject("Aspire_YesInfoBg_R", resourceCulture);
            }
        }
        internal static Bitmap eLock {
            get {
                return (Bitmap)ResourceManager.GetObject("eLock", resourceCulture);
            }
        }
        internal static Bitmap eRecovery {
            get {
                return (Bitmap)ResourceManager.GetObject("eRecovery", resourceCulture);
            }
        }
        internal static Bitmap Error {
            get {
                return (Bitmap)ResourceManager.GetObject("Error", resourceCulture);
            }
        }
        internal static Bitmap error_120 {
            get {
                return (Bitmap)ResourceManager.GetObject("error_120", resourceCulture);
            }
        }
        internal static Bitmap Help {
            get {
                return (Bitmap)ResourceManager.GetObject("Help", resourceCulture);
            }
        }
        internal static Bitmap Help_120 {
            get {
                return (Bitmap)ResourceManager.GetObject("Help_120", resourceCulture);
            }
        }
        internal static Bitmap Info {
            get {
                return (Bitmap)ResourceManager.GetObject("Info", resourceCulture);
            }
        }
        internal static Bitmap Infomation_120 {
            get {
                return (Bitmap)ResourceManager.GetObject("Infomation_120", resourceCulture);
            }
        }
        internal static Bitmap NoInfoBg_L {
            get {
                return (Bitmap)ResourceManager.GetObject("NoInfoBg_L", resourceCulture);
            }
        }
        internal static Bitmap NoInfoBg_R {
            get {
                return (Bitmap)ResourceManager.GetObject("NoInfoBg_R", resourceCulture);
            }
        }
        internal static Bitmap TravelMate_YesInfoBg_L {
            get {
                return (Bitmap)ResourceManager.GetObject("TravelMate_YesInfoBg_L", resourceCulture);
            }
        }
        internal static Bitmap TravelMate_YesInfoBg_R {
            get {
                return (Bitmap)ResourceManager.GetObject("TravelMate_YesInfoBg_R", resourceCulture);
            }
        }
        internal static Bitmap Warning {
            get {
                return (Bitmap)ResourceManager.GetObject("Warning", resourceCulture);
            }
        }
        internal static Bitmap warning_120 {
            get {
                return (Bitmap)ResourceManager.GetObject("warning_120", resourceCulture);
            }
        }
    }
}
