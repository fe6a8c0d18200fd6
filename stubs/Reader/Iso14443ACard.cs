// The ISO14443A card in the stand-in's field: a MIFARE-type card with ISO14443-4, answering the
// reader's ISO14443A command words (0x0A10-0x0AC1).
using System;
using System.Linq;

namespace Reader
{
    class Iso14443ACard
    {
        public static readonly byte[] Uid = { 0x9A, 0x3B, 0x5C, 0x7D };
        static readonly byte[] Atqa = { 0x04, 0x00 };
        const byte Sak = 0x28;
        // TL, T0 (TA, TB and TC present, FSCI 8), TA, TB, TC, then two history bytes.
        static readonly byte[] Ats = { 0x07, 0x78, 0x80, 0x70, 0x02, 0x11, 0x22 };

        enum State { Idle, Ready, Active, Halted }
        State state = State.Idle;
        int authenticatedSector = -1;
        readonly byte[][] blocks = new byte[64][];
        byte[] loadedKey = new byte[6];
        byte[] transferBuffer;

        public Iso14443ACard()
        {
            for (int b = 0; b < 64; b++) blocks[b] = new byte[16];
            Uid.CopyTo(blocks[0], 0);
            blocks[0][4] = (byte)(Uid[0] ^ Uid[1] ^ Uid[2] ^ Uid[3]);
            for (int t = 3; t < 64; t += 4)
                new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }.CopyTo(blocks[t], 0);
        }

        static byte[] Status(byte status, params byte[] payload) { return Device.Status(status, payload); }

        bool Request(bool wakeUp)
        {
            if (state == State.Halted && !wakeUp) return false;
            state = State.Ready;
            authenticatedSector = -1;
            return true;
        }

        bool Authenticate(int keyType, int block, byte[] key)
        {
            byte[] trailer = blocks[block / 4 * 4 + 3];
            // The given key is only compared with key A (bytes 0-5) or key B (bytes 10-15) of the
            // trailer. A MIFARE Classic card runs a three-pass Crypto1 exchange instead.
            if ((state == State.Active) && block < 64 && key.SequenceEqual(trailer.Skip(keyType == 0 ? 0 : 10).Take(6)))
            {
                authenticatedSector = block / 4;
                return true;
            }
            state = State.Idle;
            authenticatedSector = -1;
            return false;
        }

        bool Authenticated(int block) { return block < 64 && block / 4 == authenticatedSector; }

        static bool ValueBlock(byte[] b, out int value)
        {
            value = BitConverter.ToInt32(b, 0);
            for (int i = 0; i < 4; i++)
                if (b[i] != b[8 + i] || b[i] != (byte)~b[4 + i]) return false;
            return b[12] == b[14] && b[13] == b[15] && b[12] == (byte)~b[13];
        }

        /// <summary>Puts the block's value, changed by delta, into the transfer buffer.</summary>
        byte Load(int block, int delta)
        {
            int value;
            if (!Authenticated(block)) return Device.ERR_AUTH;
            if (!ValueBlock(blocks[block], out value)) return Device.ERR_PARAM;
            byte[] v = BitConverter.GetBytes(value + delta);
            byte a = blocks[block][12];
            transferBuffer = v.Concat(v.Select(x => (byte)~x)).Concat(v).Concat(new[] { a, (byte)~a, a, (byte)~a }).ToArray();
            return Device.OK;
        }

        byte Transfer(int block)
        {
            if (!Authenticated(block) || transferBuffer == null) return Device.ERR_AUTH;
            transferBuffer.CopyTo(blocks[block], 0);
            return Device.OK;
        }

        static int Value(byte[] d, int p) { return BitConverter.ToInt32(d, p); }

        /// <summary>Request (or wake-up), anticollision and select in one go.</summary>
        bool Activate(byte reqMode)
        {
            if (!Request(reqMode == 1)) return false;
            state = State.Active;
            return true;
        }

        public byte[] Handle(ushort command, byte[] d)
        {
            byte status;
            switch (command)
            {
                case 0x0A10:
                case 0x0A11:
                    return Request(command == 0x0A11) ? Status(Device.OK, Atqa) : Status(Device.ERR_NO_TAG);
                case 0x0A12:
                    if (state != State.Ready && state != State.Active) return Status(Device.ERR_NO_TAG);
                    return Status(Device.OK, Uid);
                case 0x0A13:
                    if (d.Length != 5 || (state != State.Ready && state != State.Active) || !d.Skip(1).SequenceEqual(Uid)) return Status(Device.ERR_NO_TAG);
                    state = State.Active;
                    return Status(Device.OK, Sak);
                case 0x0A14:
                    state = State.Halted;
                    authenticatedSector = -1;
                    return Status(Device.OK);
                case 0x0A15:
                    if (state != State.Active) return Status(Device.ERR_NO_TAG);
                    return Status(Device.OK, Ats);
                case 0x0A16:
                    if (d.Length != 3 || state != State.Active || (d[0] & 0xF0) != 0xD0) return Status(Device.ERR_PARAM);
                    return Status(Device.OK, d[0]);
                case 0x0A20:
                    if (d.Length != 6) return Status(Device.ERR_PARAM);
                    loadedKey = d.ToArray();
                    return Status(Device.OK);
                case 0x0A22:
                    if (d.Length != 6) return Status(Device.ERR_PARAM);
                    if (!d.Skip(2).SequenceEqual(Uid) || !Authenticate(d[0], d[1], loadedKey)) return Status(Device.ERR_AUTH);
                    return Status(Device.OK);
                case 0x0A23:
                    if (d.Length != 1 || !Authenticated(d[0])) return Status(Device.ERR_AUTH);
                    // A sector trailer is read back with key A as stored and with no access-bit
                    // check. A MIFARE Classic card always returns key A as zeros.
                    return Status(Device.OK, blocks[d[0]]);
                case 0x0A24:
                    if (d.Length != 17) return Status(Device.ERR_PARAM);
                    if (!Authenticated(d[0])) return Status(Device.ERR_AUTH);
                    // Writes skip the access bits and also overwrite block 0, which is read-only
                    // on a MIFARE Classic 1K card.
                    Array.Copy(d, 1, blocks[d[0]], 0, 16);
                    return Status(Device.OK);
                case 0x0A25:
                case 0x0A26:
                    if (d.Length != 5) return Status(Device.ERR_PARAM);
                    return Status(Load(d[0], command == 0x0A25 ? Value(d, 1) : -Value(d, 1)));
                case 0x0A27:
                    if (d.Length != 1) return Status(Device.ERR_PARAM);
                    return Status(Load(d[0], 0));
                case 0x0A28:
                    if (d.Length != 1) return Status(Device.ERR_PARAM);
                    return Status(Transfer(d[0]));
                case 0x0AB0:
                    if (d.Length != 2 || !Activate(d[0])) return Status(Device.ERR_NO_TAG);
                    return Status(Device.OK, new byte[] { 0x01, Sak }.Concat(Uid).ToArray());
                case 0x0AA0:
                case 0x0AA1:
                case 0x0AA2:
                    if (d.Length != (command == 0x0AA2 ? 26 : 10)) return Status(Device.ERR_PARAM);
                    if (!Activate(d[0])) return Status(Device.ERR_NO_TAG);
                    if (!Authenticate(d[2], d[9], d.Skip(3).Take(6).ToArray())) return Status(Device.ERR_AUTH);
                    if (command == 0x0AA1) return Status(Device.OK, Uid.Concat(blocks[d[9]]).ToArray());
                    if (command == 0x0AA2) Array.Copy(d, 10, blocks[d[9]], 0, 16);
                    return Status(Device.OK, Uid);
                case 0x0AA3:
                case 0x0AA4:
                    if (d.Length != 6) return Status(Device.ERR_PARAM);
                    status = Load(d[0], command == 0x0AA3 ? Value(d, 1) : -Value(d, 1));
                    return Status(status == Device.OK ? Transfer(d[5]) : status);
                case 0x0AA5:
                    if (d.Length != 2) return Status(Device.ERR_PARAM);
                    status = Load(d[0], 0);
                    return Status(status == Device.OK ? Transfer(d[1]) : status);
                case 0x0AC0:
                case 0x0AC1:
                    // Raw frames after the timeout byte: S(DESELECT) and a MIFARE read.
                    if (d.Length == 2 && d[1] == 0xC2 && state == State.Active)
                    {
                        state = State.Halted;
                        authenticatedSector = -1;
                        return Status(Device.OK, 0xC2);
                    }
                    if (d.Length >= 3 && d[1] == 0x30 && Authenticated(d[2])) return Status(Device.OK, blocks[d[2]]);
                    return Status(Device.ERR_NO_TAG);
            }
            return Status(Device.ERR_UNKNOWN_CMD);
        }
    }
}
