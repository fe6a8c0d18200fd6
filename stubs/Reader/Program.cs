// Stand-in for the HF RFID reader device. It reads the program's request frames on standard
// input and writes reply frames on standard output; socat puts it on a pseudo-terminal that the
// program opens as its serial port. It is a plain device model for the program's tests and tries,
// not a reader firmware.
using System;
using System.Collections.Concurrent;
using System.IO;

namespace Reader
{
    static class Program
    {
        static void Main()
        {
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            BlockingCollection<byte[]> chunks = new BlockingCollection<byte[]>();
            System.Threading.Thread pump = new System.Threading.Thread(() =>
            {
                byte[] buffer = new byte[512];
                int count;
                while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] chunk = new byte[count];
                    Array.Copy(buffer, chunk, count);
                    chunks.Add(chunk);
                }
                chunks.CompleteAdding();
            });
            pump.IsBackground = true;
            pump.Start();

            Device device = new Device();
            FrameReader frames = new FrameReader();
            while (!chunks.IsCompleted)
            {
                byte[] chunk;
                // A frame left incomplete for 200 ms is dropped, so a wrong length cannot hold
                // back the frames after it.
                if (!chunks.TryTake(out chunk, 200))
                {
                    frames.Clear();
                    continue;
                }
                foreach (byte[] request in frames.Add(chunk))
                {
                    byte[] reply = device.Answer(request);
                    output.Write(reply, 0, reply.Length);
                    output.Flush();
                }
            }
        }
    }
}
