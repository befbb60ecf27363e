/*
 * Exposes the launcher's embedded assets as static typed properties. They cover background and
 * logo images, normal and hover images for buttons, several byte arrays and one string. Every
 * property reads through a single lazily created ResourceManager and passes the shared Culture
 * value, so setting Culture changes which localized entry later reads return. The Settings class
 * below exposes one synchronized ApplicationSettingsBase instance through Default.
 */
namespace EvraVel.Properties
{
    /// <summary>
    /// Strongly typed accessors over the embedded resource set "EvraVel.Properties.Resources".
    /// Each property looks up its entry by its exact name on every access, so renaming a resource
    /// entry means renaming the string in its property too.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        /// <summary>
        /// Stays null until the first read of ResourceManager, which creates the manager and keeps
        /// it for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null by default, which makes ResourceManager look entries up under the current UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// All members are static, so instances are never needed. The constructor is internal and
        /// uncalled, and the attribute silences the analyzer warning about that.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this member from default IntelliSense lists. It does not
        /// change behavior.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The null check takes no lock. Threads reading this at the same moment may each
                // create a manager, and the last assignment is kept.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded .resources name. A mismatch surfaces
                    // as MissingManifestResourceException on the first lookup, not here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvraVel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Every property below passes this value to its lookup.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Only reads after this assignment use the new culture. Assigning null goes back
                // to the current UI culture.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each Bitmap getter casts GetObject's result. A name with no entry yields null, and an
        /// entry of another type throws InvalidCastException.
        /// </summary>
        public static System.Drawing.Bitmap bg_full_1100x600_3
        {
            get
            {
                object obj = ResourceManager.GetObject("bg_full_1100x600_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bg_full3
        {
            get
            {
                object obj = ResourceManager.GetObject("bg_full3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap discordCommunity
        {
            get
            {
                object obj = ResourceManager.GetObject("discordCommunity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// This hover image is looked up by its own name, with no link to discordCommunity, so
        /// either one can be null while the other exists.
        /// </summary>
        public static System.Drawing.Bitmap discordCommunityHover
        {
            get
            {
                object obj = ResourceManager.GetObject("discordCommunityHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Each byte[] getter casts the stored object to a byte array. An entry of another type
        /// throws InvalidCastException, and a missing one gives null.
        /// </summary>
        public static byte[] dxwnd
        {
            get
            {
                object obj = ResourceManager.GetObject("dxwnd", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static System.Drawing.Bitmap forgot_pw_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("forgot_pw_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap forgot_pw_static
        {
            get
            {
                object obj = ResourceManager.GetObject("forgot_pw_static", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap latestNews2
        {
            get
            {
                object obj = ResourceManager.GetObject("latestNews2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Like the other hover images, this one is read separately from its normal image,
        /// latestNews2, and each needs its own entry.
        /// </summary>
        public static System.Drawing.Bitmap latestNewsHover2
        {
            get
            {
                object obj = ResourceManager.GetObject("latestNewsHover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap minimize_button
        {
            get
            {
                object obj = ResourceManager.GetObject("minimize_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap minimize_button_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("minimize_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap registerAccount
        {
            get
            {
                object obj = ResourceManager.GetObject("registerAccount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap registerAccountHover
        {
            get
            {
                object obj = ResourceManager.GetObject("registerAccountHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap serverDonations
        {
            get
            {
                object obj = ResourceManager.GetObject("serverDonations", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap serverDonationsHover
        {
            get
            {
                object obj = ResourceManager.GetObject("serverDonationsHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap serverWiki
        {
            get
            {
                object obj = ResourceManager.GetObject("serverWiki", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap serverWikiHover
        {
            get
            {
                object obj = ResourceManager.GetObject("serverWikiHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap sp_generations_logo_4
        {
            get
            {
                object obj = ResourceManager.GetObject("sp_generations_logo_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The same byte[] cast as dxwnd, with the same null and type rules.
        /// </summary>
        public static byte[] sp2
        {
            get
            {
                object obj = ResourceManager.GetObject("sp2", resourceCulture);
                return ((byte[])(obj));
            }
        }

        /// <summary>
        /// The same byte[] cast as dxwnd, with the same null and type rules.
        /// </summary>
        public static byte[] spg_engine
        {
            get
            {
                object obj = ResourceManager.GetObject("spg_engine", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static System.Drawing.Bitmap start_game_fullscreen_hover3
        {
            get
            {
                object obj = ResourceManager.GetObject("start_game_fullscreen_hover3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap start_game_fullscreen3
        {
            get
            {
                object obj = ResourceManager.GetObject("start_game_fullscreen3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap start_game_windowed_hover4
        {
            get
            {
                object obj = ResourceManager.GetObject("start_game_windowed_hover4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap start_game_windowed4
        {
            get
            {
                object obj = ResourceManager.GetObject("start_game_windowed4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap store_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("store_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap store_static
        {
            get
            {
                object obj = ResourceManager.GetObject("store_static", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// GetString returns null for a missing entry and throws InvalidOperationException if the
        /// entry is not a string.
        /// </summary>
        public static string u
        {
            get
            {
                return ResourceManager.GetString("u", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap verifyAccount
        {
            get
            {
                object obj = ResourceManager.GetObject("verifyAccount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap verifyAccountHover
        {
            get
            {
                object obj = ResourceManager.GetObject("verifyAccountHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// versioncode4 and versioncode5 are separate entries, and each is fetched only when its
        /// own property is read.
        /// </summary>
        public static System.Drawing.Bitmap versioncode4
        {
            get
            {
                object obj = ResourceManager.GetObject("versioncode4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap versioncode5
        {
            get
            {
                object obj = ResourceManager.GetObject("versioncode5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The close button's hover and main images, like every pair here, are separate lookups.
        /// </summary>
        public static System.Drawing.Bitmap x_button_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("x_button_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap x_button_main
        {
            get
            {
                object obj = ResourceManager.GetObject("x_button_main", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

namespace EvraVel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.6.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that property access through it is synchronized
        /// across threads. The wrapper is built once, in the static initializer.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Always returns that one wrapped instance. No settings properties are declared here, so
        /// it carries only what ApplicationSettingsBase provides.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
