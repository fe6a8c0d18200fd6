// The ISO15693 tag in the stand-in's field, answering the reader's ISO15693 command words
// (0x0D10-0x0D3F) and raw ISO15693 requests on the transparent words.
using System;
using System.Linq;

namespace Reader
{
    class Iso15693Tag
    {
        // LSB first: UID[7] = E0, UID[6] = manufacturer code.
        public static readonly byte[] Uid = { 0x21, 0x43, 0x65, 0x87, 0xA9, 0xCB, 0x04, 0xE0 };
        const int BlockCount = 32, BlockSize = 4;
        const byte IcReference = 0x01;

        enum State { Ready, Quiet, Selected }
        State state = State.Ready;
        bool killed;
        byte dsfid, afi;
        bool dsfidLocked, afiLocked;
        readonly byte[][] blocks = Enumerable.Range(0, BlockCount).Select(i => new byte[BlockSize]).ToArray();
        readonly bool[] blockLocked = new bool[BlockCount];
        bool eas, easLocked;
        // Password addresses 1 = PWD0, 2 = PWD1, 3 = kill code.
        readonly byte[][] passwords = { null, new byte[4], new byte[4], new byte[4] };
        readonly bool[] passwordLocked = new bool[4];
        byte passwordMode, otpMode;
        bool passwordModeLocked;
        readonly byte[] xuid = new byte[6];

        static byte[] Status(byte status, params byte[] payload) { return Device.Status(status, payload); }

        /// <summary>
        /// Reads the mode byte and, when present, the UID; checks that this tag answers. Returns the
        /// offset of the rest of the request, or -1 with the error reply in error.
        /// </summary>
        int Address(byte[] d, bool uidAlways, out byte[] error)
        {
            error = null;
            if (d.Length < 1) { error = Status(Device.ERR_PARAM); return -1; }
            byte mode = d[0];
            bool withUid = uidAlways || (mode & 0x0F) == 0x01;
            int p = withUid ? 9 : 1;
            if (d.Length < p) { error = Status(Device.ERR_PARAM); return -1; }
            bool answers = !killed;
            switch (mode & 0x03)
            {
                case 0x01: answers &= withUid && d.Skip(1).Take(8).SequenceEqual(Uid); break;
                case 0x02: answers &= state == State.Selected; break;
                default: answers &= state != State.Quiet; break;
            }
            if (!answers) { error = Status(Device.ERR_NO_TAG); return -1; }
            return p;
        }

        bool Writable(int block)
        {
            if (blockLocked[block]) return false;
            // OTP lock bits: 0x01 locks blocks 0-15, 0x02 locks blocks 16-31.
            return (otpMode & (block < 16 ? 0x01 : 0x02)) == 0;
        }

        byte Security(int block) { return (byte)(Writable(block) ? 0x00 : 0x01); }

        bool MaskMatches(byte[] d, int p, out int maskLen)
        {
            maskLen = p < d.Length ? d[p] : 0;
            for (int bit = 0; bit < maskLen; bit++)
            {
                int index = p + 1 + bit / 8;
                if (index >= d.Length || bit >= 64) return false;
                if (((d[index] >> (bit % 8)) & 1) != ((Uid[bit / 8] >> (bit % 8)) & 1)) return false;
            }
            return true;
        }

        bool InventoryAnswers(byte[] d, out int maskLen)
        {
            maskLen = 0;
            if (d.Length < 2 || killed || state == State.Quiet) return false;
            int p = 1;
            if ((d[0] & 0x01) != 0)
            {
                byte wanted = d[p++];
                if (wanted != 0 && wanted != afi) return false;
            }
            return MaskMatches(d, p, out maskLen);
        }

        public byte[] Handle(ushort command, byte[] d)
        {
            byte[] error;
            int p, maskLen;
            switch (command)
            {
                case 0x0D10:
                    if (!InventoryAnswers(d, out maskLen)) return Status(Device.ERR_NO_TAG);
                    return Status(Device.OK, new[] { dsfid }.Concat(Uid).ToArray());
                case 0x0D11:
                    if (!InventoryAnswers(d, out maskLen) || maskLen > 60) return Status(Device.OK);
                    // The slot is the 4 UID bits after the mask.
                    int slot = (int)((BitConverter.ToUInt64(Uid, 0) >> maskLen) & 0x0F);
                    return Status(Device.OK, new byte[] { (byte)slot, 0x01, 0x09, dsfid }.Concat(Uid).ToArray());
                case 0x0D12:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    state = State.Quiet;
                    return Status(Device.OK);
                case 0x0D18:
                    if (d.Length < 9 || killed || !d.Skip(1).Take(8).SequenceEqual(Uid))
                    {
                        if (state == State.Selected) state = State.Ready;
                        return Status(Device.ERR_NO_TAG);
                    }
                    state = State.Selected;
                    return Status(Device.OK);
                case 0x0D19:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    state = State.Ready;
                    return Status(Device.OK);
                case 0x0D13:
                case 0x0D14:
                case 0x0D15:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    if (d.Length <= p || d[p] >= BlockCount) return Status(Device.ERR_PARAM);
                    int block = d[p];
                    if (command == 0x0D13)
                        return Status(Device.OK, ((d[0] & 0x40) != 0 ? new[] { Security(block) } : new byte[0]).Concat(blocks[block]).ToArray());
                    if (!Writable(block)) return Status(Device.ERR_LOCKED);
                    if (command == 0x0D15) { blockLocked[block] = true; return Status(Device.OK); }
                    if (d.Length - p - 1 != BlockSize) return Status(Device.ERR_PARAM);
                    Array.Copy(d, p + 1, blocks[block], 0, BlockSize);
                    return Status(Device.OK);
                case 0x0D16:
                case 0x0D17:
                case 0x0D1F:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    if (d.Length < p + 2 || d[p] + d[p + 1] + 1 > BlockCount) return Status(Device.ERR_PARAM);
                    int first = d[p], count = d[p + 1] + 1;
                    var range = Enumerable.Range(first, count);
                    if (command == 0x0D1F) return Status(Device.OK, range.Select(Security).ToArray());
                    if (command == 0x0D16)
                        return Status(Device.OK, range.SelectMany(b => ((d[0] & 0x40) != 0 ? new[] { Security(b) } : new byte[0]).Concat(blocks[b])).ToArray());
                    if (d.Length != p + 3 + count * BlockSize || d[p + 2] != BlockSize) return Status(Device.ERR_PARAM);
                    if (!range.All(Writable)) return Status(Device.ERR_LOCKED);
                    foreach (int b in range) Array.Copy(d, p + 3 + (b - first) * BlockSize, blocks[b], 0, BlockSize);
                    return Status(Device.OK);
                case 0x0D1A:
                case 0x0D1C:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    if (d.Length <= p) return Status(Device.ERR_PARAM);
                    if (command == 0x0D1A ? afiLocked : dsfidLocked) return Status(Device.ERR_LOCKED);
                    if (command == 0x0D1A) afi = d[p]; else dsfid = d[p];
                    return Status(Device.OK);
                case 0x0D1B:
                case 0x0D1D:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    if (command == 0x0D1B ? afiLocked : dsfidLocked) return Status(Device.ERR_LOCKED);
                    if (command == 0x0D1B) afiLocked = true; else dsfidLocked = true;
                    return Status(Device.OK);
                case 0x0D1E:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    return Status(Device.OK, new byte[] { 0x0F }.Concat(Uid).Concat(new byte[] { dsfid, afi, BlockCount - 1, BlockSize - 1, IcReference }).ToArray());
                case 0x0D30:
                case 0x0D31:
                case 0x0D32:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    if (easLocked) return Status(Device.ERR_LOCKED);
                    if (command == 0x0D32) easLocked = true; else eas = command == 0x0D30;
                    return Status(Device.OK);
                case 0x0D33:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    if (!eas) return Status(Device.ERR_NO_TAG);
                    // The alarm sequence: the UID and its complement, twice.
                    byte[] once = Uid.Concat(Uid.Select(b => (byte)~b)).ToArray();
                    return Status(Device.OK, once.Concat(once).ToArray());
                case 0x0D34:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    if (d.Length != p + 4) return Status(Device.ERR_PARAM);
                    if ((passwordMode & 0x20) == 0 || !d.Skip(p).SequenceEqual(passwords[3])) return Status(Device.ERR_AUTH);
                    killed = true;
                    return Status(Device.OK);
                case 0x0D35:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    if (d.Length <= p) return Status(Device.ERR_PARAM);
                    byte mode = d[p];
                    // Bits 0x0C both set: a 64-bit password, PWD0 then PWD1; else the one bit 0x10 names.
                    byte[] expected = (mode & 0x0C) == 0x0C ? passwords[1].Concat(passwords[2]).ToArray() : passwords[(mode & 0x10) != 0 ? 2 : 1];
                    if (d.Length != p + 1 + 2 * expected.Length) return Status(Device.ERR_PARAM);
                    if (!d.Skip(p + 1 + expected.Length).SequenceEqual(expected)) return Status(Device.ERR_AUTH);
                    return Status(Device.OK);
                case 0x0D36:
                case 0x0D37:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    if (d.Length <= p || d[p] < 1 || d[p] > 3 || (command == 0x0D36 && d.Length != p + 5)) return Status(Device.ERR_PARAM);
                    if (passwordLocked[d[p]]) return Status(Device.ERR_LOCKED);
                    if (command == 0x0D37) passwordLocked[d[p]] = true;
                    else Array.Copy(d, p + 1, passwords[d[p]], 0, 4);
                    return Status(Device.OK);
                case 0x0D38:
                case 0x0D39:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    if (passwordModeLocked) return Status(Device.ERR_LOCKED);
                    if (command == 0x0D39) { passwordModeLocked = true; return Status(Device.OK); }
                    if (d.Length <= p) return Status(Device.ERR_PARAM);
                    passwordMode = d[p];
                    return Status(Device.OK);
                case 0x0D3A:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    return Status(Device.OK, passwordMode);
                case 0x0D3C:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    if (d.Length <= p) return Status(Device.ERR_PARAM);
                    otpMode = d[p];
                    return Status(Device.OK);
                case 0x0D3D:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    return Status(Device.OK, otpMode);
                case 0x0D3E:
                    if ((p = Address(d, true, out error)) < 0) return error;
                    if (d.Length != p + 6) return Status(Device.ERR_PARAM);
                    Array.Copy(d, p, xuid, 0, 6);
                    return Status(Device.OK);
                case 0x0D3F:
                    if ((p = Address(d, false, out error)) < 0) return error;
                    return Status(Device.OK, xuid);
                case 0x0DC0:
                case 0x0DC1:
                    return Raw(d.Skip(1).ToArray());
            }
            return Status(Device.ERR_UNKNOWN_CMD);
        }

        /// <summary>Raw ISO15693 requests: flags, command code, then its parameters.</summary>
        byte[] Raw(byte[] r)
        {
            if (r.Length >= 2 && !killed)
            {
                bool addressed = (r[0] & 0x20) != 0;
                // Raw inventory answers any tag that is not quiet, whatever AFI flag and mask the
                // request carries. An ISO15693 tag answers only when its AFI and UID match them.
                if (r[1] == 0x01 && state != State.Quiet)
                    return Status(Device.OK, new byte[] { 0x00, dsfid }.Concat(Uid).ToArray());
                // Raw Read Single Block ignores the Select and Option flags, so it never adds the
                // block security status byte. In ISO15693, the Option flag adds that byte and the
                // Select flag limits the answer to a selected tag.
                if (r[1] == 0x20)
                {
                    int p = addressed ? 10 : 2;
                    if (r.Length > p && r[p] < BlockCount && (!addressed || r.Skip(2).Take(8).SequenceEqual(Uid)) && (addressed || state != State.Quiet))
                        return Status(Device.OK, new byte[] { 0x00 }.Concat(blocks[r[p]]).ToArray());
                }
            }
            // Only raw inventory (0x01) and Read Single Block (0x20) get an answer here; every
            // other raw command code gives ERR_NO_TAG.
            return Status(Device.ERR_NO_TAG);
        }
    }
}
