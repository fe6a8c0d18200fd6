// The FeliCa card in the stand-in's field, answering polling (0x0C10) and raw polling frames on
// the transparent word (0x0CC0).
using System.Linq;

namespace Reader
{
    class FelicaCard
    {
        public static readonly byte[] IDm = { 0x01, 0x2E, 0x4C, 0x6A, 0x88, 0xA6, 0xC4, 0xE2 };
        public static readonly byte[] PMm = { 0x03, 0x01, 0x4B, 0x02, 0x4F, 0x49, 0x93, 0xFF };
        static readonly byte[] SystemCode = { 0x88, 0xB4 };

        static byte[] Status(byte status, params byte[] payload) { return Device.Status(status, payload); }

        bool Answers(byte hi, byte lo)
        {
            return (hi == 0xFF && lo == 0xFF) || (hi == SystemCode[0] && lo == SystemCode[1]);
        }

        byte[] Identity(byte requestCode)
        {
            // Request code 0x01 appends the system code, and any other code adds nothing. A FeliCa
            // card instead answers request code 0x02 with its communication performance bytes.
            return IDm.Concat(PMm).Concat(requestCode == 0x01 ? SystemCode : new byte[0]).ToArray();
        }

        public byte[] Handle(ushort command, byte[] d)
        {
            switch (command)
            {
                case 0x0C10:
                    if (d.Length != 4) return Status(Device.ERR_PARAM);
                    if (!Answers(d[0], d[1])) return Status(Device.OK);
                    byte[] id = Identity(d[2]);
                    return Status(Device.OK, new byte[] { 0x00, 0x01, (byte)id.Length }.Concat(id).ToArray());
                case 0x0CC0:
                    // A raw polling frame after the timeout byte: LEN 00 SC SC RC TSN.
                    if (d.Length == 7 && d[1] == 6 && d[2] == 0x00 && Answers(d[3], d[4]))
                    {
                        byte[] reply = new byte[] { 0x01 }.Concat(Identity(d[5])).ToArray();
                        return Status(Device.OK, new[] { (byte)(reply.Length + 1) }.Concat(reply).ToArray());
                    }
                    return Status(Device.ERR_NO_TAG);
            }
            return Status(Device.ERR_UNKNOWN_CMD);
        }
    }
}
