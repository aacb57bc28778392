/*
 * Builds the IuM byte records that describe a module and stores them on its adapter object, and
 * reads some of them back into the module's attributes. IuM0 is one 60-byte block: a fixed header,
 * the vendor id, the order number, a firmware version and a supported flag. It goes into the
 * adapter attributes AS_IuM0DataConfig and AS_IuM0Supported. IuM1 to IuM3 are built from
 * identification attributes on a source object chosen by a strategy attribute, and are stored as
 * As_IuMxDataConf records keyed 45041 to 45043; SetIuMxData parses the same layouts back into
 * attributes. The proxy methods pick the submodule with the lowest subslot number and copy records
 * or its runtime id onto it.
 */
namespace Evvaza.BusinessLogic.PNDriver.HSP
{
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.HwConfiguration.Model;
    using Siemens.Welrator.HwConfiguration.BusinessLogic.Constants;
    using Siemens.Welrator.HwConfiguration.Basics.Utilities;
    using System.Text.RegularExpressions;

    internal static class IuMCustom
    {
        #region constants & fields

        /// <summary>
        /// IuM0 layout by byte offset: header 0-5, vendor id 6-7, order id 8-27, firmware version
        /// 46-49, supported bitfield 58-59; bytes not written stay as set by InitIuM0Data.
        /// </summary>
        private const int IuM0DataLength = 60;
        /// <summary>
        /// Vendor id used by the context overload of GetIuM0Data when no context is passed.
        /// </summary>
        public const int ManIdDefault = 42;
        private const int ManIdBegin = 6;

        private const int OrderIdLength = 20;
        private const int OrderIdBegin = 8;

        private const int FWVersionLength = 4;
        private const int FWVersionBegin = 46;
        private const int IuMSupportedBegin = 58;
        /// <summary>
        /// Copied into the first HeaderLength bytes of every IuM0 block; the IuM1-3 headers below
        /// are used the same way for their records.
        /// </summary>
        private static readonly byte[] IuM0Header = { 0x00, 0x20, 0x00, 0x38, 0x01, 0x00 };

        private const int HeaderLength = 6;

        private static readonly byte[] IuM1Header = { 0x00, 0x21, 0x00, 0x38, 0x01, 0x00 };
        private const int IuM1Length = 60;

        private const int OKZLength = 22;
        /// <summary>
        /// Offset within the IuM1 payload, after the header: AKZ takes payload bytes 0-31 (absolute
        /// 6-37) and OKZ payload bytes 32-53 (absolute 38-59), so 6 + 32 + 22 fills the 60 bytes
        /// exactly.
        /// </summary>
        private const int OKZBegin = 32; //IuM1
        private const int AKZLength = 32;

        private static readonly byte[] IuM2Header = { 0x00, 0x22, 0x00, 0x12, 0x01, 0x00 };
        /// <summary>
        /// Header plus InstallationDateLength: 6 + 16 = 22, where 16 is the length of the text
        /// "yyyy-MM-dd HH:mm".
        /// </summary>
        private const int IuM2Length = 22;
        private const int InstallationDateLength = 16;

        private static readonly byte[] IuM3Header = { 0x00, 0x23, 0x00, 0x38, 0x01, 0x00 };
        private const int IuM3Length = 60;


        /// <summary>
        /// Payload size of the IuM3 record, 60 - 6 = 54 bytes after the header.
        /// </summary>
        private const int DescriptionLength = 54;

        /// <summary>
        /// One leading letter, a number 0-255, then up to three ".n" parts where n is 0-255 or "x".
        /// Group 1 is the first number and group 3 collects each dotted part, so "V2.1.3" gives
        /// group 1 "2" and group 3 captures "1" and "3".
        /// </summary>
        private static String FWPattern = @"^[a-zA-Z](25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)(\.((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)|x)){0,3}$";
        private static Regex CheckFWFormat = new Regex(FWPattern, RegexOptions.Compiled);
        #endregion
        #region methods
        /// <summary>
        /// This method checks the IuM0 data.
        /// </summary>
        /// <param name="chIuM0Data">The pseudo-symbol IuM0 representing the data of the properties in the family 'Gerätebeschreibung des Feldgeräts'.</param>
        /// <returns>1 if IuM0 data is present, 0 else.</returns>
        internal static UInt32 GetIuM0Supported(byte[] chIuM0Data)
        {
            // An empty array, which GetIuM0Data returns for a virtual or missing source, gives 0
            // here.
            return chIuM0Data != null && chIuM0Data.Length > 0 ? 1U : 0x0;
        }

        /// <summary>
        /// This method reads the IuM0 data from the configuration-object named
        /// </summary>
        /// <param name="module">The associated configuration-object.</param>
        /// <returns>The IuM0 data.</returns>
        internal static byte[] GetIuM0Data(IConfigObject module, Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.ModelBuilder.ModelBuilderCustomContext context)
        {
            // A null context is allowed and keeps the default vendor id; the module itself must
            // not be null.
            int nManId = IuMCustom.ManIdDefault;
            if (context != null)
                nManId = context.vendorId;

            if (null == module)
                throw new ArgumentNullException("module");

            return IuMCustom.GetIuM0Data(module, nManId);
        }

        internal static byte[] GetIuM0Data(IConfigObject module, int vendorId)
        {
            int nManId = vendorId;

            if (null == module)
                throw new ArgumentNullException("module");

            string orderNumber = String.Empty;
            // GetIuM0Source may move to the container for submodules and picks the order number to
            // use; a null result gives an empty block, which Init_IuMData then reports as
            // unsupported.
            IConfigObject configObj = GetIuM0Source(module, out orderNumber);
            if (null == configObj) return new byte[0];

            // With customization enabled the customized vendor id replaces the one passed in, and
            // becomes 0 if that attribute is absent.
            if (configObj.AttributeAccess.GetAnyAttribute<bool>(InternalAttributeNames.PnCustomizationEnabled, new AttributeAccessCode(), false))
            {
                nManId = configObj.AttributeAccess.GetAnyAttribute<int>(InternalAttributeNames.PnVendorIdCustomized, new AttributeAccessCode(), 0);
            }

            byte[] chIuM0Data = InitIuM0Data();

            // AS_ManID
            byte[] chManId = BitConverter.GetBytes((UInt16)nManId);
            // The cast keeps only the low 16 bits, and BitConverter writes the host byte order, so
            // on little-endian hosts the bytes are swapped to put the high byte first: 42 gives
            // {0x2A, 0x00} and is stored as 0x00, 0x2A at offsets 6 and 7.
            if (chManId != null && chManId.Length >= 2)
            {
                chIuM0Data[ManIdBegin] = chManId[1];
                chIuM0Data[ManIdBegin + 1] = chManId[0];
            }

            // AS_OrderID
            if (String.IsNullOrEmpty(orderNumber) == false)
            {
                byte[] chOrderNumber = Encoding.ASCII.GetBytes(orderNumber);
                // Longer order numbers are cut at 20 bytes; shorter ones leave the remaining bytes
                // as the spaces set by InitIuM0Data. Encoding.ASCII turns non-ASCII characters
                // into '?'.
                int length = (chOrderNumber.Length > OrderIdLength) ? OrderIdLength : chOrderNumber.Length;
                if (length > 0)
                {
                    Array.Copy(chOrderNumber, 0, chIuM0Data, OrderIdBegin, length);
                }
            }

            // AS_FWVersion
            byte[] chFWVersion = IuMCustom.GetFWVersion(configObj);
            // GetFWVersion returns null for an empty attribute and otherwise four bytes, so the
            // block is left zero when no version is set and gets four zero bytes when the text
            // does not match FWPattern.
            if (chFWVersion != null && chFWVersion.Length <= FWVersionLength)
            {
                Array.Copy(chFWVersion, 0, chIuM0Data, FWVersionBegin, chFWVersion.Length);
            }

            // AS IuMSupported
            byte[] chIuMSupported = IuMCustom.GetIuMSupported();
            if (chIuMSupported != null && chIuMSupported.Length >= 2)
            {
                // GetIuMSupported yields {1,0,0,0} on little-endian hosts, so offsets 58 and 59
                // become 0x00, 0x01.
                chIuM0Data[IuMSupportedBegin] = chIuMSupported[1];
                chIuM0Data[IuMSupportedBegin + 1] = chIuMSupported[0];
            }

            return chIuM0Data;
        }

        private static byte[] InitIuM0Data()
        {
            // All 60 bytes start as zero; only the header and the space range below are set here.
            byte[] chIuM0Data = new byte[IuM0DataLength];

            Array.Copy(IuM0Header, chIuM0Data, HeaderLength);

            // Bytes 8 to 43 (0x2C is 44) become spaces, which covers the order id field and the
            // bytes after it up to the firmware version.
            for (int i = 0x08; i < 0x2C; i++)
            {
                chIuM0Data[i] = 0x20; // ' '-sign (in Hex.)
            }

            return chIuM0Data;
        }
        /// <summary>
        /// This method formats the FWVersion string in the 'FW-Stand'-attribute to a byte[].
        /// </summary>
        /// <param name="module">The configuration-object holding the firmware version.</param>
        /// <returns>The formatted byte[].</returns>
        private static byte[] GetFWVersion(IConfigObject module)
        {
            AttributeAccessCode accessDetails = new AttributeAccessCode();
            string version = module.AttributeAccess.GetAnyAttribute<string>(AttributeNames.FwVersion, accessDetails, String.Empty);

            if (string.IsNullOrEmpty(version))
                return null;

            return FormatFWString(version);
        }

        private static byte[] FormatFWString(string fwString)
        {
            // Stays all zero when fwString does not match FWPattern.
            byte[] bReturn = new byte[4];

            if (CheckFWFormat.IsMatch(fwString))
            {
                //Check if fw is an 'x'-FW (e.g. V2.1.x)
                Match matchResult = CheckFWFormat.Match(fwString);
                // Group 3 holds one capture per dotted part; parts that are missing become empty
                // strings, which fail to parse and leave the byte 0.
                string majorString = matchResult.Groups[3].Captures.Count > 0 ? matchResult.Groups[3].Captures[0].Value : string.Empty;
                string minorString = matchResult.Groups[3].Captures.Count > 1 ? matchResult.Groups[3].Captures[1].Value : string.Empty;

                // The first character of the whole match is the leading letter, stored as its
                // character code, so "V2.1.x" gives {'V', 2, 1, 0} because "x" fails TryParse.
                bReturn[0] = (byte)matchResult.Groups[0].Value[0];
                // byte.TryParse sets its out byte to 0 on failure, so a bad part never stops the
                // other bytes from being filled.
                byte.TryParse(matchResult.Groups[1].Value, out bReturn[1]);
                byte.TryParse(majorString, out bReturn[2]);
                byte.TryParse(minorString, out bReturn[3]);
            }

            return bReturn;
        }

        /// <summary>
        /// This method searches the IConfigObject in the configuration-model of a <b>module</b>, that conains the data used in IuM0.
        /// </summary>
        /// <param name="module">The <b>module</b> for which IuM0 is used.</param>
        /// <param name="orderNumber">The order number is an out parameter, due to the fact that the IuM0 data source 
        /// is not only read from the attribute 'OrderNumber' of the <b>module</b>'s IConfigObject.</param>
        /// <returns>The module, its container or null else.</returns>
        private static IConfigObject GetIuM0Source(IConfigObject module, out string orderNumber)
        {

            IConfigObject retVal = module;
            // The order number is first read from the object passed in; the branches below may
            // replace it.
            orderNumber = retVal.AttributeAccess.GetAnyAttribute<string>(AttributeNames.OrderNumber, new AttributeAccessCode(), String.Empty);

            if (null == module)
                return null;

            // Virtual device items have no IuM0 source, so GetIuM0Data returns an empty block for
            // them.
            if (DeviceItemType.IsVirtual(module))
                return null;

            // A submodule keeps its own data when it has an order number; without one, both the
            // data source and the order number move to its container, and a missing container ends
            // the search with null.
            if (DeviceItemType.IsSubModule(module))
            {
                orderNumber = retVal.AttributeAccess.GetAnyAttribute<string>(AttributeNames.OrderNumber, new AttributeAccessCode(), String.Empty);
                if (string.IsNullOrEmpty(orderNumber))
                {
                    IConfigObject containerObject = module.LinkAccess.GetLinkedObject((int)DeviceItemData.Container);
                    if (null == containerObject)
                        return null;

                    retVal = containerObject;
                    orderNumber = retVal.AttributeAccess.GetAnyAttribute<string>(AttributeNames.OrderNumber, new AttributeAccessCode(), String.Empty);
                }
            }
            else if (retVal.AttributeAccess.GetAnyAttribute<bool>(InternalAttributeNames.PnCustomizationEnabled, new AttributeAccessCode(), false))
            {
                // For a non-submodule with customization enabled, only the order number changes;
                // the object returned is still the module.
                orderNumber = retVal.AttributeAccess.GetAnyAttribute<string>(InternalAttributeNames.OrderNumberCustomized, new AttributeAccessCode(), String.Empty);
            }

            return retVal;
        }

        /// <summary>
        /// This method formats the IuM-Supported string to a byte[].
        /// </summary>
        /// <returns>The formatted byte[] bitfield.</returns>
        private static byte[] GetIuMSupported()
        {
            // Int32 1 becomes four bytes, lowest first on little-endian hosts; the caller uses
            // only the first two.
            return BitConverter.GetBytes((Int32)1); // BitConverter: lowbyte -> highbyte
        }

        // Meaning/Semantic differs from the others due to the fact that nothing is written to 'As_iuMxDatConf'
        internal static Dictionary<Int32, Byte[]> GetIuMxData(IConfigObject module)
        {
            // Returns null for a null or virtual module, when the strategy finds no source, or
            // when IuM1 is empty; otherwise a dictionary with IuM1, IuM2 and IuM3 under keys
            // 45041, 45042 and 45043.
            Dictionary<Int32, Byte[]> retVal = null;

            if (null == module)
                return retVal;

            if (Siemens.Welrator.HwConfiguration.Basics.Utilities.DeviceItemType.IsVirtual(module))
                return retVal;

            // apply strategy to determine from what object the data shall be read
            IConfigObject source = GetIuMxSource(module);

            if (null == source)
                return retVal;

            Byte[] data = GetIuM1(source);

            // Only IuM1 decides whether any records are produced: with neither AKZ nor OKZ set
            // there is no dictionary even if a date or description exists. When IuM1 is present,
            // IuM2 or IuM3 may still be empty arrays.
            if (data.Length != 0)
            {
                retVal = new Dictionary<Int32, Byte[]>();
                // The same keys are used as record numbers by SetIuM1, SetInstallationDate and
                // SetDescription when reading back.
                retVal.Add(Convert.ToInt32(45041U), data);
                retVal.Add(Convert.ToInt32(45042U), GetInstallationDate(source));
                retVal.Add(Convert.ToInt32(45043U), GetDescription(source));
            }

            return retVal;
        }

        private static IConfigObject GetIuMxSource(IConfigObject module)
        {
            // An integer strategy attribute, 0 when absent; any value that is not an
            // IuMxDataSourceStrategy member, such as 7, is treated as Default.
            Int32 strategy = module.AttributeAccess.GetAnyAttribute(InternalAttributeNames.IuMxDataSourceStrategy, new AttributeAccessCode(), 0);
            if (!Enum.IsDefined(typeof(IuMxDataSourceStrategy), strategy))
            {
                strategy = (Int32)IuMxDataSourceStrategy.Default;
            }

            switch (strategy)
            {
                case (Int32)IuMxDataSourceStrategy.CurrentModule:
                    return module;
                case (Int32)IuMxDataSourceStrategy.FirstSubmodule:
                    return ApplyFirstSubmoduleStrategy(module);
                default:
                    return ApplyDefaultStrategy(module);
            }
        }

        private static IConfigObject ApplyDefaultStrategy(IConfigObject module)
        {
            // Default strategy: a module is its own source, and a submodule uses its container,
            // which may be null and then stops both GetIuMxData and SetIuMxData.
            if (!DeviceItemType.IsSubModule(module))
            {
                return module;
            }

            IConfigObject parentModule = module.LinkAccess.GetLinkedObject((Int32)DeviceItemData.Container);
            return parentModule;
        }

        private static IConfigObject ApplyFirstSubmoduleStrategy(IConfigObject module)
        {
            // FirstSubmodule strategy: uses the first entry of the sorted submodule list, or the
            // module itself when it has no submodules.
            List<ICoreObject> subSlots = NavigationUtilities.GetSubModulesSorted(module.ConfigObject.CoreObject);
            if (subSlots.Count <= 0)
            {
                return module;
            }

            IConfigObject firstSubSlot = module.ConfigObject.EvvazaBasicsFacade.GetConfigObject(subSlots[0]);
            return firstSubSlot;
        }

        // caller has to check for emptiness of the result
        private static byte[] GetIuM1(IConfigObject module)
        {
            // 60 bytes of spaces, so any part of AKZ or OKZ left out stays space-padded; the
            // literals 60 and 32 match IuM1Length and AKZLength.
            byte[] data = Enumerable.Repeat<Byte>(0x20, 60).ToArray();

            System.Array.Copy(IuM1Header, data, HeaderLength);

            Byte[] AKZ = GetAKZ(module);
            if (AKZ != null)
            {
                System.Array.Copy(AKZ, 0, data, HeaderLength, AKZ.Length);
            }

            Byte[] OKZ = GetOKZ(module);
            if (OKZ != null)
            {
                System.Array.Copy(OKZ, 0, data, HeaderLength + 32, OKZ.Length);
            }

            // If only one of AKZ or OKZ exists, the record is still built with spaces in place of
            // the other; only when both are missing is it empty.
            if (AKZ == null && OKZ == null)
                return new byte[0];

            return data;
        }

        private static Byte[] GetAKZ(IConfigObject module)
        {
            AttributeAccessCode accessCode = new AttributeAccessCode();
            String value = module.AttributeAccess.GetAnyAttribute<String>(InternalAttributeNames.IdentificationAkz, accessCode, String.Empty);

            Byte[] result = null;
            // The result is null both when the attribute read fails and when the value is empty,
            // which GetIuM1 treats as absent.
            if (accessCode.IsOkay && (false == String.IsNullOrEmpty(value)))
            {
                result = Encoding.ASCII.GetBytes(value);
                if (result.Length > AKZLength)
                {
                    // At most 32 bytes, so the copy in GetIuM1 cannot run into the OKZ field.
                    result = CutToLength(result, AKZLength);
                }
            }

            return result;
        }

        private static Byte[] GetOKZ(IConfigObject module)
        {
            AttributeAccessCode accessCode = new AttributeAccessCode();
            String value = module.AttributeAccess.GetAnyAttribute<String>(InternalAttributeNames.IdentificationOkz, accessCode, String.Empty);

            Byte[] result = null;
            if (accessCode.IsOkay && (false == String.IsNullOrEmpty(value)))
            {
                result = Encoding.ASCII.GetBytes(value);
                if (result.Length > OKZLength)
                {
                    // At most 22 bytes, which ends exactly at byte 59 of the IuM1 record.
                    result = CutToLength(result, OKZLength);
                }
            }

            return result;
        }

        // caller has to check for emptiness of the result
        private static Byte[] GetDescription(IConfigObject module)
        {
            byte[] data = Enumerable.Repeat<Byte>(0x20, 60).ToArray();

            System.Array.Copy(IuM3Header, data, HeaderLength);

            AttributeAccessCode accessCode = new AttributeAccessCode();
            String value = module.AttributeAccess.GetAnyAttribute<String>(InternalAttributeNames.IdentificationDescription, accessCode, String.Empty);

            if (accessCode.IsOkay && (false == String.IsNullOrEmpty(value)))
            {
                // UTF-8 is used here, unlike the ASCII fields; the limit of 54 is counted in
                // encoded bytes, not characters.
                Byte[] content = Encoding.UTF8.GetBytes(value);
                Int32 length = content.Length <= IuM3Length - HeaderLength ? content.Length : IuM3Length - HeaderLength;
                Array.Copy(content, 0, data, HeaderLength, length);
            }
            else
            {
                // The empty description is still added to the dictionary by GetIuMxData under key
                // 45043.
                return new byte[0];
            }

            return data;
        }

        private static Byte[] GetInstallationDate(IConfigObject module)
        {
            // 22 bytes of spaces, so a date text shorter than 16 bytes stays space-padded.
            byte[] data = Enumerable.Repeat<Byte>(0x20, InstallationDateLength + HeaderLength).ToArray();

            System.Array.Copy(IuM2Header, data, HeaderLength);


            AttributeAccessCode accessCode = new AttributeAccessCode();
            DateTime value = module.AttributeAccess.GetAnyAttribute<DateTime>(InternalAttributeNames.IdentificationInstallationDate, accessCode, DateTime.MinValue);

            // DateTime.MinValue is the default for a missing value, so it counts as no date.
            if (accessCode.IsOkay && false == value.Equals(DateTime.MinValue))
            {
                // The format gives 16 characters, which fill the record exactly; a longer text
                // fails the check below and leaves only spaces after the header.
                String content = String.Format("{0:yyyy-MM-dd HH:mm}", value);
                Byte[] bytearrayValue = Encoding.ASCII.GetBytes(content);
                if (bytearrayValue.Length <= InstallationDateLength)
                {
                    Array.Copy(bytearrayValue, 0, data, HeaderLength, bytearrayValue.Length);
                }
            }
            else
            {
                return new byte[0];
            }

            return data;
        }
        internal static void SetIuMxData(IAdapterObject adapter, IConfigObject module)
        {
            // Reverse of GetIuMxData: records already on the adapter are parsed into attributes of
            // the source chosen by the same strategy, so the same object is written that
            // GetIuMxData would read.
            if (null == module || null == adapter)
                return;

            IConfigObject source = GetIuMxSource(module);

            if (null == source)
                return;

            IuMCustom.SetIuM1(adapter, source);
            IuMCustom.SetInstallationDate(adapter, source);
            IuMCustom.SetDescription(adapter, source);
        }

        private static void SetIuM1(IAdapterObject adapter, IConfigObject module)
        {
            // Records shorter than the full 60-byte IuM1 layout are ignored, so the fixed-offset
            // copies below stay within the array.
            var data = adapter.GetDataRecord("As_IuMxDataConf", 45041U);

            if (data != null && data.Length >= 60)
            {
                module.AttributeAccess.SetAnyAttribute<String>("IdentificationAkz", IuMCustom.ConvertAkz(data));
                module.AttributeAccess.SetAnyAttribute<String>("IdentificationOkz", IuMCustom.ConvertOkz(data));
            }
        }

        private static String ConvertAkz(byte[] ium1)
        {
            // Takes absolute bytes 6-37 and trims the padding spaces that GetIuM1 added.
            byte[] akz = new byte[AKZLength];
            Array.Copy(ium1, HeaderLength, akz, 0, akz.Length);
            return Encoding.ASCII.GetString(akz).Trim();
        }
        private static String ConvertOkz(byte[] ium1)
        {
            byte[] okz = new byte[OKZLength];
            // Takes absolute bytes 38-59, the same OKZ field that GetIuM1 fills.
            Array.Copy(ium1, OKZBegin + HeaderLength, okz, 0, okz.Length);
            return Encoding.ASCII.GetString(okz).Trim();
        }

        private static void SetInstallationDate(IAdapterObject adapter, IConfigObject module)
        {
            var data = adapter.GetDataRecord("As_IuMxDataConf", 45042U);

            if (data != null && data.Length >= 22)
            {
                // The whole record is read as ASCII and the six header characters are removed,
                // leaving the date text for DateTime.TryParse.
                String content = Encoding.ASCII.GetString(data).Remove(0, HeaderLength);

                DateTime value = DateTime.MinValue;
                // The attribute is only written when parsing succeeds; a record of spaces leaves
                // the existing date unchanged.
                if (DateTime.TryParse(content, out value))
                {
                    module.AttributeAccess.SetAnyAttribute<DateTime>(InternalAttributeNames.IdentificationInstallationDate, value);
                }
            }
        }

        private static void SetDescription(IAdapterObject adapter, IConfigObject module)
        {
            var data = adapter.GetDataRecord("As_IuMxDataConf", 45043U);

            if (data != null && data.Length >= 60)
            {
                // Takes bytes 6-59; the trimmed text is written even when empty, which clears the
                // description.
                Byte[] desc = new Byte[IuMCustom.DescriptionLength];
                Array.Copy(data, HeaderLength, desc, 0, desc.Length);
                String value = Encoding.UTF8.GetString(desc).Trim();
                module.AttributeAccess.SetAnyAttribute<String>(InternalAttributeNames.IdentificationDescription, value);
            }
        }

        internal static void Init_IuMData(IAdapterObject adapterObject, IConfigObject cfgObject, Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.ModelBuilder.ModelBuilderCustomContext context)
        {
            if (null == adapterObject)
                throw new ArgumentNullException("adapterObject");
            if (null == cfgObject)
                throw new ArgumentNullException("cfgObject");
            if (null == context)
                throw new ArgumentNullException("context");

            // Uses the context's IuM data source when set, else cfgObject, for both IuM0 and the
            // IuMx records.
            IConfigObject source = context.cfgIuMDataSource;
            if (source == null)
                source = cfgObject;

            byte[] iuM0Data = GetIuM0Data(source, context);
            var iuMxData = GetIuMxData(source);

            Init_IuMData(adapterObject, iuM0Data, iuMxData);
        }

        internal static void Init_IuMData(IAdapterObject adapterObject, byte[] iuM0Data, Dictionary<Int32, Byte[]> iuMXData)
        {
            if (null == adapterObject)
                throw new ArgumentNullException("adapterObject");

            // IuM0
            adapterObject.SetAdapterAttribute("AS_IuM0DataConfig", iuM0Data);
            adapterObject.SetAdapterAttribute("AS_IuM0Supported", IuMCustom.GetIuM0Supported(iuM0Data));

            // A null dictionary, as GetIuMxData returns when there is no IuM1 content, writes no
            // records.
            if (null != iuMXData)
            {
                foreach (var d in iuMXData)
                {
                    adapterObject.SetDataRecord("As_IuMxDataConf", (UInt32)d.Key, d.Value);
                }
            }
        }


        /// <summary>
        /// Applies specification compliant handling of IuMx data (IM_GeraeteSpez_V12.pdf, 4.3 Handhabung der IuMx-Inhalte im PN Controller)
        /// </summary>
        /// <param name="submoduleContainer">Adapter object of the container containing the submodule identified as appropriate for IuMx data</param>
        /// <param name="iuMxDataSource">A ConfigObject containing the data</param>
        internal static void SetIuMxHeadDataToAppropriateSubmodule(IAdapterObject submoduleContainer, IConfigObject iuMxDataSource)
        {
            // The records come from iuMxDataSource, but they are stored on the submodule with the
            // lowest subslot number in submoduleContainer.
            var iuMData = IuMCustom.GetIuMxData(iuMxDataSource);
            var iuMSubmodule = FindAppropriateIuMProxySubmodule(submoduleContainer);
            if (iuMData != null)
            {
                foreach (var d in iuMData)
                {
                    iuMSubmodule.SetDataRecord("As_IuMxDataConf", (UInt32)d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// Applies specification compliant handling of IuM_rid (IM_GeraeteSpez_V12.pdf, 2.3.5 Behandlung der IuM_rid)
        /// Note that 'As_IuMxDataConf' must already be initialized!
        /// NOP if no submodules are present!
        /// </summary>
        /// <param name="submoduleContainer">Adapter object with submodules below</param>
        /// <param name="proxyRidTarget">Adapter object to set As_IuMProxy referring to submodule selected for storing IuMx data</param>
        internal static void SetIuMProxyRidToAppropriateSubmodule(IAdapterObject submoduleContainer, IAdapterObject proxyRidTarget)
        {
            // Returns without changes when either adapter is null, the container has no elements,
            // or no submodule is found.
            if ((submoduleContainer == null) || (proxyRidTarget == null))
                return;

            if ((submoduleContainer.Elements == null) || (submoduleContainer.Elements.Count() == 0))
                return;

            var iuMSubmodule = FindAppropriateIuMProxySubmodule(submoduleContainer);
            if (iuMSubmodule == null)
                return;

            // Both the container and proxyRidTarget get the chosen submodule's runtime id, so they
            // refer to the same submodule that holds the IuMx records.
            var iumProxy = iuMSubmodule.GetAdapterAttributeUInt32("AS_AsRuntimeId");
            // DEV-28762: Setting the proxy SubmoduleContainer shall be done all time in CE offline
            // when resetIuM is inactive, otherwise 'forcedOk' check returns false in CheckSafetyDataForUniqueness
            submoduleContainer.SetAdapterAttribute("AS_IuMProxy", iumProxy);
            proxyRidTarget.SetAdapterAttribute("AS_IuMProxy", iumProxy);
        }
        private static IAdapterObject FindAppropriateIuMProxySubmodule(IAdapterObject container)
        {
            // Shared by both proxy methods, so the records and the proxy runtime id point to the
            // same submodule.
            return Helper.FindSubmoduleWithLowestSubSlotNumber(container);
        }
        /// <summary>
        ///  This method cuts the imported IuMx data
        /// </summary>
        /// <param name="source">IuMx data porperty from imported module</param>
        /// <param name="length">Length of the IuMx property</param>
        /// <returns></returns>
        internal static Byte[] CutToLength(Byte[] source, Int32 length)
        {
            // Longer input is copied into a new array of exactly length bytes; shorter or equal
            // input is returned as the same array instance.
            byte[] result = new Byte[length];
            if (source.Length > length)
            {
                Array.Copy(source, 0, result, 0, length);
                return result;
            }
            return source;
        }
        #endregion

        #region types
        /// <summary>
        /// Values 0, 1 and 2 are compared with the integer strategy attribute; 0 is also the
        /// fallback for unknown values.
        /// </summary>
        enum IuMxDataSourceStrategy : int
        {
            Default,
            CurrentModule,
            FirstSubmodule
        }
        #endregion
    }
}
