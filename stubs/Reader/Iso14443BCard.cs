// The ISO14443B card in the stand-in's field, answering the reader's ISO14443B command words
// (0x0B10-0x0BC1).
using System.Linq;

namespace Reader
{
    class Iso14443BCard
    {
        public static readonly byte[] Pupi = { 0x5E, 0x6F, 0x70, 0x81 };
        const byte Afi = 0x10;
        // Application data: AFI, CRC_B of the applications (2), number of applications.
        static readonly byte[] AppData = { Afi, 0x3C, 0xA5, 0x01 };
        // Bit rates (106 kbit/s only), FSCI 8 << 4 | ISO14443-4, FWI 7 << 4 | ADC 1 << 2 | FO (CID).
        static readonly byte[] ProtocolInfo = { 0x00, 0x81, 0x75 };
        const byte Mbli = 0x01;

        enum State { Idle, Ready, Active, Halted }
        State state = State.Idle;

        static byte[] Status(byte status, params byte[] payload) { return Device.Status(status, payload); }

        byte[] Atqb() { return Pupi.Concat(AppData).Concat(ProtocolInfo).ToArray(); }

        bool Request(byte afi, bool wakeUp)
        {
            if ((state == State.Halted && !wakeUp) || (afi != 0 && afi != Afi)) return false;
            state = State.Ready;
            return true;
        }

        public byte[] Handle(ushort command, byte[] d)
        {
            switch (command)
            {
                case 0x0B10:
                case 0x0B11:
                    if (d.Length != 2 || !Request(d[0], command == 0x0B11)) return Status(Device.ERR_NO_TAG);
                    return Status(Device.OK, Atqb());
                case 0x0B12:
                    if (d.Length < 8 || state != State.Ready || !d.Take(4).SequenceEqual(Pupi)) return Status(Device.ERR_NO_TAG);
                    state = State.Active;
                    // MBLI and the CID of Param 4, then the answer to the higher-layer bytes: here their echo.
                    return Status(Device.OK, new[] { (byte)(Mbli << 4 | (d[7] & 0x0F)) }.Concat(d.Skip(8).Take(10)).ToArray());
                case 0x0B13:
                    if (d.Length != 4 || state == State.Idle || !d.SequenceEqual(Pupi)) return Status(Device.ERR_NO_TAG);
                    state = State.Halted;
                    return Status(Device.OK);
                case 0x0BC0:
                case 0x0BC1:
                    // Raw frames after the timeout byte: S(DESELECT), and REQB/WUPB (05 AFI PARAM).
                    if (d.Length == 2 && d[1] == 0xC2 && state == State.Active)
                    {
                        state = State.Halted;
                        return Status(Device.OK);
                    }
                    if (d.Length >= 4 && d[1] == 0x05 && Request(d[2], (d[3] & 0x08) != 0))
                        return Status(Device.OK, new byte[] { 0x50 }.Concat(Atqb()).ToArray());
                    return Status(Device.ERR_NO_TAG);
            }
            return Status(Device.ERR_UNKNOWN_CMD);
        }
    }
}
