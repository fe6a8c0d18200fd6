// Stand-in for System.IO.Ports.SerialPort, compiled into the program only when it is not built on
// Windows (see WindowsApplication1.csproj). Mono's SerialPort never raises DataReceived and cannot
// open a pseudo-terminal, so this class opens PortName as a plain file, reads it on a background
// thread into a queue and raises DataReceived after each read. It holds only the members that
// ClassSerial and ClassComPortDetection use; line settings are kept but not applied.
using System.Collections.Generic;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialDataReceivedEventArgs : EventArgs { }
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);
    public class SerialErrorReceivedEventArgs : EventArgs { }
    public delegate void SerialErrorReceivedEventHandler(object sender, SerialErrorReceivedEventArgs e);

    public class SerialPort
    {
        private readonly Queue<byte> received = new Queue<byte>();
        private FileStream input, output;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public StopBits StopBits { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }
        public int ReadBufferSize { get; set; }
        public int WriteBufferSize { get; set; }
        public Text.Encoding Encoding { get; set; } = Text.Encoding.ASCII;
        public event SerialDataReceivedEventHandler DataReceived;
#pragma warning disable 67 // a file has no line errors to report
        public event SerialErrorReceivedEventHandler ErrorReceived;
#pragma warning restore 67

        public bool IsOpen { get { return output != null; } }

        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();
            foreach (string pattern in new[] { "ttyS*", "ttyUSB*", "ttyACM*" })
                names.AddRange(Directory.GetFiles("/dev", pattern));
            return names.ToArray();
        }

        public void Open()
        {
            input = new FileStream(PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start(input);
        }

        // A read still blocked on a closed stream may return bytes after the port is opened
        // again; they come from the same device, so they are queued as usual.
        private void ReadLoop(object stream)
        {
            byte[] buffer = new byte[256];
            while (true)
            {
                int count;
                try { count = ((FileStream)stream).Read(buffer, 0, buffer.Length); }
                catch (Exception) { return; }
                if (count <= 0) return;
                lock (received)
                    for (int i = 0; i < count; i++) received.Enqueue(buffer[i]);
                SerialDataReceivedEventHandler handler = DataReceived;
                if (IsOpen && handler != null) handler(this, new SerialDataReceivedEventArgs());
            }
        }

        public void Close()
        {
            FileStream inStream = input, outStream = output;
            input = output = null;
            if (outStream != null) outStream.Dispose();
            if (inStream != null) inStream.Dispose();
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                int n = Math.Min(count, received.Count);
                for (int i = 0; i < n; i++) buffer[offset + i] = received.Dequeue();
                return n;
            }
        }

        public void DiscardInBuffer()
        {
            lock (received) received.Clear();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            output.Write(buffer, offset, count);
            output.Flush();
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }
    }
}
