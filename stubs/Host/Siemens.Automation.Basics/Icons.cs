// Stand-in for the host framework: the host's stock icons (blank 32x32 placeholders; the compare states one plain colour each).
using System.Drawing;
using System.IO;

namespace Siemens.Automation.Basics
{
    public static class Icons
    {
        public static Bitmap ICO_PE_ButtonCancel1 => Blank().ToBitmap();
        public static Bitmap ICO_PE_ButtonOK1 => Blank().ToBitmap();
        public static Icon ICO_PE_CompareOffEqual => Blank(Color.LimeGreen);
        public static Icon ICO_PE_CompareOnNotCompared => Blank();
        public static Icon ICO_PE_CompareOnUnEqual => Blank(Color.Orange);
        public static Icon ICO_PE_DownloadReady => Blank();
        public static Icon ICO_PE_Goto => Blank();
        public static Icon ICO_PE_InfoAttention => Blank();
        public static Icon ICO_PE_InfoError => Blank();
        public static Icon ICO_PE_InfoInformation => Blank();
        public static Icon ICO_PE_InfoWarning => Blank();
        public static Icon ICO_PE_InspAlTbAlarmQuitAll => Blank();
        public static Icon ICO_PE_MCSimTODriveAxis => Blank();
        public static Icon ICO_PE_StatusFailsafe => Blank();
        public static Icon ICO_PE_StatusOnDiagMGood2 => Blank();
        public static Icon ICO_PE_TabLibrary => Blank();
        public static Icon ICO_PE_TbDelete => Blank();
        public static Icon ICO_PE_TbRowInsert => Blank();
        public static Icon ICO_PE_gTbCopy => Blank();
        public static Icon ICO_PE_gTbCut => Blank();
        public static Icon ICO_PE_gTbOpenProject => Blank();
        public static Icon ICO_PE_gTbPaste => Blank();
        public static Icon ICO_PE_gTbSave => Blank();
        public static Icon ICO_PE_gTbUndo => Blank();

        /// <summary>A transparent (else one-colour) 32x32 icon, written as a 32-bit ICO stream.</summary>
        public static Icon Blank(Color colour = default(Color))
        {
            const int size = 32;
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            int xorBytes = size * size * 4, andBytes = size * size / 8;
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(40 + xorBytes + andBytes); w.Write(22);
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(xorBytes + andBytes); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            for (int i = 0; i < size * size; i++) { w.Write(colour.B); w.Write(colour.G); w.Write(colour.R); w.Write(colour.A); }
            byte[] mask = new byte[andBytes];
            for (int i = 0; i < mask.Length; i++) mask[i] = colour.A == 0 ? (byte)0xFF : (byte)0;
            w.Write(mask);
            stream.Position = 0;
            return new Icon(stream);
        }
    }
}
