// Stand-in for the host framework: a transaction on the project; commit keeps the changes made since it began, abort undoes them.
using System;

namespace Siemens.Automation.ObjectFrame
{
    public class Transaction
    {
        private readonly Action m_Commit;
        private readonly Action m_Abort;

        public Transaction(Action commit, Action abort)
        {
            m_Commit = commit;
            m_Abort = abort;
        }

        public bool IsTransactionActive { get; private set; } = true;

        public void Commit()
        {
            if (!IsTransactionActive)
                throw new InvalidOperationException("The transaction has ended.");
            IsTransactionActive = false;
            m_Commit?.Invoke();
        }

        public void Abort()
        {
            if (!IsTransactionActive)
                throw new InvalidOperationException("The transaction has ended.");
            IsTransactionActive = false;
            m_Abort?.Invoke();
        }
    }
}
