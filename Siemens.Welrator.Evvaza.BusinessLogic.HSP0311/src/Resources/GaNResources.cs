/*
 * Looks up localized texts by key in the resource set embedded in this assembly, through one
 * ResourceManager that is created on first use and then shared. Each string property passes its
 * own name as the key, together with the shared culture field, to GetString. No setup call is
 * needed before reading a text. Setting Culture changes which language every later read returns.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources
{
    /// <summary>
    /// The part's texts (keys of MultiLanguageString), from GaNResources.resx.
    /// </summary>
    internal class GaNResources
    {
        /// <summary>
        /// Stays null until the first ResourceManager read creates it, and is reused after that.
        /// The base name given there must match the full name of the embedded resource.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Stays null until Culture is set. GetString with a null culture uses the current UI
        /// culture of the calling thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // On first read, builds the manager from the resource base name and this assembly.
                // Every later read returns the same instance.
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Resources.GaNResources", typeof(GaNResources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // The field is static, so a value set here applies to every property read afterwards,
            // from every caller.
            set { resourceCulture = value; }
        }

        internal static string Text_AutoCalcControl
        {
            // GetString returns null when the key is found neither in the chosen culture's
            // resources nor in any fallback resources.
            get { return ResourceManager.GetString("Text_AutoCalcControl", resourceCulture); }
        }

        internal static string Text_CalcControlParams
        {
            get { return ResourceManager.GetString("Text_CalcControlParams", resourceCulture); }
        }

        internal static string Text_Cancel
        {
            get { return ResourceManager.GetString("Text_Cancel", resourceCulture); }
        }

        internal static string Text_Control_Param_Commit
        {
            get { return ResourceManager.GetString("Text_Control_Param_Commit", resourceCulture); }
        }

        internal static string Text_Control_Param_Commit_Message
        {
            get { return ResourceManager.GetString("Text_Control_Param_Commit_Message", resourceCulture); }
        }

        internal static string Text_CurrentControl
        {
            get { return ResourceManager.GetString("Text_CurrentControl", resourceCulture); }
        }

        internal static string Text_High
        {
            get { return ResourceManager.GetString("Text_High", resourceCulture); }
        }

        internal static string Text_Low
        {
            get { return ResourceManager.GetString("Text_Low", resourceCulture); }
        }

        internal static string Text_Quick
        {
            get { return ResourceManager.GetString("Text_Quick", resourceCulture); }
        }

        internal static string Text_Slow
        {
            get { return ResourceManager.GetString("Text_Slow", resourceCulture); }
        }

        internal static string Text_SpeedCcontrol
        {
            get { return ResourceManager.GetString("Text_SpeedCcontrol", resourceCulture); }
        }

        internal static string Text_Use
        {
            get { return ResourceManager.GetString("Text_Use", resourceCulture); }
        }

        /// <summary>
        /// The properties from here to the end follow the same pattern: the property name, exactly
        /// as spelled, is the resource key.
        /// </summary>
        internal static string Text_p1371
        {
            get { return ResourceManager.GetString("Text_p1371", resourceCulture); }
        }

        internal static string Text_p1372
        {
            get { return ResourceManager.GetString("Text_p1372", resourceCulture); }
        }

        internal static string Text_p1460
        {
            get { return ResourceManager.GetString("Text_p1460", resourceCulture); }
        }

        internal static string Text_p1462
        {
            get { return ResourceManager.GetString("Text_p1462", resourceCulture); }
        }

        internal static string Text_p1715
        {
            get { return ResourceManager.GetString("Text_p1715", resourceCulture); }
        }

        internal static string Text_p1717
        {
            get { return ResourceManager.GetString("Text_p1717", resourceCulture); }
        }

        internal static string Text_p1735
        {
            get { return ResourceManager.GetString("Text_p1735", resourceCulture); }
        }

        internal static string Text_p1736
        {
            get { return ResourceManager.GetString("Text_p1736", resourceCulture); }
        }
    }
}
