namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx
{
    /// <summary>
    /// Class representing Id of drive under ACX control (Siemens.Automation.Acx.Aee.DriveId analog)
    /// </summary>
    public class DriveId
    {
        /// <summary>
        /// Returns the drive id as a C++ compatible value, drive number in the lower 16 bits and revision number in the upper 8 bits
        /// </summary>
        public uint Id
        {
            get
            {
                // The number fills bits 0..15 and the revision bits 24..31; bits 16..23 are always
                // zero. For example, revision 2 with number 5 gives 0x02000005.
                return ((uint)this.Revision << 24) | (this.Number);
            }

            set
            {
                Number = (ushort)(value & 0x0000FFFF);
                // Bits 16..23 of the value set here are discarded, so reading Id back can differ
                // from the value set.
                Revision = (byte)((value >> 24) & 0xFF);
            }
        }
        /// <summary>
        /// Drive number
        /// </summary>
        public ushort Number { get; set; }
        /// <summary>
        /// Drive revision
        /// </summary>
        public byte Revision { get; set; }

        public DriveId(uint id = 0)
        {
            Id = id;
        }

        public override string ToString()
        {
            return Id.ToString();
        }

    }
}
