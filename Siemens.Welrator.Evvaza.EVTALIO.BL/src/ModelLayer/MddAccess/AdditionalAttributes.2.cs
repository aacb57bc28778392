/*
 * Value type holding a part number and online bytes, with equality defined over both.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess
{
    public struct AdditionalAttributes
    {
        public ushort Part { get; set; }
        public byte[] OnlinePart { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is AdditionalAttributes))
            {
                return false;
            }

            var additionalAttributes = (AdditionalAttributes)obj;

            // The static object.Equals compares arrays by reference. Two separate arrays with
            // identical bytes therefore make the values unequal, while two null arrays compare
            // equal.
            return Part == additionalAttributes.Part &&
                   Equals(OnlinePart, additionalAttributes.OnlinePart);
        }

        public override int GetHashCode()
        {
            // A constant hash keeps Equals and GetHashCode consistent, but every value lands in
            // the same hash bucket.
            return 0;
        }
    }
}
