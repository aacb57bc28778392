/*
 * Attaches an "IOInfoForCPU" child adapter object under a submodule and restores content from it
 * later. CreateObjectIfSupported runs only when bit 0 of the config object's capability attribute
 * is set. It then asks the config object to generate its Telegram39x text and stores that text as
 * data record "AS_Data" with a 12-byte header. RestoreTelegram39xContent later finds that child,
 * strips the header, and hands the decoded text back through the "RestoreTelegram39xContent"
 * method call.
 */
using System;
using System.Linq;
using System.Text;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;

namespace Evvaza.BusinessLogic.PNDriver.HSP
{
    internal static class CustomIoInfoForCpu
    {
        #region Constants declaration

        /// <summary>
        /// Record index shared by the writer and the reader, so both must use the same slot.
        /// </summary>
        private const int s_AsDataRecordIndex = 1;
        /// <summary>
        /// Text starts after three 4-byte header words written by CreateIoInfoForCpuData.
        /// </summary>
        private const int s_AsDataTextOffset = 12;

        #endregion

        #region Methods

        /// <summary>
        /// Adds nothing when the capability bit is clear or when generation yields no text; null
        /// arguments throw before either check.
        /// </summary>
        internal static void CreateObjectIfSupported(IAdapterObject aoSubmodule, IConfigObject configObject)
        {
            if (aoSubmodule == null)
            {
                throw new ArgumentNullException("aoSubmodule");
            }
            if (configObject == null)
            {
                throw new ArgumentNullException("configObject");
            }

            if (!IsIoInfoForCpuSupported(configObject))
            {
                return;
            }

            string telegram39xContent = GetTelegram39xContent(configObject);
            if (string.IsNullOrEmpty(telegram39xContent))
            {
                return;
            }

            // The child is created without a config object, then attached before its attributes
            // are set. Restore locates it again only by this model object name.
            IAdapterObject aoIoInfoForCpu = Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework.AdapterObject.AdapterObjectS7Plus.CreateAdapterObject("IOInfoForCPU", (IConfigObject)null);
            aoSubmodule.AddChild(aoIoInfoForCpu);
            aoIoInfoForCpu.SetAdapterAttribute("ES_Name", "IOInfoForCPU");
            aoIoInfoForCpu.SetAdapterAttribute("AS_AsRuntimeId", (object)GetAsRuntimeId(configObject));
            aoIoInfoForCpu.SetDataRecord("AS_Data", s_AsDataRecordIndex, CreateIoInfoForCpuData(telegram39xContent));
        }

        private static bool IsIoInfoForCpuSupported(IConfigObject configObject)
        {
            IAttributeAccess attributeAccess = configObject?.AttributeAccess;
            if (attributeAccess == null)
            {
                return false;
            }

            // Only bit 0 is tested: a capability value of 3 counts as supported, 2 does not.
            ulong capabilities = attributeAccess.GetAnyAttribute<ulong>("IoInfoForOmspCapabilities", new AttributeAccessCode(), 0);
            return (capabilities & 1ul) == 1ul;
        }

        /// <summary>
        /// A failed CallMethod, a non-string return and an empty string all collapse to
        /// string.Empty, so callers need only one emptiness check.
        /// </summary>
        internal static string GetTelegram39xContent(IConfigObject configObject)
        {
            Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IMethodData methodData = configObject.ConfigObject.EvvazaBasicsFacade.CreateMethodData();
            methodData.Name = "GenerateTelegram39xContent";
            if (!configObject.BaseActions.CallMethod(methodData))
            {
                return string.Empty;
            }

            string telegram39xContent = methodData.ReturnValue as string;
            if (string.IsNullOrEmpty(telegram39xContent))
            {
                return string.Empty;
            }

            return telegram39xContent;
        }

        internal static void RestoreTelegram39xContent(IAdapterObject aoSubmodule, IConfigBase configObject)
        {
            if (aoSubmodule == null)
            {
                throw new ArgumentNullException("aoSubmodule");
            }
            if (configObject == null)
            {
                throw new ArgumentNullException("configObject");
            }

            IAdapterObject aoIoInfoForCpu = aoSubmodule.Elements.FirstOrDefault(x => x.AdapterModelObjectName == "IOInfoForCPU");
            if (aoIoInfoForCpu == null)
            {
                return;
            }

            byte[] rawData = aoIoInfoForCpu.GetDataRecord("AS_Data", s_AsDataRecordIndex);
            // At least one byte after the header is required; a record of exactly 12 bytes holds
            // no text and is ignored.
            if (rawData == null || rawData.Length <= s_AsDataTextOffset)
            {
                return;
            }

            // Decodes every byte after the header as UTF-8 and does not consult the length word
            // stored at offset 4.
            string telegram39xContent = Encoding.UTF8.GetString(rawData, s_AsDataTextOffset, rawData.Length - s_AsDataTextOffset);
            if (string.IsNullOrWhiteSpace(telegram39xContent))
            {
                return;
            }

            Siemens.Welrator.HwConfiguration.Basics.Basics.Actions.IMethodData methodData = configObject.EvvazaBasicsFacade.CreateMethodData();
            methodData.Name = "RestoreTelegram39xContent";
            methodData.Arguments["telegram39xContent"] = telegram39xContent;
            ((IConfigObject)configObject).BaseActions.CallMethod(methodData);
        }

        /// <summary>
        /// Adds the submodule's L address to a fixed base, e.g. L address 5 gives 0x20940005.
        /// </summary>
        internal static uint GetAsRuntimeId(IConfigObject submodule)
        {
            uint lAddress = Helper.GetLAddress(submodule);
            return 0x20940000u + lAddress;
        }

        /// <summary>
        /// Layout for "AB": 00 00 00 01, 00 00 00 02 (character count), 00 00 00 01, then 'A' 'B',
        /// 14 bytes in all.
        /// </summary>
        internal static byte[] CreateIoInfoForCpuData(string data)
        {
            byte[] dataBytes = new byte[data.Length + s_AsDataTextOffset];
            CustomTransformator.Write32(dataBytes, 0, 1);
            CustomTransformator.Write32(dataBytes, 4, (uint)data.Length);
            CustomTransformator.Write32(dataBytes, 8, 1);
            Array.Copy(Encoding.UTF8.GetBytes(data), 0, dataBytes, s_AsDataTextOffset, data.Length);
            return dataBytes;
        }

        #endregion
    }
}
