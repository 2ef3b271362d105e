using System;
using System.Globalization;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace PelriRia.SCF.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DoNotShowFirstPage
        {
            get
            {
                return ((bool)(this["DoNotShowFirstPage"]));
            }
            set
            {
                this["DoNotShowFirstPage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CommandBarTop
        {
            get
            {
                return ((int)(this["CommandBarTop"]));
            }
            set
            {
                this["CommandBarTop"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CommandBarLeft
        {
            get
            {
                return ((int)(this["CommandBarLeft"]));
            }
            set
            {
                this["CommandBarLeft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CommandBarVisible
        {
            get
            {
                return ((bool)(this["CommandBarVisible"]));
            }
            set
            {
                this["CommandBarVisible"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CommandBarRowIndex
        {
            get
            {
                return ((int)(this["CommandBarRowIndex"]));
            }
            set
            {
                this["CommandBarRowIndex"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Office.MsoBarPosition CommandBarPosition
        {
            get
            {
                return ((Office.MsoBarPosition)(this["CommandBarPosition"]));
            }
            set
            {
                this["CommandBarPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(Default)")]
        public System.Globalization.CultureInfo Culture
        {
            get
            {
                return ((System.Globalization.CultureInfo)(this["Culture"]));
            }
            set
            {
                this["Culture"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SimilarDataFinder")]
        public string ShortName
        {
            get
            {
                return ((string)(this["ShortName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2010-02-14")]
        public System.DateTime ReleaseDate
        {
            get
            {
                return ((System.DateTime)(this["ReleaseDate"]));
            }
        }
    }
}
