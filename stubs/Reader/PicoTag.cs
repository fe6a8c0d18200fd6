// The PicoTag in the stand-in's field. Its frames come on the ISO15693 or ISO14443B transparent
// words; Frame() tells them apart by the opcode byte (its low four bits, mode bits M0/M1 and the
// parity bit aside) and the frame's length and CRC.
using System;
using System.Linq;
using WindowsApplication1;

namespace Reader
{
    class PicoTag
    {
        public static readonly byte[] Asnb = { 0x1F, 0x2E, 0x3D, 0x4C, 0x5B, 0x6A, 0x79, 0x88 };
        public static readonly byte[] Csn = { 0x8C, 0x7B, 0x6A, 0x59, 0x48, 0x37, 0xF7, 0xFF };
        const int BlockCount = 32;
        const byte ACTALL = 0x0A, IDENTIFY_READ = 0x0C, SELECT = 0x01, HALT = 0x00, READ4 = 0x06, UPDATE = 0x07, DETECT = 0x0F, ACT = 0x0E;

        enum State { Ready, Active, Identified, Selected, Halted }
        State state = State.Ready;
        readonly byte[][] blocks = Enumerable.Range(0, BlockCount).Select(i => new byte[8]).ToArray();

        public PicoTag() { Csn.CopyTo(blocks[0], 0); }

        static byte[] Crc(byte[] data)
        {
            byte[] crc = new byte[2];
            new ClassCRC(0x4807).ComputeChecksum_byteArray(data.ToArray(), data.Length, ref crc);
            return crc;
        }

        static bool CrcMatches(byte[] r) { return Crc(r.Skip(1).Take(r.Length - 3).ToArray()).SequenceEqual(r.Skip(r.Length - 2)); }

        /// <summary>A reply carrying data: status 01, the data, then its CRC.</summary>
        static byte[] WithCrc(byte[] data) { return Device.Status(Device.OK, data.Concat(Crc(data)).ToArray()); }

        /// <summary>Returns the opcode when r (after the timeout byte) is a PicoTag frame, else -1.</summary>
        public static int Frame(byte[] r)
        {
            if (r.Length == 0) return -1;
            int op = r[0] & 0x0F;
            int bits = Enumerable.Range(0, 7).Count(b => (r[0] >> b & 1) != 0);
            if ((r[0] & 0x10) != 0 || (r[0] >> 7) != (bits & 1)) return -1;
            switch (op)
            {
                case ACTALL: case HALT: case DETECT: case ACT: return r.Length == 1 ? op : -1;
                case IDENTIFY_READ: return r.Length == 1 || (r.Length == 4 && CrcMatches(r)) ? op : -1;
                case READ4: return r.Length == 4 && CrcMatches(r) ? op : -1;
                case SELECT: return r.Length == 9 ? op : -1;
                case UPDATE: return r.Length == 12 && CrcMatches(r) ? op : -1;
            }
            return -1;
        }

        public byte[] Handle(int op, byte[] r)
        {
            switch (op)
            {
                case ACTALL:
                    if (state == State.Halted) break;
                    state = State.Active;
                    return Device.Status(Device.OK);
                case ACT:
                    if (state != State.Halted) break;
                    state = State.Active;
                    return Device.Status(Device.OK);
                case DETECT:
                    return Device.Status(Device.OK);
                case IDENTIFY_READ:
                    if (r.Length == 1)
                    {
                        if (state != State.Active && state != State.Identified) break;
                        state = State.Identified;
                        return WithCrc(Asnb);
                    }
                    if (state != State.Selected || r[1] >= BlockCount) break;
                    return WithCrc(blocks[r[1]]);
                case READ4:
                    if (state != State.Selected || r[1] + 4 > BlockCount) break;
                    return WithCrc(blocks.Skip(r[1]).Take(4).SelectMany(b => b).ToArray());
                case SELECT:
                    byte[] serial = r.Skip(1).ToArray();
                    if (state == State.Halted || !(serial.SequenceEqual(Asnb) || serial.SequenceEqual(Csn))) break;
                    state = State.Selected;
                    return WithCrc(Csn);
                case HALT:
                    if (state != State.Selected) break;
                    state = State.Halted;
                    return Device.Status(Device.OK);
                case UPDATE:
                    if (state != State.Selected || r[1] >= BlockCount) break;
                    Array.Copy(r, 2, blocks[r[1]], 0, 8);
                    return WithCrc(blocks[r[1]]);
            }
            return Device.Status(Device.ERR_NO_TAG);
        }
    }
}
