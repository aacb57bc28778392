/*
 * Reads per-property metadata and feature flags from an IConfigObject's AttributeAccess, compares
 * values, and routes calls through the configuration framework. The metadata getters share one
 * path: they take the config object passed in, or else the one that owns the property adapter.
 * They then read "Xdd:<PropertyName>/NUMBER_OF_ELEMENTS" to choose between the array and scalar
 * layout, read one attribute path, and fall back to 0, false or an empty string when nothing is
 * found. Feature flags come from GetFeature, where 0 means unsupported. The remaining helpers are
 * independent: stream handling, the application data folder, language codes, and named method
 * calls through BaseActions.
 */
using System;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Automation.Basics;
using System.IO;
using System.Collections;
using System.Reflection;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Automation.Basics.DataBinding;
using System.Web;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper
{
    /// <summary>
    /// Holds no instance state; every member is static or the nested enum, so nothing needs to be
    /// set up before a call.
    /// </summary>
    class Utilities
    {
        /// <summary>Bit 17 of a feature value (holding brake PI of the servo flags).</summary>
        internal const long BIT17 = 1L << 17;

        /// <summary>
        /// gets the enum FeedbackType for Messages
        /// </summary>
        internal enum FeedbackType
        {
            /// <summary>
            /// The numbers are part of the contract because sendFeedbackMessage passes the member
            /// as an Int32 via Convert.ToInt32, so FB_WARNING arrives as 5; renumbering changes
            /// what the receiving method sees.
            /// </summary>
            FB_CRITICALERROR = 1,
            FB_ERROR = 2,
            FB_CRITICALDECISION = 3,
            FB_DECISION = 4,
            FB_WARNING = 5,
            FB_INFORMATION = 6,
            FB_INPUT = 7,
            FB_SUCCESS = 8,
            FB_ACTION = 9
        };

        /// <summary>
        /// check whether  feature is supported
        /// </summary>
        /// <param name="feature">feature type</param>
        /// <returns>false if feature is not supported</returns>
        internal static bool IsFeatureSupported(IConfigObject cfgObject, FeatureType feature)
        {
            long featureFlags = 0;
            // A missing config object counts as unsupported, since featureFlags is still 0 at this
            // point.
            if (cfgObject == null)
            {
                return featureFlags != 0;
            }
            // Any nonzero value counts as supported, whatever bits are set; flags equal to BIT17
            // alone (131072) yield true.
            featureFlags = GetFeature(cfgObject, feature);
            return featureFlags != 0;
        }

        /// <summary>
        /// get feature value
        /// </summary>
        /// <param name="feature">feature type</param>
        /// <returns>feature value</returns>
        internal static long GetFeature(IConfigObject cfgObject, FeatureType feature)
        {
            long featureFlags = 0;
            long defaultValue = 0;
            string attributeName = string.Empty;
            // Passed into GetAnyAttribute, which reports through it whether the read succeeded; it
            // is checked right after the call.
            AttributeAccessCode accessCode = new AttributeAccessCode();

            // Maps the feature to its attribute name. Only FEATURE_ID_TM_SERVO_FLAGS has one; any
            // other feature returns 0 at once without touching the config.
            switch (feature)
            {
                case FeatureType.FEATURE_ID_TM_SERVO_FLAGS:
                        attributeName = "TMSERVO_Feature_Flags";
                    break;
                default:
                    return featureFlags;
            }

            //read from the config
            if (attributeName != string.Empty)
            {
                // A null config object skips the read and returns the initial 0.
                if (cfgObject != null)
                {
                    try 
                    {
                        featureFlags = cfgObject.AttributeAccess.GetAnyAttribute<long>(attributeName,
                                        accessCode, defaultValue);

                        // A failed access yields 0 even if GetAnyAttribute handed back a value, so
                        // callers only ever see flags from a successful read.
                        if (!accessCode.IsOkay)
                        {
                            return 0;
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception during the read is caught and turned into 0, the same
                        // result callers get for an unsupported feature.
                        Exception innerException = e.InnerException;
                        return  0;
                    }
                }
            }

            return featureFlags;
        }

        /// <summary>
        /// get feature value
        /// </summary>
        /// <param name="feature">feature type</param>
        /// <returns>feature value</returns>
        internal static long GetFeatureValue(IConfigObject cfgObject, FeatureType feature)
        {
            long featureFlags = 0;

            if (cfgObject == null)
            {
                return featureFlags;
            }

            // Returns the raw flag word, unlike IsFeatureSupported, so callers can test single
            // bits such as BIT17.
            featureFlags = GetFeature(cfgObject, feature);
            return featureFlags;
        }

      internal static bool EqualValue(object left, object right)
        {
            return EqualValue(left, right, null);
        }


        /// <summary>
        /// Reads the DSNr additional attribute of the property's Xdd description as an unsigned
        /// 16-bit number, or 0 when no config object is found or the attribute is empty.
        /// PropertyAdapt must be non-null even when cfgObject is given, because its PropertyName
        /// builds every attribute path.
        /// </summary>
        internal static ushort GetDSNr(IPropertyAdapter PropertyAdapt, IConfigObject cfgObject = null)
        {
            ushort DSNr = 0;
            IConfigObject cfgObj = null;

            // An explicit cfgObject takes precedence; the adapter's owner is consulted only when
            // none is passed.
            if(cfgObject != null)
            {
                cfgObj = cfgObject;
            }
            else
            {
                IConfigBase configBase = PropertyAdapt.PropertyOwner as IConfigBase;

                if (configBase != null)
                {
                    // The cast is unconditional, so an owner that implements IConfigBase but not
                    // IConfigObject throws InvalidCastException here.
                    cfgObj = ((IConfigObject)configBase).ConfigObject;
                }
            }

            // With neither an explicit object nor a usable owner, nothing is read and the default
            // 0 is returned.
            if (cfgObj != null)
            {
                string strAttributeValue = string.Empty;
                string strSecAttribute = string.Empty;
               
                // Check if the Element is an ARRAY
                strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                    "Xdd:" + PropertyAdapt.PropertyName + "/NUMBER_OF_ELEMENTS",
                    new AttributeAccessCode(),
                    string.Empty);

                // ARRAY - Element
                if (strAttributeValue != string.Empty && Convert.ToUInt16(strAttributeValue) > 1)
                {
                    // Arrays keep their additional attributes per element, and element 0 is the
                    // one read. For property "Speed" with NUMBER_OF_ELEMENTS "4", the path is
                    // Xdd:Speed/ELEMENTS[0]/ADDITIONAL_ATTRIBUTES/DSNr; a count of "1" or an empty
                    // count takes the scalar path instead.
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/ELEMENTS[0]/ADDITIONAL_ATTRIBUTES/DSNr",
                        new AttributeAccessCode(),
                        string.Empty);
                    
                    if (strAttributeValue != string.Empty)
                    {
                        // Convert.ToUInt16 throws FormatException for non-numeric text and
                        // OverflowException above 65535. Nothing here catches either, and the same
                        // holds for the count check above.
                        DSNr = Convert.ToUInt16(strAttributeValue);
                    }
                    
                }
                // NoARRAY - Element
                else
                {
                    // Scalar path, e.g. Xdd:Speed/ADDITIONAL_ATTRIBUTES/DSNr.
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/ADDITIONAL_ATTRIBUTES/DSNr",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        DSNr = Convert.ToUInt16(strAttributeValue);
                    }              
                }
            }

            return DSNr;
         }

        /// <summary>
        /// Same lookup as GetDSNr but reads the ParNr additional attribute; returns 0 when no
        /// config object is found or the attribute is empty.
        /// </summary>
        internal static ushort GetParNr(IPropertyAdapter PropertyAdapt, IConfigObject cfgObject = null)
        {
            ushort ParNr = 0;
            IConfigObject cfgObj = null;

            if (cfgObject != null)
            {
                cfgObj = cfgObject;
            }
            else
            {
                IConfigBase configBase = PropertyAdapt.PropertyOwner as IConfigBase;

                if (configBase != null)
                {
                    cfgObj = ((IConfigObject)configBase).ConfigObject;
                }
            }

            if (cfgObj != null)
            {
                string strAttributeValue = string.Empty;
                string strSecAttribute = string.Empty;

                // Check if the Element is an ARRAY
                strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                    "Xdd:" + PropertyAdapt.PropertyName + "/NUMBER_OF_ELEMENTS",
                    new AttributeAccessCode(),
                    string.Empty);

                // ARRAY - Element
                if (strAttributeValue != string.Empty && Convert.ToUInt16(strAttributeValue) > 1)
                {
                    // For arrays, element 0's ParNr stands for the whole property.
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/ELEMENTS[0]/ADDITIONAL_ATTRIBUTES/ParNr",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        ParNr = Convert.ToUInt16(strAttributeValue);
                    }

                }
                // NoARRAY - Element
                else
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/ADDITIONAL_ATTRIBUTES/ParNr",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        ParNr = Convert.ToUInt16(strAttributeValue);
                    }
                }
            }

            return ParNr;
        }

        /// <summary>
        /// Same lookup as GetDSNr but reads the DecPlacesDS additional attribute; returns 0 when no
        /// config object is found or the attribute is empty.
        /// </summary>
        internal static ushort GetDecPlacesDS(IPropertyAdapter PropertyAdapt, IConfigObject cfgObject = null)
        {
            ushort DecPlacesDS = 0;
            IConfigObject cfgObj = null;

            if (cfgObject != null)
            {
                cfgObj = cfgObject;
            }
            else
            {
                IConfigBase configBase = PropertyAdapt.PropertyOwner as IConfigBase;

                if (configBase != null)
                {
                    cfgObj = ((IConfigObject)configBase).ConfigObject;
                }
            }

            if (cfgObj != null)
            {
                string strAttributeValue = string.Empty;
                string strSecAttribute = string.Empty;

                // Check if the Element is an ARRAY
                strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                    "Xdd:" + PropertyAdapt.PropertyName + "/NUMBER_OF_ELEMENTS",
                    new AttributeAccessCode(),
                    string.Empty);

                // ARRAY - Element
                if (strAttributeValue != string.Empty && Convert.ToUInt16(strAttributeValue) > 1)
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/ELEMENTS[0]/ADDITIONAL_ATTRIBUTES/DecPlacesDS",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        DecPlacesDS = Convert.ToUInt16(strAttributeValue);
                    }

                }
                // NoARRAY - Element
                else
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/ADDITIONAL_ATTRIBUTES/DecPlacesDS",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        DecPlacesDS = Convert.ToUInt16(strAttributeValue);
                    }
                }
            }


            return DecPlacesDS;
        }

        /// <summary>
        /// Reads DISPLAY_FORMAT, a direct child of the property's Xdd node rather than an
        /// additional attribute; returns an empty string when nothing is found.
        /// </summary>
        internal static string GetDISPLAY_FORMAT(IPropertyAdapter PropertyAdapt, IConfigObject cfgObject = null)
        {
            string strDISPLAY_FORMAT = string.Empty;
            IConfigObject cfgObj = null;

            if (cfgObject != null)
            {
                cfgObj = cfgObject;
            }
            else
            {
                IConfigBase configBase = PropertyAdapt.PropertyOwner as IConfigBase;

                if (configBase != null)
                {
                    cfgObj = ((IConfigObject)configBase).ConfigObject;
                }
            }

            if (cfgObj != null)
            {
                string strAttributeValue = string.Empty;

                // Check if the Element is an ARRAY
                strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                    "Xdd:" + PropertyAdapt.PropertyName + "/NUMBER_OF_ELEMENTS",
                    new AttributeAccessCode(),
                    string.Empty);

                // ARRAY - Element
                if (strAttributeValue != string.Empty && Convert.ToUInt16(strAttributeValue) > 1)
                {
                    // Arrays get no display format: the method returns the empty string here
                    // instead of looking at ELEMENTS[0], unlike the numeric getters.
                    return strDISPLAY_FORMAT;
                }
                // NoARRAY - Element
                else
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/DISPLAY_FORMAT",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        strDISPLAY_FORMAT = strAttributeValue;
                    }
                }
            }


            return strDISPLAY_FORMAT;
        }

        /// <summary>
        /// Reads the LABEL child of the property's Xdd node; returns an empty string for arrays,
        /// for a missing config object or for an empty attribute.
        /// </summary>
        internal static string GetLABEL(IPropertyAdapter PropertyAdapt, IConfigObject cfgObject = null)
        {
            string strLABEL = string.Empty;
            IConfigObject cfgObj = null;

            if (cfgObject != null)
            {
                cfgObj = cfgObject;
            }
            else
            {
                IConfigBase configBase = PropertyAdapt.PropertyOwner as IConfigBase;

                if (configBase != null)
                {
                    cfgObj = ((IConfigObject)configBase).ConfigObject;
                }
            }

            if (cfgObj != null)
            {
                string strAttributeValue = string.Empty;

                // Check if the Element is an ARRAY
                strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                    "Xdd:" + PropertyAdapt.PropertyName + "/NUMBER_OF_ELEMENTS",
                    new AttributeAccessCode(),
                    string.Empty);

                // ARRAY - Element
                if (strAttributeValue != string.Empty && Convert.ToUInt16(strAttributeValue) > 1)
                {
                    // Arrays return the empty label without any further read.
                    return strLABEL;
                }
                // NoARRAY - Element
                else
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/LABEL",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        strLABEL = strAttributeValue;
                    }
                }
            }


            return strLABEL;
        }

        /// <summary>
        /// Reads the HELP child of the property's Xdd node, with the same array and empty rules as
        /// GetLABEL.
        /// </summary>
        internal static string GetHELP(IPropertyAdapter PropertyAdapt, IConfigObject cfgObject = null)
        {
            string strHELP = string.Empty;
            IConfigObject cfgObj = null;

            if (cfgObject != null )
            {
                cfgObj = cfgObject;
            }
            else
            {
                IConfigBase configBase = PropertyAdapt.PropertyOwner as IConfigBase;

                if (configBase != null)
                {
                    cfgObj = ((IConfigObject)configBase).ConfigObject;
                }
            }

            if (cfgObj != null)
            {
                string strAttributeValue = string.Empty;

                // Check if the Element is an ARRAY
                strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                    "Xdd:" + PropertyAdapt.PropertyName + "/NUMBER_OF_ELEMENTS",
                    new AttributeAccessCode(),
                    string.Empty);

                // ARRAY - Element
                if (strAttributeValue != string.Empty && Convert.ToUInt16(strAttributeValue) > 1)
                {
                    return strHELP;
                }
                // NoARRAY - Element
                else
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/HELP",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        strHELP = strAttributeValue;
                    }
                }
            }


            return strHELP;
        }

        /// <summary>
        /// Reads the IsSafetyMsg additional attribute, with element 0 standing in for arrays;
        /// returns false when no config object is found or the attribute is empty.
        /// </summary>
        internal static bool GetIsSafetyMsg(IPropertyAdapter PropertyAdapt, IConfigObject cfgObject = null)
        {
            bool bIsSafetyMsg = false;
            IConfigObject cfgObj = null;

            if (cfgObject != null)
            {
                cfgObj = cfgObject;
            }
            else
            {
                IConfigBase configBase = PropertyAdapt.PropertyOwner as IConfigBase;

                if(configBase != null)
                {
                    cfgObj = ((IConfigObject)configBase).ConfigObject;
                }
            }

            if (cfgObj != null)
            {
                string strAttributeValue = string.Empty;
                string strSecAttribute = string.Empty;

                // Check if the Element is an ARRAY
                strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                    "Xdd:" + PropertyAdapt.PropertyName + "/NUMBER_OF_ELEMENTS",
                    new AttributeAccessCode(),
                    string.Empty);

                // ARRAY - Element
                if (strAttributeValue != string.Empty && Convert.ToUInt16(strAttributeValue) > 1)
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/ELEMENTS[0]/ADDITIONAL_ATTRIBUTES/IsSafetyMsg",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any letter case; other
                        // text such as "1" throws FormatException, which reaches the caller.
                        bIsSafetyMsg = Convert.ToBoolean(strAttributeValue);
                    }

                }
                // NoARRAY - Element
                else
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/ADDITIONAL_ATTRIBUTES/IsSafetyMsg",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        bIsSafetyMsg = Convert.ToBoolean(strAttributeValue);
                    }
                }
            }

            return bIsSafetyMsg;
        }

        /// <summary>
        /// Checks whether the stream begins with a fixed 8-byte header. The read moves the stream
        /// position forward, so a caller that then reads the whole package must rewind it first.
        /// </summary>
        internal static bool IsV14MPK(Stream metaPackageStream)
        {
            byte[] v14MpkFileHeader = new byte[] { 0x50, 0x4B, 0x03, 0x04, 0x2d, 0x00, 0x00, 0x08 };
            byte[] readInFileSignature = new byte[v14MpkFileHeader.Length];
            metaPackageStream.Read(readInFileSignature, 0, readInFileSignature.Length);
            // StructuralEqualityComparer compares the two arrays element by element, so equal
            // contents match even though they are separate array instances.
            return StructuralComparisons.StructuralEqualityComparer.Equals(v14MpkFileHeader, readInFileSignature);    
        }

        /// <summary>
        /// Returns a property adapter for one Xdd attribute by running an edit action on the config
        /// object. It returns null when the name is empty, the object is null, the object is in
        /// TemplateModeSlave mode, or the facade is not attached.
        /// </summary>
        internal static Siemens.Automation.Basics.DataBinding.IPropertyAdapter GetXddPropertyAdapter(String attributeName, Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigBase configObject)
        {
            // A bit test: an object whose OperationalMode has the TemplateModeSlave flag set is
            // refused, whatever other flags it carries.
            if (attributeName == string.Empty || configObject == null || (configObject.OperationalMode & Siemens.Welrator.HwConfiguration.Basics.Basics.ConfigBaseOperationalMode.TemplateModeSlave) != 0)
                // get only PropertyAdapter in editing mode
                return null;

            Siemens.Automation.Basics.DataBinding.IPropertyAdapter propAdapt = null;
            if (configObject.EvvazaBasicsFacade.IsAttached)
            {
                Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IActionManager actionManager = configObject.EvvazaBasicsFacade.CreateEditActionManager();
                Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IEditActionData editActionData =
                    configObject.EvvazaBasicsFacade.CreateEditActionData();

                if (editActionData != null && actionManager != null)
                {
                    // The order matters. The action data is initialised with the default feedback
                    // context, the config object is added as an edit item, and the adapter request
                    // is registered; only then is the action executed, after which the container
                    // holds the adapter.
                    editActionData.Init(configObject.EvvazaBasicsFacade.FeedbackService.DefaultContext, "PropertiesForTable");
                    Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IActionDataEditItem editItem = editActionData.AddItemToEdit(configObject);  // NO configObject extension for XDD

                    if (editItem != null)
                    {
                        // The attribute name serves both as the property requested and as the key
                        // for its adapter, which is why the container is indexed with
                        // attributeName below.
                        editItem.AddPropertyAdapterRequest(attributeName, attributeName);

                        actionManager.Execute(editActionData);

                        // The adapter is taken out before the container is disposed on the next
                        // line.
                        propAdapt = editActionData.PropertyContainer[attributeName];

                        editActionData.PropertyContainer.Dispose();
                    }
                }
            }

            return propAdapt;
        }


        /// <summary>
        /// Copies from the source's current position to its end, writing at the target's current
        /// position. Neither stream is rewound, flushed or closed.
        /// </summary>
        internal static void CopyStream(Stream source, Stream target)
        {
            int size = 1024000;
            byte[] buf = new byte[size];
            int bytesRead = 0;
            // A Read that returns 0 ends the loop. Each pass writes exactly the bytes read, so a
            // 1,500,000-byte source goes through as 1,024,000 bytes and then 476,000.
            while ((bytesRead = source.Read(buf, 0, size)) > 0)
            {
                target.Write(buf, 0, bytesRead);
            }
        }

        /// <summary>
        /// Builds a folder under the common application data folder from the executing assembly's
        /// company, product and file version attributes, creating it when needed. Any exception, or
        /// a null assembly, yields an empty string.
        /// </summary>
        internal static string AppDataPath()
        {
            string AssemblyCompanyName = String.Empty;
            string AssemblyProductName = String.Empty;
            string AssemblyFileVersion = String.Empty;
            try
            {
                Assembly execAssembly = System.Reflection.Assembly.GetExecutingAssembly();

                if (execAssembly != null)
                {
                    object[] ProductAttr = execAssembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    if (ProductAttr.Length > 0)
                        AssemblyProductName = ((AssemblyProductAttribute)ProductAttr[0]).Product;

                    object[] CompanyAttr = execAssembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                    if (CompanyAttr.Length > 0)
                        AssemblyCompanyName = ((AssemblyCompanyAttribute)CompanyAttr[0]).Company;

                    object[] FileVersionAttr = execAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                    if (FileVersionAttr.Length > 0)
                        AssemblyFileVersion = ((AssemblyFileVersionAttribute)FileVersionAttr[0]).Version;

                    // With a company "<C>" and a product "<P>", this is
                    // <CommonApplicationData>\<C>\<P>\ with a trailing backslash; a missing
                    // attribute leaves its part empty.
                    string Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                        @"\" + AssemblyCompanyName + @"\" + AssemblyProductName + @"\";

                    if (Directory.Exists(Path))
                    {
                        string[] directories = Directory.GetDirectories(Path);
                        foreach (string directory in directories)
                        {
                            // Returns the first subdirectory, in the order
                            // Directory.GetDirectories yields them, whose full path contains
                            // "<base>1600.". That path has no trailing backslash, unlike the paths
                            // created below.
                            if (directory.Contains(Path + "1600."))
                            {
                                return directory;
                            }
                        }

                        // If not any 1600.1.2.3... directory exist already it will be created now
                        Path = Path + AssemblyFileVersion + @"\";
                        Directory.CreateDirectory(Path);
                        return Path;
                    }
                    else
                    {
                        // When the base folder is absent, no search is done and the version folder
                        // is created directly, together with the company and product levels.
                        Path = Path + AssemblyFileVersion + @"\";
                        Directory.CreateDirectory(Path);
                        return Path;
                    }
                }
            }
            catch
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Maps "SPA" to "ESP" and "ZHO" to "CHI" and returns every other code unchanged. The ==
        /// comparison is ordinal and case-sensitive, so "spa" comes back as "spa".
        /// </summary>
        internal static string LanguageDir(string inputLanguage)
        {
            if (inputLanguage == "SPA")
            {
                return "ESP";
            }
            else if(inputLanguage == "ZHO")
            {
                return "CHI";
            }
            else
            {
                return inputLanguage;
            }
        }

        /// <summary>
        /// Two nulls are equal, and exactly one null is unequal; the checks below run only when
        /// both values are non-null.
        /// </summary>
        internal static bool EqualValue(object left, object right, IPropertyAdapter sd)
        {
            if (left == null && right != null)
                return false;
            if (left != null && right == null)
                return false;
            if (left == null && right == null)
                return true;
            // Only right's runtime type selects the array path. Elements are compared by their
            // ToString text, so object[] {1} and object[] {"1"} are equal, while arrays of
            // different lengths are not.
            if (right.GetType() == typeof(object[]))
            {
                if (left.GetType() == typeof(object[]))
                {
                    object[] parrRight = (object[])right;
                    object[] parrLeft = (object[])left;
                    if (parrRight.Length != parrLeft.Length)
                    {
                        return false;
                    }
                    for (int i = 0; i < parrRight.Length; i++)
                    {
                        if (parrRight[i].ToString() != parrLeft[i].ToString())
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // right is an array but left is not, so they are unequal.
                    return false;
                }
            }
            else
            {
                // With an adapter given, Equals decides, and it is type-sensitive: a boxed long 5
                // and a boxed int 5 are unequal here.
                if (sd != null)
                {
                    if (!right.Equals(left))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                // Without an adapter, the text comparison makes int 5 and long 5 equal, since both
                // print "5".
                if (right.ToString() != left.ToString())
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Follows the same null and array rules as the overload above. When DigitaAfterDot is
        /// above 0, scalars are compared after formatting to that many decimal places.
        /// </summary>
        internal static bool EqualValue(object left, object right, uint DigitaAfterDot)
        {
            if (left == null && right != null)
                return false;
            if (left != null && right == null)
                return false;
            if (left == null && right == null)
                return true;
            if (right.GetType() == typeof(object[]))
            {
                if (left.GetType() == typeof(object[]))
                {
                    object[] parrRight = (object[])right;
                    object[] parrLeft = (object[])left;
                    if (parrRight.Length != parrLeft.Length)
                    {
                        return false;
                    }
                    for (int i = 0; i < parrRight.Length; i++)
                    {
                        if (parrRight[i].ToString() != parrLeft[i].ToString())
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (DigitaAfterDot > 0)
                {
                    string DigitPattern = "F" + DigitaAfterDot.ToString();
                    if (Convert.ToDouble(right).ToString(DigitPattern) != Convert.ToDouble(left).ToString(DigitPattern))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                // A DigitaAfterDot of 0 falls back to the plain ToString comparison.
                if (right.ToString() != left.ToString())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the CONSTANT_UNIT child of the property's Xdd node; returns an empty string for
        /// arrays, for a missing config object or for an empty attribute.
        /// </summary>
        internal static string GetUNIT(IPropertyAdapter PropertyAdapt, IConfigObject cfgObject = null)
        {
            string strUNIT = string.Empty;
            IConfigObject cfgObj = null;

            if (cfgObject != null)
            {
                cfgObj = cfgObject;
            }
            else
            {
                IConfigBase configBase = PropertyAdapt.PropertyOwner as IConfigBase;

                if (configBase != null)
                {
                    cfgObj = ((IConfigObject)configBase).ConfigObject;
                }
            }

            if (cfgObj != null)
            {
                string strAttributeValue = string.Empty;

                // Check if the Element is an ARRAY
                strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                    "Xdd:" + PropertyAdapt.PropertyName + "/NUMBER_OF_ELEMENTS",
                    new AttributeAccessCode(),
                    string.Empty);

                // ARRAY - Element
                if (strAttributeValue != string.Empty && Convert.ToUInt16(strAttributeValue) > 1)
                {
                    return strUNIT;
                }
                // NoARRAY - Element
                else
                {
                    strAttributeValue = cfgObj.AttributeAccess.GetAnyAttribute<string>(
                        "Xdd:" + PropertyAdapt.PropertyName + "/CONSTANT_UNIT",
                        new AttributeAccessCode(),
                        string.Empty);

                    if (strAttributeValue != string.Empty)
                    {
                        strUNIT = strAttributeValue;
                    }
                }
            }

            return strUNIT;
        }

        internal static bool IsFirmwareVersion(IConfigObject cfgObject, String version)
        {

            // Exact match of the type's FwVersion attribute; String.Compare is case-sensitive and
            // culture-aware, and cfgObject must be non-null.
            if (String.Compare(cfgObject.ConfigObject.ConfigObjectType.GetTypeAttribute("FwVersion").Value, version) == 0)
                return true;
            else
                return false;
        }

        internal static bool IsOrderNumber(IConfigObject cfgObject, String orderNumber)
        {
            // Prefix match, so the result is true whenever the type's OrderNumber starts with the
            // given text; "ABC-12" matches "ABC".
            if (cfgObject.ConfigObject.ConfigObjectType.GetTypeAttribute("OrderNumber").Value.StartsWith(orderNumber))
                return true;
            else
                return false;
        }



        internal static bool IsElementAvailable(IConfigObject cfgObject,ServoElement element)
        {
            // Calls the method named "IsElementAvailable" through the object's BaseActions,
            // passing the element as "a_ElementID", and reads ReturnValue once the call returns.
            Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IMethodData methodData = cfgObject.ConfigObject.EvvazaBasicsFacade.CreateMethodData();
            methodData.Name = "IsElementAvailable";
            methodData.Arguments.Add("a_ElementID", element);
            cfgObject.BaseActions.CallMethod(methodData);
            // A null return value counts as unavailable; a non-null value must be a bool, or the
            // cast throws InvalidCastException.
            if (methodData.ReturnValue != null && (bool)methodData.ReturnValue == true)
            {
                return true;
            }
            return false;
        }

        internal static void sendFeedbackMessage(IConfigObject cfgObject, String formatstring, FeedbackType feedbackType)
        {
            Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IMethodData methodData = cfgObject.ConfigObject.EvvazaBasicsFacade.CreateMethodData();
            methodData.Name = "SendFeedbackMessage";
            // The enum is sent as its number, so FB_ERROR arrives as 2. The call goes through
            // ConfigObject.BaseActions, and no return value is read.
            methodData.Arguments.Add("feedbackType", Convert.ToInt32(feedbackType));
            methodData.Arguments.Add("formatstring", formatstring);
            cfgObject.ConfigObject.BaseActions.CallMethod(methodData);
        }
    }
}
