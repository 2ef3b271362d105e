namespace PelriRia.SCF.Properties
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelriRia.SCF.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Aqua
        {
            get
            {
                object obj = ResourceManager.GetObject("Aqua", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Baner256
        {
            get
            {
                object obj = ResourceManager.GetObject("Baner256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Black
        {
            get
            {
                object obj = ResourceManager.GetObject("Black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Blue
        {
            get
            {
                object obj = ResourceManager.GetObject("Blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BlueGray
        {
            get
            {
                object obj = ResourceManager.GetObject("BlueGray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BrightGreen
        {
            get
            {
                object obj = ResourceManager.GetObject("BrightGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Brown
        {
            get
            {
                object obj = ResourceManager.GetObject("Brown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ColorFill
        {
            get
            {
                object obj = ResourceManager.GetObject("ColorFill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DarkBlue
        {
            get
            {
                object obj = ResourceManager.GetObject("DarkBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DarkGreen
        {
            get
            {
                object obj = ResourceManager.GetObject("DarkGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DarkRed
        {
            get
            {
                object obj = ResourceManager.GetObject("DarkRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DarkYellow
        {
            get
            {
                object obj = ResourceManager.GetObject("DarkYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DrakTeal
        {
            get
            {
                object obj = ResourceManager.GetObject("DrakTeal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Gold
        {
            get
            {
                object obj = ResourceManager.GetObject("Gold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Gray25
        {
            get
            {
                object obj = ResourceManager.GetObject("Gray25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Gray40
        {
            get
            {
                object obj = ResourceManager.GetObject("Gray40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Gray50
        {
            get
            {
                object obj = ResourceManager.GetObject("Gray50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Gray80
        {
            get
            {
                object obj = ResourceManager.GetObject("Gray80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Green
        {
            get
            {
                object obj = ResourceManager.GetObject("Green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon help
        {
            get
            {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Indigo
        {
            get
            {
                object obj = ResourceManager.GetObject("Indigo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InvalidRange
        {
            get
            {
                return ResourceManager.GetString("InvalidRange", resourceCulture);
            }
        }

        internal static byte[] keys
        {
            get
            {
                object obj = ResourceManager.GetObject("keys", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Icon language
        {
            get
            {
                object obj = ResourceManager.GetObject("language", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Lavender
        {
            get
            {
                object obj = ResourceManager.GetObject("Lavender", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon license_agreement
        {
            get
            {
                object obj = ResourceManager.GetObject("license_agreement", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightBlue
        {
            get
            {
                object obj = ResourceManager.GetObject("LightBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightGreen
        {
            get
            {
                object obj = ResourceManager.GetObject("LightGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightOrange
        {
            get
            {
                object obj = ResourceManager.GetObject("LightOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightTurquoise
        {
            get
            {
                object obj = ResourceManager.GetObject("LightTurquoise", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LightYellow
        {
            get
            {
                object obj = ResourceManager.GetObject("LightYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Lime
        {
            get
            {
                object obj = ResourceManager.GetObject("Lime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OliveGreen
        {
            get
            {
                object obj = ResourceManager.GetObject("OliveGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Orange
        {
            get
            {
                object obj = ResourceManager.GetObject("Orange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PaleBlue
        {
            get
            {
                object obj = ResourceManager.GetObject("PaleBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Pink
        {
            get
            {
                object obj = ResourceManager.GetObject("Pink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Plum
        {
            get
            {
                object obj = ResourceManager.GetObject("Plum", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Red
        {
            get
            {
                object obj = ResourceManager.GetObject("Red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon register
        {
            get
            {
                object obj = ResourceManager.GetObject("register", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Rose
        {
            get
            {
                object obj = ResourceManager.GetObject("Rose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap row
        {
            get
            {
                object obj = ResourceManager.GetObject("row", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap row1
        {
            get
            {
                object obj = ResourceManager.GetObject("row1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap row2
        {
            get
            {
                object obj = ResourceManager.GetObject("row2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap row3
        {
            get
            {
                object obj = ResourceManager.GetObject("row3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap row4
        {
            get
            {
                object obj = ResourceManager.GetObject("row4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SeaGreen
        {
            get
            {
                object obj = ResourceManager.GetObject("SeaGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SelectRange
        {
            get
            {
                object obj = ResourceManager.GetObject("SelectRange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon similar
        {
            get
            {
                object obj = ResourceManager.GetObject("similar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap SkyBlue
        {
            get
            {
                object obj = ResourceManager.GetObject("SkyBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SkyBlue1
        {
            get
            {
                object obj = ResourceManager.GetObject("SkyBlue1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Tan
        {
            get
            {
                object obj = ResourceManager.GetObject("Tan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Teal
        {
            get
            {
                object obj = ResourceManager.GetObject("Teal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Turquoise
        {
            get
            {
                object obj = ResourceManager.GetObject("Turquoise", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Violet
        {
            get
            {
                object obj = ResourceManager.GetObject("Violet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon web_page
        {
            get
            {
                object obj = ResourceManager.GetObject("web_page", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap White
        {
            get
            {
                object obj = ResourceManager.GetObject("White", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wtp_2003
        {
            get
            {
                object obj = ResourceManager.GetObject("wtp_2003", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wtp_2007
        {
            get
            {
                object obj = ResourceManager.GetObject("wtp_2007", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wtp_2007PelriRia
        {
            get
            {
                object obj = ResourceManager.GetObject("wtp_2007PelriRia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string WtpExcel2007
        {
            get
            {
                return ResourceManager.GetString("WtpExcel2007", resourceCulture);
            }
        }
        
        internal static string WtpExcel2007PelriRia
        {
            get
            {
                return ResourceManager.GetString("WtpExcel2007PelriRia", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Yellow
        {
            get
            {
                object obj = ResourceManager.GetObject("Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
