namespace PelriRia.SCF {
    using System.Reflection;
    using System.Resources;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Globalization;
    
    
    /// <summary>
    ///    Strongly-typed string resources.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode, CompilerGenerated()]
    internal class Strings {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;
        
        internal Strings() {}
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("PelriRia.SCF.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AboutButton {
            get {
                return ResourceManager.GetString("AboutButton", resourceCulture);
            }
        }
        
        internal static string AddinName {
            get {
                return ResourceManager.GetString("AddinName", resourceCulture);
            }
        }
        
        internal static string ApplyChangesQuestion {
            get {
                return ResourceManager.GetString("ApplyChangesQuestion", resourceCulture);
            }
        }
        
        internal static string ApplyProgress {
            get {
                return ResourceManager.GetString("ApplyProgress", resourceCulture);
            }
        }
        
        internal static string Aqua {
            get {
                return ResourceManager.GetString("Aqua", resourceCulture);
            }
        }
        
        internal static string Black {
            get {
                return ResourceManager.GetString("Black", resourceCulture);
            }
        }
        
        internal static string Blue {
            get {
                return ResourceManager.GetString("Blue", resourceCulture);
            }
        }
        
        internal static string BlueGray {
            get {
                return ResourceManager.GetString("BlueGray", resourceCulture);
            }
        }
        
        internal static string Bold {
            get {
                return ResourceManager.GetString("Bold", resourceCulture);
            }
        }
        
        internal static string BoldAndItalic {
            get {
                return ResourceManager.GetString("BoldAndItalic", resourceCulture);
            }
        }
        
        internal static string BrightGreen {
            get {
                return ResourceManager.GetString("BrightGreen", resourceCulture);
            }
        }
        
        internal static string Brown {
            get {
                return ResourceManager.GetString("Brown", resourceCulture);
            }
        }
        
        internal static string ChangeCellBackgroundAction_Name {
            get {
                return ResourceManager.GetString("ChangeCellBackgroundAction_Name", resourceCulture);
            }
        }
        
        internal static string ChangeCellFontAction_Name {
            get {
                return ResourceManager.GetString("ChangeCellFontAction_Name", resourceCulture);
            }
        }
        
        internal static string ChangeCellValueAction_Name {
            get {
                return ResourceManager.GetString("ChangeCellValueAction_Name", resourceCulture);
            }
        }
        
        internal static string ClearCellAction_Name {
            get {
                return ResourceManager.GetString("ClearCellAction_Name", resourceCulture);
            }
        }
        
        internal static string DarkBlue {
            get {
                return ResourceManager.GetString("DarkBlue", resourceCulture);
            }
        }
        
        internal static string DarkGreen {
            get {
                return ResourceManager.GetString("DarkGreen", resourceCulture);
            }
        }
        
        internal static string DarkRed {
            get {
                return ResourceManager.GetString("DarkRed", resourceCulture);
            }
        }
        
        internal static string DarkTeal {
            get {
                return ResourceManager.GetString("DarkTeal", resourceCulture);
            }
        }
        
        internal static string DarkYellow {
            get {
                return ResourceManager.GetString("DarkYellow", resourceCulture);
            }
        }
        
        internal static string DeleteEntireColumnAction_Name {
            get {
                return ResourceManager.GetString("DeleteEntireColumnAction_Name", resourceCulture);
            }
        }
        
        internal static string DeleteEntireRowAction_Name {
            get {
                return ResourceManager.GetString("DeleteEntireRowAction_Name", resourceCulture);
            }
        }
        
        internal static string Gold {
            get {
                return ResourceManager.GetString("Gold", resourceCulture);
            }
        }
        
        internal static string Gray25 {
            get {
                return ResourceManager.GetString("Gray25", resourceCulture);
            }
        }
        
        internal static string Gray40 {
            get {
                return ResourceManager.GetString("Gray40", resourceCulture);
            }
        }
        
        internal static string Gray50 {
            get {
                return ResourceManager.GetString("Gray50", resourceCulture);
            }
        }
        
        internal static string Gray80 {
            get {
                return ResourceManager.GetString("Gray80", resourceCulture);
            }
        }
        
        internal static string Green {
            get {
                return ResourceManager.GetString("Green", resourceCulture);
            }
        }
        
        internal static string HelpButton {
            get {
                return ResourceManager.GetString("HelpButton", resourceCulture);
            }
        }
        
        internal static string HelpFile {
            get {
                return ResourceManager.GetString("HelpFile", resourceCulture);
            }
        }
        
        internal static string HelpPopup {
            get {
                return ResourceManager.GetString("HelpPopup", resourceCulture);
            }
        }
        
        internal static string Homepage {
            get {
                return ResourceManager.GetString("Homepage", resourceCulture);
            }
        }
        
        internal static string HomepageButton {
            get {
                return ResourceManager.GetString("HomepageButton", resourceCulture);
            }
        }
        
        internal static string HomepagePelriRia {
            get {
                return ResourceManager.GetString("HomepagePelriRia", resourceCulture);
            }
        }
        
        internal static string htmlPath {
            get {
                return ResourceManager.GetString("htmlPath", resourceCulture);
            }
        }
        
        internal static string Indigo {
            get {
                return ResourceManager.GetString("Indigo", resourceCulture);
            }
        }
        
        internal static string Italic {
            get {
                return ResourceManager.GetString("Italic", resourceCulture);
            }
        }
        
        internal static string LanguageChanged {
            get {
                return ResourceManager.GetString("LanguageChanged", resourceCulture);
            }
        }
        
        internal static string LanguageChangedCaption {
            get {
                return ResourceManager.GetString("LanguageChangedCaption", resourceCulture);
            }
        }
        
        internal static string LanguagePopup {
            get {
                return ResourceManager.GetString("LanguagePopup", resourceCulture);
            }
        }
        
        internal static string Lavender {
            get {
                return ResourceManager.GetString("Lavender", resourceCulture);
            }
        }
        
        internal static string LicenseButton {
            get {
                return ResourceManager.GetString("LicenseButton", resourceCulture);
            }
        }
        
        internal static string LightBlue {
            get {
                return ResourceManager.GetString("LightBlue", resourceCulture);
            }
        }
        
        internal static string LightGreen {
            get {
                return ResourceManager.GetString("LightGreen", resourceCulture);
            }
        }
        
        internal static string LightOrange {
            get {
                return ResourceManager.GetString("LightOrange", resourceCulture);
            }
        }
        
        internal static string LightTurquoise {
            get {
                return ResourceManager.GetString("LightTurquoise", resourceCulture);
            }
        }
        
        internal static string LightYellow {
            get {
                return ResourceManager.GetString("LightYellow", resourceCulture);
            }
        }
        
        internal static string Lime {
            get {
                return ResourceManager.GetString("Lime", resourceCulture);
            }
        }
        
        internal static string NoSimilarCellsFound {
            get {
                return ResourceManager.GetString("NoSimilarCellsFound", resourceCulture);
            }
        }
        
        internal static string NoWorkBooksOpen {
            get {
                return ResourceManager.GetString("NoWorkBooksOpen", resourceCulture);
            }
        }
        
        internal static string OliveGreen {
            get {
                return ResourceManager.GetString("OliveGreen", resourceCulture);
            }
        }
        
        internal static string Orange {
            get {
                return ResourceManager.GetString("Orange", resourceCulture);
            }
        }
        
        internal static string PaleBlue {
            get {
                return ResourceManager.GetString("PaleBlue", resourceCulture);
            }
        }
        
        internal static string Pink {
            get {
                return ResourceManager.GetString("Pink", resourceCulture);
            }
        }
        
        internal static string Plum {
            get {
                return ResourceManager.GetString("Plum", resourceCulture);
            }
        }
        
        internal static string ProductHomepageUrl {
            get {
                return ResourceManager.GetString("ProductHomepageUrl", resourceCulture);
            }
        }
        
        internal static string ProductHomepageUrlPelriRia {
            get {
                return ResourceManager.GetString("ProductHomepageUrlPelriRia", resourceCulture);
            }
        }
        
        internal static string ProgressString {
            get {
                return ResourceManager.GetString("ProgressString", resourceCulture);
            }
        }
        
        internal static string PurchaseUrl {
            get {
                return ResourceManager.GetString("PurchaseUrl", resourceCulture);
            }
        }
        
        internal static string PurchaseUrlPelriRia {
            get {
                return ResourceManager.GetString("PurchaseUrlPelriRia", resourceCulture);
            }
        }
        
        internal static string Red {
            get {
                return ResourceManager.GetString("Red", resourceCulture);
            }
        }
        
        internal static string RegistrationButton {
            get {
                return ResourceManager.GetString("RegistrationButton", resourceCulture);
            }
        }
        
        internal static string Ribbon {
            get {
                return ResourceManager.GetString("Ribbon", resourceCulture);
            }
        }
        
        internal static string RibbonPelriRia {
            get {
                return ResourceManager.GetString("RibbonPelriRia", resourceCulture);
            }
        }
        
        internal static string RibbonSupertTip {
            get {
                return ResourceManager.GetString("RibbonSupertTip", resourceCulture);
            }
        }
        
        internal static string Rose {
            get {
                return ResourceManager.GetString("Rose", resourceCulture);
            }
        }
        
        internal static string SeaGreen {
            get {
                return ResourceManager.GetString("SeaGreen", resourceCulture);
            }
        }
        
        internal static string SearchProgress {
            get {
                return ResourceManager.GetString("SearchProgress", resourceCulture);
            }
        }
        
        internal static string SelectRange {
            get {
                return ResourceManager.GetString("SelectRange", resourceCulture);
            }
        }
        
        internal static string SimilarCellsFound {
            get {
                return ResourceManager.GetString("SimilarCellsFound", resourceCulture);
            }
        }
        
        internal static string SkyBlue {
            get {
                return ResourceManager.GetString("SkyBlue", resourceCulture);
            }
        }
        
        internal static string StartButtonCaption {
            get {
                return ResourceManager.GetString("StartButtonCaption", resourceCulture);
            }
        }
        
        internal static string SupportUrlPelriRia {
            get {
                return ResourceManager.GetString("SupportUrlPelriRia", resourceCulture);
            }
        }
        
        internal static string Tan {
            get {
                return ResourceManager.GetString("Tan", resourceCulture);
            }
        }
        
        internal static string Teal {
            get {
                return ResourceManager.GetString("Teal", resourceCulture);
            }
        }
        
        internal static string TrialNotification {
            get {
                return ResourceManager.GetString("TrialNotification", resourceCulture);
            }
        }
        
        internal static string Turquoise {
            get {
                return ResourceManager.GetString("Turquoise", resourceCulture);
            }
        }
        
        internal static string Violet {
            get {
                return ResourceManager.GetString("Violet", resourceCulture);
            }
        }
        
        internal static string White {
            get {
                return ResourceManager.GetString("White", resourceCulture);
            }
        }
        
        internal static string Yellow {
            get {
                return ResourceManager.GetString("Yellow", resourceCulture);
            }
        }
    }
}
