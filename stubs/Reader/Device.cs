// The reader itself: its own commands, the RF field, and the tags in the field.
using System;
using System.Linq;

namespace Reader
{
    class Device
    {
        public const byte OK = 0x01;
        public const byte ERR_UNKNOWN_CMD = 0x02;   // command word the stand-in does not know
        public const byte ERR_FIELD_OFF = 0x03;     // tag command while the RF field is off
        public const byte ERR_PARAM = 0x04;         // request data too short or out of range
        public const byte ERR_NO_TAG = 0x05;        // no tag answered
        public const byte ERR_LOCKED = 0x06;        // the tag refused a write to a locked part
        public const byte ERR_AUTH = 0x07;          // wrong password, kill code or key

        public static readonly byte[] FirmwareVersion = { 0x01, 0x02, 0x03, 0x04 };

        private byte deviceId;
        private byte rfDriverMode;
        public bool FieldOn = true;
        // One stored speed byte per protocol family (the command word's high byte).
        private readonly byte[] speeds = new byte[256];
        private readonly Iso15693Tag iso15693 = new Iso15693Tag();
        private readonly Iso14443ACard iso14443A = new Iso14443ACard();
        private readonly Iso14443BCard iso14443B = new Iso14443BCard();
        private readonly PicoTag pico = new PicoTag();
        private readonly FelicaCard felica = new FelicaCard();

        public byte[] Answer(byte[] request)
        {
            ushort command = (ushort)((request[5] << 8) | request[6]);
            byte[] data = new byte[request.Length - 8];
            Array.Copy(request, 7, data, 0, data.Length);
            return FrameReader.Reply(request, Handle(command, data));
        }

        public static byte[] Status(byte status, params byte[] payload)
        {
            byte[] reply = new byte[1 + payload.Length];
            reply[0] = status;
            payload.CopyTo(reply, 1);
            return reply;
        }

        private byte[] Handle(ushort command, byte[] data)
        {
            switch (command)
            {
                case 0x0004: return Status(OK, FirmwareVersion);
                case 0x0001:
                    if (data.Length != 1) return Status(ERR_PARAM);
                    deviceId = data[0];
                    return Status(OK);
                case 0x0000: return Status(OK, deviceId);
                case 0x0041:
                    if (data.Length != 1 || data[0] > 3) return Status(ERR_PARAM);
                    rfDriverMode = data[0];
                    return Status(OK);
                case 0x0040: return Status(OK, rfDriverMode);
                case 0x0120:
                case 0x0122:
                case 0x0124:
                    return Status(OK);
                case 0x0130: FieldOn = true; return Status(OK);
                case 0x0131: FieldOn = false; return Status(OK);
                case 0x0DC2: return Status(OK);
            }
            int family = command >> 8;
            if (family < 0x0A || family > 0x0D) return Status(ERR_UNKNOWN_CMD);
            // Each tab's configuration words: Setup turns the field on, then set and get speed.
            switch (command & 0xFF)
            {
                case 0x00: FieldOn = true; return Status(OK);
                case 0x01:
                    if (data.Length != 1) return Status(ERR_PARAM);
                    speeds[family] = data[0];
                    return Status(OK);
                case 0x02: return Status(OK, speeds[family]);
            }
            if (!FieldOn) return Status(ERR_FIELD_OFF);
            // PicoTag frames share the ISO15693 and ISO14443B transparent words.
            if ((command & 0xFE) == 0xC0 && (family == 0x0D || family == 0x0B))
            {
                byte[] raw = data.Skip(1).ToArray();
                int op = PicoTag.Frame(raw);
                if (op >= 0) return pico.Handle(op, raw);
            }
            switch (family)
            {
                case 0x0A: return iso14443A.Handle(command, data);
                case 0x0B: return iso14443B.Handle(command, data);
                case 0x0C: return felica.Handle(command, data);
                default: return iso15693.Handle(command, data);
            }
        }
    }
}
