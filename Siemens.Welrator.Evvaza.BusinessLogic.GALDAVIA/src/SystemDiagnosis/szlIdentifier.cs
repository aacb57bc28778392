/*
 * Pairs an id with an index in a small value type; both fields are private and are set only by the
 * constructor.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    internal struct szlIdentifier
    {
        #region Fields

        private int m_id;
        private int m_index;

        #endregion

        //ctor
        #region

        public szlIdentifier(int id, int index)
        {
            this.m_id = id;
            this.m_index = index;
        }

        #endregion
    }
}
