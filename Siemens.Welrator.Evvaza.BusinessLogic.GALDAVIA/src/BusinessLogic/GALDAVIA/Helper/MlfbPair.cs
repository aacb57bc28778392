using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Helper
{
    /// <summary>
    /// Represents mlfb pair for offline and online usage.
    /// </summary>
    internal class MlfbPair
    {
        /// <summary>Results of <see cref="Compare"/> by name.</summary>
        internal static class CompareResult
        {
            internal const OnlineOfflineResult Compatible = OnlineOfflineResult.OnlineEqualOffline;
        }

        /// <summary>
        /// online mlfb
        /// </summary>
        private string m_onlineMlfb;
        /// <summary>
        /// offline mlfb
        /// </summary>
        private string m_offlineMlfb;

        /// <summary>
        /// Constant for actual length of Mlfb
        /// 6SL3210-_ _ _ _ _- _ _ _ _0
        /// Maximum length is 20, but actual length is 19 for this kind of drive products. The 20th character is . So that we dont have to consider it as part of comparison.
        /// </summary>
        private const int m_actualMlfbLength = 19;

        /// <summary>
        /// Constant for wild character position in Mlfb
        /// 6SL3210-_ _ _ _ _-_ _ _ _ 0, there is a wild character for the last character of the mlfb(last character is counted in string)
        /// </summary>
        private const int m_wildCardIndexPos = 18;

        // resolve bug 740538
        // remove mlfb suffix: 6SM11-8RA00-2SS5
        private const string m_notSupportedMlfb1UF1 = "6SL3 210-5FB10-1UF1";
        /// <summary>
        /// Online order numbers matching these exact strings are reported as not available instead
        /// of being compared.
        /// </summary>
        private const string m_notSupportedMlfb2UF1 = "6SL3 210-5FB10-2UF1";

        /// <summary>
        /// Constant for wild character
        /// There is a wild character for the last character of the mlfb
        /// </summary>
        private const char m_wildCard = 'x';

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="onlineMlfb">mlfb of online drive</param>
        /// <param name="offlineMlfb">mlfb of offline drive</param>
        internal MlfbPair(string onlineMlfb, string offlineMlfb)
        {
            // Either value may be null or empty; Compare checks for that before anything else.
            m_onlineMlfb = onlineMlfb;
            m_offlineMlfb = offlineMlfb;
        }

        /// <summary>
        /// Returns true if one of offline and online mlfbs are null or empty
        /// </summary>
        /// <returns>Flag determining whether one of mlfbs is null or empty or not</returns>
        private bool IsNullOrEmpty()
        {
            return string.IsNullOrEmpty(m_onlineMlfb) || string.IsNullOrEmpty(m_offlineMlfb);
        }

        /// <summary>
        /// Checks if it is unsupported Mlfb
        /// </summary>
        /// <returns></returns>
        private bool IsUnsupportedMlfb()
        {
            // The match is exact and checks only the online value.
            return m_onlineMlfb == m_notSupportedMlfb1UF1 || m_onlineMlfb == m_notSupportedMlfb2UF1;
        }

        /// <summary>
        /// Returns true if it's length is valid
        /// </summary>
        /// <returns>Flag determining whether length is valid or not</returns>
        private bool IsLengthValid()
        {
          // Both values must be exactly 19 characters; a longer or shorter value is reported as
          // different instead of being indexed.
          return m_onlineMlfb.Length == m_actualMlfbLength && m_offlineMlfb.Length == m_actualMlfbLength;
        }

        /// <summary>
        /// Determines whether online is readable or not
        /// </summary>
        /// <returns></returns>
        private bool IsOnlineReadable()
        {
          // An online value of "???" marks a device that could not be read.
          return m_onlineMlfb != "???";
        }

        /// <summary>
        /// Determines whether there is wild character in mlfb character(The 19th character of the mlfb is 'x')
        /// </summary>
        /// <returns>Flag determining whether there is wild character in mlfb character or not</returns>
        private bool OfflineHasWildCard()
        {
            // Only safe after the length check, which guarantees index 18 exists.
            return m_offlineMlfb[m_wildCardIndexPos] == m_wildCard;
        }

        #region update OBC May14,2007
        /// <summary>
        /// Compares the online and offline mlfb without the wild character position
        /// </summary>
        /// <returns></returns>
        private bool IsOfflineEqualsOnline()
        {
            //find the first 18 characters
            string subOnline = m_onlineMlfb.Substring(0, m_wildCardIndexPos);
            // Compares the first 18 characters, indices 0 to 17, leaving out the last position
            // where the wildcard is.
            string subOffline = m_offlineMlfb.Substring(0, m_wildCardIndexPos);

            //according to MOEL, if the offline couldn't be written to online, or it's not identical with the online in the first 18 characters, it's
            //Different, we use this variable to indicate if it's the same
            return subOnline == subOffline;
        }
        #endregion update for OBC May14,2007

        /// <summary>
        /// Compares the two mlfbs for validity and readability.
        /// </summary>
        /// <returns><see cref="OnlineOfflineResult" /></returns> 
        internal OnlineOfflineResult Compare()
        {
            // The order of checks matters: empty values first, then unreadable, unsupported and
            // length, so the later indexing never sees a short string.
            if (IsNullOrEmpty())
            {
                return OnlineOfflineResult.MlfbNotAvailable;
            }
            else if(!IsOnlineReadable())
            {
                return OnlineOfflineResult.OnlineNotReadable;
            }
            else if (IsUnsupportedMlfb())
            {
                return OnlineOfflineResult.MlfbNotAvailable;
            }
            else if (!IsLengthValid())
            {
                return OnlineOfflineResult.OnlineNeOffline;
            }
            // Reaching this point means both values are 19 characters long.
            return CheckWildCardEntryOnlineOfflineResult();
        }

        /// <summary>
        /// Checks the Wild Card entry online and offline result
        /// </summary>
        /// <returns>Returns the result of OnlineOfflineResult</returns>
        private OnlineOfflineResult CheckWildCardEntryOnlineOfflineResult()
        {
            // Offline values count as equal only when they end in 'x' and the first 18 characters
            // match; an exact 19-character match without 'x' is still reported as different.
            if (OfflineHasWildCard() && IsOfflineEqualsOnline())
            {
                return OnlineOfflineResult.OnlineEqualOffline;
            }
            return OnlineOfflineResult.OnlineNeOffline;
        }
    }
}
