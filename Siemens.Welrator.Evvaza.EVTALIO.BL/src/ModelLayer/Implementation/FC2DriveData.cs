/*
 * Serves as the drive-data facade over one configuration base. Symbols, menus, notification and
 * parameter-setting services all come from the injected factory, keyed by the base's config
 * object. A lookup by parameter number goes through a fixed table of symbol names and then through
 * the MDD access factory. The download and upload lists are read from named MDD menus and then
 * regrouped: array elements that share a format are collected under one array root symbol, while
 * plain symbols pass through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Implementation
{
    internal class FC2DriveData : IFC2DriveData
    {
        public IConfigObject FC2ConfigObject => m_ConfigBase.ConfigObject;

        private readonly IConfigBase m_ConfigBase;
        private readonly IFC2DriveDataFactory m_factory;
        private const string m_DownloadVariables = "download_variables";
        private const string m_UploadVariables = "upload_variables";

        private const string DynamicIndexParameters = "DynamicIndexParameters";

        /// <summary>
        /// Maps parameter numbers to MDD symbol names; only these numbers can be resolved through
        /// GetSymbol(int).
        /// </summary>
        private readonly Dictionary<int, string> ParameterIDToString = new Dictionary<int, string>
        {
            { 10, "v_p000010" },
            { 899, "v_r000899" },
            { 922, "v_p000922" },
            { 970, "v_p000970" },
            { 971, "v_p000971" },
            { 3954, "r_r003954"},
            { 3996, "r_r003996"},
            { 7855, "v_r007855"},
            { 9406, "r_r009406" },
            { 9407, "r_r009407"},
            { 9408, "r_r009408"},
            { 9701, "v_p009701"},
            { 9760, "v_p009760" },
            { 9761, "v_p009761"},
            { 9762, "v_p009762"},
            { 9763, "v_p009763"},
            { 9700, "v_p009700"},
            { 180, "v_p000180"},
            { 9601, "v_p009601"},
            { 46, "v_r000046"},
        };

        public FC2DriveData(IConfigBase configBase, IFC2DriveDataFactory factory)
        {
            m_ConfigBase = configBase;
            m_factory = factory;
        }

        public ISymbol GetSymbol(int paramNumber)
        {
            var symbolName = string.Empty;
            // For a number not in the table, TryGetValue overwrites symbolName with null rather
            // than leaving the empty string, and that null is passed on to the name lookup.
            ParameterIDToString.TryGetValue(paramNumber, out symbolName);
            return (GetSymbol(symbolName));
        }

        public ISymbol GetSymbol(string pName)
        {
            // The cast reaches GetMddAccessFactory through the interface, which resolves to the
            // public method below, so each lookup asks the factory for an access factory bound to
            // the current config object.
            return ((IFC2DriveData)this).GetMddAccessFactory().GetMddSymbol(pName);
        }

        /// <summary>
        /// This function returns the downloadable parameters.
        /// </summary>
        /// <returns>Downloadable parameters list</returns>
        public IList<ISymbol> GetDownloadableSymbols()
        {
            var re = ((IFC2DriveData)this).GetMddAccessFactory().GetMddMenu(m_DownloadVariables).GetSymbols();
            return (ConvertArrayElementsToRootArray(re));
        }

        /// <summary>
        /// Unlike the download and upload lists, this menu's symbols are returned without
        /// regrouping array elements.
        /// </summary>
        public IList<ISymbol> GetDynamicIndexParameters() => ((IFC2DriveData)this).GetMddAccessFactory().GetMddMenu(DynamicIndexParameters).GetSymbols();

        public INotificationService GetNotificationService()
        {
            return m_factory.CreateAndGetNotificationService(m_ConfigBase.ConfigObject);
        }

        public ISetParameterValue GetSetParameterValue()
        {
            return m_factory.CreateAndGetSetParameterValue(FC2ConfigObject);
        }

        /// <summary>
        /// This function returns the uploadable parameters.
        /// </summary>
        /// <returns>Uploadable parameters list</returns>
        public IList<ISymbol> GetUploadableSymbols()
        {

            var re = ((IFC2DriveData)this).GetMddAccessFactory().GetMddMenu(m_UploadVariables).GetSymbols();
            return (ConvertArrayElementsToRootArray(re));
        }

        public IMddAccessFactory GetMddAccessFactory()
        {
            return m_factory.CreateAndGetMddAccessFactory(FC2ConfigObject);
        }

        public IMddArrayRootVariable GetMddArrayRootVariable(ISymbol symbol)
        {
            return m_factory.CreateAndGetMddArrayRootVariable(symbol);
        }

        public int GetSymbolFormat(ISymbol symbol)
        {
            return m_factory.CreateAndGetSymbolFormat(symbol);
        }

        /// <summary>
        /// Each map entry stands for one value returned by GetSymbolFormat, so the result holds at
        /// most one symbol per format; a null menu list gives an empty list.
        /// </summary>
        internal IList<ISymbol> ConvertArrayElementsToRootArray(IList<ISymbol> menuSymbols)
        {
            
            var symbolVsRootArrayMap = new Dictionary<int, ISymbol>();

            if (menuSymbols == null)
            {
                return symbolVsRootArrayMap.Values.ToList();
            }

            foreach (var sym in menuSymbols)
            {
                var format = GetSymbolFormat(sym);
                // A name that splits into three or more parts on underscores counts as an array
                // element. For example, "v_p000108_0000" gives three parts, while "v_p000010"
                // gives two and is kept as a plain symbol.
                var isArray = 3 <= sym.Name.Split('_').Length;
                if (!isArray)
                {
                    // Add throws ArgumentException if a symbol with the same format is already in
                    // the map.
                    symbolVsRootArrayMap.Add(format, sym);
                    continue;
                }
                ISymbol rootSymbol = null;
                if (symbolVsRootArrayMap.ContainsKey(format))
                {
                    rootSymbol = symbolVsRootArrayMap[format];
                }
                else
                {
                    symbolVsRootArrayMap.Add(format, sym);
                }
                // An existing array root for this format is reused. Otherwise a new root is built
                // from this element and replaces the entry just added, and the element then
                // becomes that root's first child.
                var rArray = rootSymbol as IMddArrayRootVariable ?? GetMddArrayRootVariable(sym);
                symbolVsRootArrayMap[format] = rArray;
                rArray.AddChild(sym);
            }
            return symbolVsRootArrayMap.Values.ToList();
        }
    }

}
