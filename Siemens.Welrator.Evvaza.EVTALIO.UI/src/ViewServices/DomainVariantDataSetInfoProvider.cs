/*
 * Maps parameter numbers to the name of the data-set type they belong to. Initialize walks five
 * nested variants, one per data-set type, and records each child's parameter number against that
 * type. GetDataSetName then answers by lookup. Initialize must run before GetDataSetName. Dispose
 * drops the factory and the map.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.ViewServices
{
    internal class DomainVariantDataSetInfoProvider : IDataSetInfoProvider
    {
        #region private members
        
        private IDomainVariantFactory m_VariantFactory;
        private Dictionary<int, DataSetType> m_ParamDataSetMap;
        private bool m_Disposed;

        #endregion

        public DomainVariantDataSetInfoProvider(IDomainVariantFactory variantFactory)
        {
            m_VariantFactory = variantFactory;
        }

        #region IDataSetInfoProvider Member

        public void Initialize(object initData)
        {
            // 600 is only the starting capacity, and the map grows if more parameters arrive.
            m_ParamDataSetMap = new Dictionary<int, DataSetType>(600);

            var variantMap = new Dictionary<string, DataSetType>
            {
                {"r_par_cds", DataSetType.CDS},
                {"r_par_dds", DataSetType.DDS},
                {"r_par_eds", DataSetType.EDS},
                {"r_par_mds", DataSetType.MDS},
                {"r_par_pds", DataSetType.PDS}
            };

            foreach (var variableMap in variantMap)
            {
                var nestedVariant = m_VariantFactory.GetVariable(variableMap.Key) as INestedVariant;
                // A name that is missing or not nested is skipped, so that data-set type
                // contributes no entries.
                if (nestedVariant == null)
                {
                    continue;
                }

                foreach (IVariableVariant variableVariant in nestedVariant.Children)
                {
                    // The indexer overwrites, so a number listed under more than one group keeps
                    // the type of the group visited last.
                    m_ParamDataSetMap[variableVariant.VariantName.Number] = variableMap.Value;
                }
            }
        }

        /// <summary>
        /// Returns the enum member name, for example "CDS" for a parameter under r_par_cds. An
        /// unknown number gives an empty string.
        /// </summary>
        public string GetDataSetName(int parameterNumber)
        {
            if (m_ParamDataSetMap.TryGetValue(parameterNumber, out var setType))
            {
                return setType.ToString();
            }

            return string.Empty;
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Clears the references on the disposing path. A second call returns early.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (m_Disposed)
            {
                return;
            }

            if (isDisposing)
            {
                m_VariantFactory = null;
                m_ParamDataSetMap = null;
            }

            m_Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
