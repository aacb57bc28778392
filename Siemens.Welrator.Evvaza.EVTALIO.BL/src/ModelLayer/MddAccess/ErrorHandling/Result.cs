namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling
{
    /// <summary>
    /// Object for passing the result of an operation.
    /// </summary>
    public class Result : IResult
    {
        #region CTOR
        /// <summary>
        /// Initializes a new instance of the <see cref="Result"/> class.
        /// </summary>
        /// <param name="responseCode">The response code.</param>
        public Result(ResponseCode responseCode)
        {
            // The response code is fixed at construction; only ErrorDescription can change
            // afterwards.
            ResponseCode = responseCode;
        }

        #endregion CTOR

        #region IResult implementation
        /// <summary>
        /// Gets the response code.
        /// </summary>
        /// <value>
        /// The response code.
        /// </value>
        public ResponseCode ResponseCode { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is okay.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is okay; otherwise, <c>false</c>.
        /// </value>
        public bool IsOkay
        {
            get
            {
                // Any code other than Okay, including warnings, counts as not okay.
                return ResponseCode == ResponseCode.Okay;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string ErrorDescription
        {
            get;
            set;
        }
        #endregion
    }
}
