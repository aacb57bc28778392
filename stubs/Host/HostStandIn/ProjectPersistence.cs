// Stand-in for the host framework: the project's persistence: a journal of attribute writes that transactions and the undo manager roll back.
using System;
using System.Collections.Generic;
using Siemens.Automation.CommonServices.Transactions;
using Siemens.Automation.ObjectFrame;

namespace HostStandIn
{
    public class ProjectPersistence : ICorePersistence, ITransactionManager, ICoreContext
    {
        private readonly List<Tuple<CoreObject, string, object, bool>> m_Journal = new List<Tuple<CoreObject, string, object, bool>>();
        private int m_ActiveTransactions;

        public ProjectPersistence(WorkingContext context) { WorkingContext = context; }

        public WorkingContext WorkingContext { get; }
        public string ProjectPath => WorkingContext.Project?.Path;
        /// <summary>The stand-in's projects are always writable.</summary>
        public bool IsReadOnly => false;
        public bool IsTransactionActive => m_ActiveTransactions > 0;
        public ICorePersistence Persistence => this;
        public object EnvironmentRootObject => WorkingContext;
        /// <summary>English is the project's default language.</summary>
        public System.Globalization.CultureInfo DefaultLanguage => System.Globalization.CultureInfo.GetCultureInfo("en-US");
        /// <summary>The number of journaled writes; a mark to roll back to.</summary>
        public int Mark => m_Journal.Count;

        /// <summary>Records the value an attribute had before a write.</summary>
        public void Journal(CoreObject core, string name, object oldValue, bool existed) =>
            m_Journal.Add(Tuple.Create(core, name, oldValue, existed));

        /// <summary>The attributes written since the mark, each once, in the order of their first write.</summary>
        public IEnumerable<Tuple<CoreObject, string>> WrittenSince(int mark)
        {
            var written = new List<Tuple<CoreObject, string>>();
            for (int i = mark; i < m_Journal.Count; i++)
                if (!written.Exists(w => w.Item1 == m_Journal[i].Item1 && w.Item2 == m_Journal[i].Item2))
                    written.Add(Tuple.Create(m_Journal[i].Item1, m_Journal[i].Item2));
            return written;
        }

        /// <summary>Restores every attribute written since the mark, newest first, raising the changed events.</summary>
        public void RollBack(int mark)
        {
            for (int i = m_Journal.Count - 1; i >= mark; i--)
            {
                var entry = m_Journal[i];
                if (entry.Item4)
                    entry.Item1.Attributes[entry.Item2] = entry.Item3;
                else
                    entry.Item1.Attributes.Remove(entry.Item2);
                entry.Item1.ConfigObject?.EventsOf.RaiseAttributeChanged(entry.Item2, true);
            }
            m_Journal.RemoveRange(mark, m_Journal.Count - mark);
        }

        public Transaction BeginTransaction()
        {
            int mark = Mark;
            m_ActiveTransactions++;
            return new Transaction(() => m_ActiveTransactions--, () => { m_ActiveTransactions--; RollBack(mark); });
        }
    }
}
