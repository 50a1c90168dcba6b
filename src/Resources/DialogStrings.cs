using System.Globalization;
using System.Resources;
namespace Framework.PasswordCenter.Dialog.Resources {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class DialogStrings {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal DialogStrings() {
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Framework.PasswordCenter.Dialog.Resources.DialogStrings", typeof(DialogStrings).Assembly);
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
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        internal static string ChangePassword {
            get {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }
        internal static string CheckPasswordLabel {
            get {
                return ResourceManager.GetString("CheckPasswordLabel", resourceCulture);
            }
        }
        internal static string CheckPasswordLabel1 {
            get {
                return ResourceManager.GetString("CheckPasswordLabel1", resourceCulture);
            }
        }
        internal static string CheckPasswordLabel2 {
            get {
                return ResourceManager.GetString("CheckPasswordLabel2", resourceCulture);
            }
        }
        internal static string CreatePassword {
            get {
                return ResourceManager.GetString("CreatePassword", resourceCulture);
            }
        }
        internal static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        internal static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        internal static string eRecoveryCheckBoxText {
            get {
                return ResourceManager.GetString("eRecoveryCheckBoxText", resourceCulture);
            }
        }
        internal static string eRecoveryCheckBoxText1 {
            get {
                return ResourceManager.GetString("eRecoveryCheckBoxText1", resourceCulture);
            }
        }
        internal static string eRecoveryCheckBoxText2 {
            get {
                return ResourceManager.GetString("eRecoveryCheckBoxText2", resourceCulture);
            }
        }
        internal static string eRecoveryLabel {
            get {
                return ResourceManager.GetString("eRecoveryLabel", resourceCulture);
            }
        }
        internal static string eRecoveryLabel1 {
            get {
                return ResourceManager.GetString("eRecoveryLabel1", resourceCulture);
            }
        }
        internal static string eRecoveryLabel2 {
            get {
                return ResourceManager.GetString("eRecoveryLabel2", resourceCulture);
            }
        }
        internal static string InvalidCharacter {
            get {
                return ResourceManager.GetString("InvalidCharacter", resourceCulture);
            }
        }
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        internal static string PasswordChanged {
            get {
                return ResourceManager.GetString("PasswordChanged", resourceCulture);
            }
        }
        internal static string PasswordCreated {
            get {
                return ResourceManager.GetString("PasswordCreated", resourceCulture);
            }
        }
        internal static string PasswordHint {
            get {
                return ResourceManager.GetString("PasswordHint", resourceCulture);
            }
        }
        internal static string PasswordIncorrect {
            get {
                return ResourceManager.GetString("PasswordIncorrect", resourceCulture);
            }
        }
        internal static string PasswordIsIncorrect {
            get {
                return ResourceManager.GetString("PasswordIsIncorrect", resourceCulture);
            }
        }
        internal static string PasswordMismatch {
            get {
                return ResourceManager.GetString("PasswordMismatch", resourceCulture);
            }
        }
        internal static string PasswordNotMatch {
            get {
                return ResourceManager.GetString("PasswordNotMatch", resourceCulture);
            }
        }
        internal static string PSDCenterCaption {
            get {
                return ResourceManager.GetString("PSDCenterCaption", resourceCulture);
            }
        }
        internal static string PSDCenterCaption1 {
            get {
                return ResourceManager.GetString("PSDCenterCaption1", resourceCulture);
            }
        }
        internal static string PSDCenterCaption2 {
            get {
                return ResourceManager.GetString("PSDCenterCaption2", resourceCulture);
            }
        }
        internal static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        internal static string ValidCharacterFormat {
            get {
                return ResourceManager.GetString("ValidCharacterFormat", resourceCulture);
            }
        }
        internal static string WrongPassword {
            get {
                return ResourceManager.GetString("WrongPassword", resourceCulture);
            }
        }
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
