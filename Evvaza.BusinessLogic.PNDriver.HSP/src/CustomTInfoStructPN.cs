namespace Evvaza.BusinessLogic.PNDriver.HSP
{
    /// <summary>
    /// A 12-byte station information block: a 16-bit big-endian word at 0 holds the station number
    /// (bits 0..10), the IO system number (bits 11..14) and bit 15; bytes 2..5 hold nibble and flag
    /// fields; bytes 6..11 hold three 16-bit big-endian ids.
    /// </summary>
    internal class CustomTInfoStructPN
    {
        /// <summary>
        /// Get the byte array
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public CustomTInfoStructPN()
        {
            // initialize the data array
            this.Data = new byte[12];
        }

        // x..x00000000000: station number of the subnet, this is also the NodeNumber of others
        public int stationnumber
        {
            // Eleven bits allow station numbers 0..2047; a larger value throws ConfigException on
            // write.
            get { return CustomTransformator.ReadBitfieldBased16(this.Data, 0, 0, 11); }
            set { CustomTransformator.WriteBitfieldBased16(this.Data, 0, 0, 11, value); }
        }

        // 0...............: reserved
        public int Bit15
        {
            // Write-only; only 0 or 1 is accepted because the field is one bit wide.
            set { CustomTransformator.WriteBitfieldBased16(this.Data, 0x00, 15, 1, value); }
        }

        // 00000xxxx000000: IO system number 1..15 (0: reserved for interface slave, E/A-ASB)
        public int iosystemnr
        {
            // Four bits give 0..15, matching the documented range of IO system numbers.
            get { return CustomTransformator.ReadBitfieldBased16(this.Data, 0, 11, 4); }
            set { CustomTransformator.WriteBitfieldBased16(this.Data, 0, 11, 4, value); }
        }

        // 00xxxx.....0000: slave type (0: interface, 1:?, 2: DP standard, 3: DP extended)
        public int slavetype
        {
            // Low nibble of byte 2; it shares that byte with profiltype, and each write leaves the
            // other nibble untouched.
            get { return CustomTransformator.ReadBitfieldBased8(this.Data, 2, 0, 4); }
            set { CustomTransformator.WriteBitfieldBased8(this.Data, 2, 0, 4, value); }
        }

        // xxxx.....00000000: profil (DP, I, E, untyped) (2: DP standard, 3: DP extended)
        public int profiltype
        {
            // High nibble of byte 2, so values 0..15.
            get { return CustomTransformator.ReadBitfieldBased8(this.Data, 2, 4, 4); }
            set { CustomTransformator.WriteBitfieldBased8(this.Data, 2, 4, 4, value); }
        }

        // 0000.....xxxx0000: alarm info (0:PROFIBUS 1:PROFINET)
        public int alarminfotype
        {
            // Low nibble of byte 3, shared with structureversion.
            get { return CustomTransformator.ReadBitfieldBased8(this.Data, 3, 0, 4); }
            set { CustomTransformator.WriteBitfieldBased8(this.Data, 3, 0, 4, value); }
        }

        // xxxx.....0000....: version of the structure (PROFIBUS: 1, PROFINET: 5)
        public int structureversion
        {
            // High nibble of byte 3, so values 0..15.
            get { return CustomTransformator.ReadBitfieldBased8(this.Data, 3, 4, 4); }
            set { CustomTransformator.WriteBitfieldBased8(this.Data, 3, 4, 4, value); }
        }

        // 000000000000000x: changed (0: nothing changed, 1: interface, 2: Local-Interface)
        public int et_cr_flags
        {
            // Only bit 0 of byte 4 is stored, so the setter accepts just 0 or 1.
            get { return CustomTransformator.ReadBitfieldBased8(this.Data, 4, 0, 1); }
            set { CustomTransformator.WriteBitfieldBased8(this.Data, 4, 0, 1, value); }
        }

        // 0000000000000..x: error (0: no error, 1: error occurred)
        public int et_er_flags
        {
            // Only bit 0 of byte 5 is stored, so the setter accepts just 0 or 1.
            get { return CustomTransformator.ReadBitfieldBased8(this.Data, 5, 0, 1); }
            set { CustomTransformator.WriteBitfieldBased8(this.Data, 5, 0, 1, value); }
        }

        /// <summary>
        /// The cast to ushort drops higher bits without an error, e.g. 0x12345 is stored as 0x2345.
        /// </summary>
        public int device_id
        {
            get { return CustomTransformator.Read16(this.Data, 6); }
            set { CustomTransformator.Write16(this.Data, 6, (ushort)value); }
        }

        /// <summary>
        /// Big-endian at offsets 8..9; the same truncation rule applies as for device_id.
        /// </summary>
        public int vendor_id
        {
            get { return CustomTransformator.Read16(this.Data, 8); }
            set { CustomTransformator.Write16(this.Data, 8, (ushort)value); }
        }

        /// <summary>
        /// Big-endian at offsets 10..11, the last two bytes of the block.
        /// </summary>
        public int instance
        {
            get { return CustomTransformator.Read16(this.Data, 10); }
            set { CustomTransformator.Write16(this.Data, 10, (ushort)value); }
        }
    }
}
