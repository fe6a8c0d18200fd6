// Frame layout of the reader's serial protocol, as ClassCommu writes it:
// AA, LEN hi, LEN lo (= 4 + data count), SEQ, DEV, CMD hi, CMD lo, data..., XOR of every byte after AA.
using System.Collections.Generic;

namespace Reader
{
    class FrameReader
    {
        private readonly List<byte> pending = new List<byte>();

        public void Clear() { pending.Clear(); }

        /// <summary>Adds received bytes and returns every whole request with a good checksum.</summary>
        public List<byte[]> Add(byte[] chunk)
        {
            List<byte[]> requests = new List<byte[]>();
            pending.AddRange(chunk);
            while (true)
            {
                int start = pending.IndexOf(0xAA);
                if (start < 0) { pending.Clear(); break; }
                pending.RemoveRange(0, start);
                if (pending.Count < 3) break;
                int length = (pending[1] << 8) | pending[2];
                int total = 3 + length + 1;
                if (pending.Count < total) break;
                byte[] frame = pending.GetRange(0, total).ToArray();
                pending.RemoveRange(0, total);
                byte xor = 0;
                for (int i = 1; i < total; i++) xor ^= frame[i];
                if (xor == 0 && length >= 4) requests.Add(frame);
            }
            return requests;
        }

        /// <summary>Builds a reply frame that echoes the request's SEQ, DEV and command word.</summary>
        public static byte[] Reply(byte[] request, byte[] data)
        {
            int length = 4 + data.Length;
            byte[] frame = new byte[3 + length + 1];
            frame[0] = 0xAA;
            frame[1] = (byte)(length >> 8);
            frame[2] = (byte)length;
            for (int i = 3; i < 7; i++) frame[i] = request[i];
            data.CopyTo(frame, 7);
            byte xor = 0;
            for (int i = 1; i < frame.Length - 1; i++) xor ^= frame[i];
            frame[frame.Length - 1] = xor;
            return frame;
        }
    }
}
