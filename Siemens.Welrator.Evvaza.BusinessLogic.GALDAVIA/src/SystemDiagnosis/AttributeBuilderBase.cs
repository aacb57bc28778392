namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Helper;
    using HwConfiguration.Diagnostic.Online;
    using SymbolProvider;

    #endregion

    /// <summary>
    /// Base class for all attribute builders
    /// </summary>
    public abstract class AttributeBuilderBase
    {
        #region Internal fields

        /// <summary>
        /// Set by each derived constructor. It can stay null, and the base class checks for null
        /// before using it.
        /// </summary>
        internal Symbol m_Symbol;

        #endregion

        #region Properties

        /// <summary>
        /// gets or sets the attribute name
        /// </summary>
        public string AttributeName { get; set; }

        /// <summary>
        /// gets or sets the  attribute builders with its current values
        /// </summary>
        public AttributeBuilderContainer AttributeBuilderContainer { get; set; }

        /// <summary>
        /// gets or sets the value of the attribute
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Observer for the ACF
        /// </summary>
        public List<EventHandler<AcfOnlineAccessEventArgsBase>> Observers { get; set; }

        /// <summary>
        /// gets or sets the result of the attribute was calculated
        /// </summary>
        public OnlineAccessResult LastResult { get; set; }

        /// <summary>
        /// a OnlineAccessResultCode with <see cref="Automation.DomainServices.OnlineErrorState">result is NotFound (ensured)</see>
        /// </summary>
        public OnlineAccessResult NotFoundOnlineAccessResult
        {
            get
            {
                // Returns a new instance on every call, so callers may change it without affecting
                // each other.
                return new OnlineAccessResult() { ErrorCode = -1, ResultCode = Automation.DomainServices.OnlineErrorState.NotFound };
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Register a handler to receive attribute events. A cookie is returned to be used for <see cref="removeObserver"/>.
        /// </summary>
        /// <param name="item"> Handler for ACF attribute events</param>
        /// <returns> Cookie used to unregister the event handler</returns>
        public IOnlineAccessCookie AddObserver(EventHandler<AcfOnlineAccessEventArgsBase> item)
        {
            // The list is created on first use. Before that, Observers is null.
            if (Observers == null)
            {
                Observers = new List<EventHandler<AcfOnlineAccessEventArgsBase>>();
            }

            Observers.Add(item);

            return new OnlineAccessCookie(this, item);
        }

        /// <summary>
        /// Unregisters the handler with the two EventBinder with the information of the cookie.
        /// For further information see <see cref="AddObserver"/>.
        /// </summary>
        /// <param name="item">Cookie for unregister</param>
        public void removeObserver(OnlineAccessCookie item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            if (Observers == null)
            {
                return;
            }

            // Remove uses delegate equality. Only the first matching handler is removed, even if
            // the same handler was added twice.
            if (Observers.Contains(item.AttributeEventHandler))
            {
                Observers.Remove(item.AttributeEventHandler);
            }
        }

        /// <summary>
        /// Returns the name of the object
        /// </summary>
        /// <returns>The name of the attribute</returns>
        public string GetAttributeName()
        {
            return AttributeName;
        }

        private OnlineAccessResult CalculateAttribute(out object attributeValue)
        {
            // A symbol access error overrides whatever the derived calculation returned.
            LastResult = CalculateAttributeValue(out attributeValue);

            // 0 and 0xFF both count as no error. Any other value forces OMSFailure.
            if (m_Symbol != null && m_Symbol.LastAccessResult != 0xFF && m_Symbol.LastAccessResult != 0)
            {
                LastResult = new OnlineAccessResult() { ErrorCode = -1, ResultCode = Automation.DomainServices.OnlineErrorState.OMSFailure };
            }

            if (LastResult.ResultCode != Automation.DomainServices.OnlineErrorState.SuccessFul)
            {
                // Value is cleared on any failure, so observers never see a stale value with a
                // failed result.
                Value = null;
            }
            else
            {
                Value = attributeValue;
            }
            return LastResult;
        }

        /// <summary>
        /// Method to execute the eventhandler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="args">The event args</param>
        protected void Changed(object sender, EventArgs args)
        {
            object attributeValue;
            // execute 
            CalculateAttribute(out attributeValue);

            try
            {
                // Iterates over a copy, so a handler may remove itself while being called.
                // Observers must be non-null by this point.
                foreach (var observerFunc in Observers.ToList())
                {
                    // A new event args object is created for each observer. All of them carry the
                    // same value and result.
                    var eventArgs = new CyvetraV90EventArgs(AttributeName, null, LastResult, 0, Value, DateTime.Now);
                    observerFunc.Invoke(this, eventArgs);
                }
            }
            catch (ArgumentNullException ex)
            {
                ExceptionHelper.handleException(ex);
            }
        }

        /// <summary>
        /// Method to calculates the online value for the attribute
        /// </summary>
        /// <param name="value">Attribute value</param>
        /// <returns>Result of the online execution</returns>
        public OnlineAccessResult GetAttribute(out object value)
        {
            // An out parameter must be assigned; the assignment is overwritten by the next call.
            value = null;
            return InternalGetAttribute(out value);
        }

        /// <summary>
        /// Method for internal use. Initializes and calculate the online value for the first time.
        /// </summary>
        internal void StartGetAttributes()
        {
            // Starts reading only for the first observer, or to restart after a symbol error. If
            // no observer was ever added, Observers is null and this throws.
            if (this.Observers.Count == 1 || ((m_Symbol != null) && (m_Symbol.LastAccessResult != 0xFF) && (m_Symbol.LastAccessResult != 0)))
            {
                StartGetAttribute();
            }
        }

        /// <summary>
        /// Ends the get attribute order off the attribute builder.
        /// </summary>
        /// <param name="cookie">The cookie off the AcfOnlineAccessEventArgs</param>
        public void EndGetAttribute(OnlineAccessCookie cookie)
        {
            removeObserver(cookie);
            // Cyclic reading stops only when the last observer is gone.
            if (Observers.Count == 0)
            {
                this.EndGetAttribute();
            }
        }

        /// <summary>
        /// Calculation of the attribute value
        /// </summary>
        /// <remarks>
        /// Redirection of the execution of the attribute to the
        /// method in the derivated class<br></br>
        /// may be overwritten<br></br>
        /// Call is asynchronous and possibly cyclic
        /// </remarks>
        /// <param name="value">The output value of attribute</param>
        /// <returns>Online Access Result</returns>
        protected virtual OnlineAccessResult InternalGetAttribute(out object value)
        {
            if (m_Symbol != null)
            {
                // Reads synchronously before calculating, so the value is current.
                this.AttributeBuilderContainer.SymbolReader.readSync(m_Symbol);
            }

            return CalculateAttribute(out value);
        }

        /// <summary>
        /// Method for internal use. Starts the execution of the attribute calculation process.
        /// </summary>
        protected virtual void StartGetAttribute()
        {
            if (AttributeBuilderContainer.Symbols != null && m_Symbol != null)
            {
                // Clears any earlier error before subscribing, so the first calculation is not
                // reported as a failure.
                m_Symbol.LastAccessResult = 0;
                m_Symbol.ValueChangedEvent += new EventHandler(Changed);
                // Polls every 1000; every change raises Changed.
                AttributeBuilderContainer.SymbolReader.readCyclic(m_Symbol, 1000);
            }
            // Runs once right away, so observers get a value without waiting for the first change.
            Changed(null, null);
        }

        /// <summary>
        /// Method for internal use. Ends the execution of the attribute calculation process.
        /// </summary>
        protected virtual void EndGetAttribute()
        {
            if (AttributeBuilderContainer.Symbols != null && m_Symbol != null)
            {
                // A new delegate over the same method and target compares equal, so this
                // unsubscribes the handler added in StartGetAttribute.
                m_Symbol.ValueChangedEvent -= new EventHandler(Changed);
                AttributeBuilderContainer.SymbolReader.EndReadCyclic(m_Symbol);
            }
        }

        /// <summary>
        /// Calculates the online value
        /// </summary>
        /// <remarks>Needs to be implemented in derived classes.</remarks>
        /// <param name="attributeValue">The Online Value.</param>
        /// <returns>Access result.</returns>
        public abstract OnlineAccessResult CalculateAttributeValue(out object attributeValue);

        /// <summary>
        /// Evaluates the maximum array size from uint[]
        /// used for AR_SEND or ID..
        /// </summary>
        /// <param name="array">The array to evaluate</param>
        /// <returns>The evaluated size of the array</returns>
        public uint GetMaximum(uint[] array)
        {
            uint result = 0;
            if (array != null)
            {
                foreach (uint element in array)
                {
                    // Returns the largest element plus one, or 0 for a null or empty array. For
                    // example, {2, 5} gives 6. An element of uint.MaxValue wraps to 0.
                    result = Math.Max(result, element + 1);
                }
            }
            return result;
        }

        /// <summary>
        /// Helper method to format an IP address to a valid IP adress
        /// as extpected from any module manufacturer.
        /// Format: IPv4-Adress
        /// </summary>
        /// <param name="ipAddress">The uint ip address</param>
        /// <returns>The formated ip address</returns>
        public static string FormatIPAdress(uint ipAddress)
        {
            char c = '.';
            char c2 = '0';

            return new System.Text.StringBuilder(16)
                .Append(((((ipAddress) & 0xff000000) >> 24)).ToString().PadLeft(1, c2))
                .Append(c)
                .Append(((((ipAddress) & 0x00ff0000) >> 16)).ToString().PadLeft(1, c2))
                .Append(c)
                .Append(((((ipAddress) & 0x0000ff00) >> 8)).ToString().PadLeft(1, c2))
                .Append(c)
                .Append(((((ipAddress) & 0x000000ff) >> 0)).ToString().PadLeft(1, c2))
                .ToString();
        }

        /// <summary>
        /// Formats a byte array to an MACAdress format. (6 byte array)
        /// Format: X-X-X-X-X-X
        /// </summary>
        /// <param name="macAddressBytes">The byte array that contains the data</param>
        /// <returns>The formated mac adress</returns>
        public static string FormatMacAddress(byte[] macAddressBytes)
        {
            if (macAddressBytes == null)
            {
                throw new ArgumentNullException("macAddressBytes");
            }

            if (macAddressBytes.Length != 6)
            {
                throw new ArgumentException("Wrong length, not a mac-address: macAddressBytes");
            }

            const char c = '-';
            const char c2 = '0';

            System.Text.StringBuilder consumptionStringBuilder = new System.Text.StringBuilder(18);
            foreach (byte b in macAddressBytes)
            {
                // Each byte becomes two uppercase hex digits. For example, 0x0A gives "0A".
                consumptionStringBuilder.Append(b.ToString("X").PadLeft(2, c2))
                    .Append(c);
            }
            // Drops the trailing separator. The length check above ensures there is one to drop.
            consumptionStringBuilder.Length -= 1;
            return consumptionStringBuilder.ToString();
        }
        #endregion Methods
    }
}
