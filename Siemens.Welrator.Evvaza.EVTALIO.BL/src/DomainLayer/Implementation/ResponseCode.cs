namespace Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation
{
    /// <summary>
    /// Codes returned by the device for online read and write jobs, kept with the numeric values
    /// used on the wire.
    /// </summary>
    public enum ResponseCode
    {
        Okay = 0x00,        //All ok; context depends on function code

        Unknown = 0x01,    // Unknown error
        // Control errors
        InternalError = 0x02,    // Internal error in component
        ConnectionError = 0x03,    // Connection table contains no open entry with the DHAdr

        // Inform errors (see PROCESSING_DHIEO.REASON)
        ReadError = 0xA0,    // Reading not possible
        WriteError = 0xA1,    // Writing not possible
        ModuleFailur = 0xA2,  // Module/component faulty
        VersionConflict = 0xA8,    // Incorrect version
        FeatureNotSupported = 0xA9,    // Function/parameter not supported
        InvalidIndex = 0xB0,    // Invalid array index (response to read/write job)
        InvalidSlot = 0xB2,    // Invalid slot (response to read/write job)
        /// <summary>
        /// WritelengthError (0xB1) lies between InvalidIndex and InvalidSlot by value even though
        /// it is listed after them.
        /// </summary>
        WritelengthError = 0xB1,    // Incorrect write length (response to write job)
        TypeConflict = 0xB3,    // Type conflict
        InvalidArea = 0xB4,    // Invalid area
        StateConflict = 0xB5,    // State conflict
        AccessDenied = 0xB6,    // Access denied
        InvalidRange = 0xB7,    // Invalid range
        InvalidParameter = 0xB8,    // Invalid parameter
        InvalidType = 0xB9,    // Invalid type
        ReadConstraintConflict = 0xC0,    // Conflict when reading as a result of the access priority assigned
        WriteConstraintConflict = 0xC1,    // Write conflict as a result of the access priority assigned
        ResourceBusy = 0xC2,    // Resource busy
        ResourceUnavailable = 0xC3,    // Resource unavailable
        /// <summary>
        /// Reserved is a placeholder and is not expected as a real answer.
        /// </summary>
        Reserved = 0xC4,    // reserved for future extensions.  
    }
}
