/*
 * Runs request-and-reply exchanges over one serial port. A caller writes a command, then blocks
 * until the reply is judged complete or ten seconds pass. The DataReceived handler appends
 * incoming bytes to a static 1024-byte buffer. While a reply is expected, each received chunk
 * restarts a 40 ms silence timer thread, and when that timer runs out it sets whRcvRx, which ends
 * the wait in RunThreadRcvRx. whLckTransferRx serves as a lock between the handler and Polling
 * around the buffer and its counters. Open must succeed before PollingStr or Polling, which
 * otherwise return 0 at once.
 */
using System;
using System.Threading;
using System.IO.Ports;

namespace WindowsApplication1
{
    class ClassSerial
    {
        /// <summary>
        /// Fixed at 115200 baud, one stop bit, 5 s read and write timeouts and 1024-byte driver
        /// buffers by the constructor.
        /// </summary>
        SerialPort SerialPort1 = new SerialPort();
        /// <summary>
        /// Receive buffer for the current reply; being static, it is shared by every instance of
        /// this class.
        /// </summary>
        static byte[]   RxPck = new byte[1024];

        string PortNameSelected;
        /// <summary>
        /// 1 after a successful Open, 0 when closed or after a failed write.
        /// </summary>
        int PortOpen;

        /// <summary>
        /// IndexRx is the next write position in RxPck and RxCount the bytes received for the
        /// current exchange; both are cleared before each send and after Polling copies the reply.
        /// </summary>
        static int IndexRx;
        static int RxCount;

        /// <summary>
        /// 1 while a reply is awaited, which makes the handler run the silence timer;
        /// TimeRcvZeroData counts DataReceived events that found no bytes since the last real data.
        /// </summary>
        static byte EnableRxFlagmentThread;
        static byte TimeRcvZeroData;
        /// <summary>
        /// Overall reply wait in milliseconds, used as the Join limit in RunThreadRcvRx.
        /// </summary>
        int TimeoutRcvPck;

        /// <summary>
        /// whRcvRx starts set, is reset before each send and is set again when the reply is
        /// complete or the wait times out, so the next Polling can pass its WaitOne.
        /// </summary>
        static ManualResetEvent whRcvRx = new ManualResetEvent(true);
        static ManualResetEvent whLckTransferRx = new ManualResetEvent(true);
        /// <summary>
        /// whTimeoutFragmentRx cancels a running silence timer; whTimeoutFragRxEnd is set when that
        /// timer ends and starts set so that the first wait on it returns at once.
        /// </summary>
        static ManualResetEvent whTimeoutFragmentRx = new ManualResetEvent(false);
        static ManualResetEvent whTimeoutFragRxEnd = new ManualResetEvent(true);


        public ClassSerial()
        {
            SerialPort1.BaudRate = 115200;
            SerialPort1.StopBits = StopBits.One;
            SerialPort1.ReadTimeout = 5000;
            SerialPort1.WriteTimeout = 5000;
            SerialPort1.WriteBufferSize = 1024;
            SerialPort1.ReadBufferSize = 1024;

            EnableRxFlagmentThread = 0;
            TimeRcvZeroData = 0;
            TimeoutRcvPck = 10000;

            SerialPort1.DataReceived += new SerialDataReceivedEventHandler(Serial_DataReceived);
            SerialPort1.ErrorReceived += new SerialErrorReceivedEventHandler(Serial_ErrorReceived);

            IndexRx = 0;
        }

        public string[] CheckAvaliablePort()
        {
            return (SerialPort.GetPortNames());
        }

        /// <summary>
        /// Returns 1 if PortName ends up open, including when it was already the open port, and 0
        /// otherwise; a different open port is closed first.
        /// </summary>
        public int Open(string PortName)
        {
            //-----------------------------------------------
            // check if Comport is already open? >> re-open
            //-----------------------------------------------
            if (PortOpen == 1)
            {
                if (PortNameSelected == PortName)
                {
                    return 1;
                }
                else
                {
                    try
                    {
                        SerialPort1.Close();
                    }
                    catch (Exception ex)
                    {

                    }

                    PortOpen = 0;
                }
            }
            //-----------------------------------------------
            // Open Comport
            //-----------------------------------------------
            try
            {
                SerialPort1.PortName = PortName;
                SerialPort1.Open();

            }
            catch (Exception ex)
            {
                // Open failures are only logged; the IsOpen check below decides the result.
                Console.WriteLine("{0} Exception caught.", ex);
            }

            if (SerialPort1.IsOpen == true)
            {
                PortNameSelected = PortName;
                PortOpen = 1;
                Console.WriteLine("Open Comport");
                return 1;
            }
            else
            {
                PortOpen = 0;
                return 0;
            }
        }

        /// <summary>
        /// Returns 1 when the port is closed now, -1 if it still reports open after Close, and 0 if
        /// it was not open.
        /// </summary>
        public int close()
        {
            if (PortOpen == 1)
            {
                try
                {
                    SerialPort1.Close();
                }
                catch (Exception ex)
                {
                    PortOpen = 0;
                    return 1;
                }

                if (SerialPort1.IsOpen == true)
                {
                    return -1;
                }

                PortOpen = 0;
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 if not open, -1 if no complete reply arrives within TimeoutRcvPck, and 1 with
        /// the received bytes decoded by the port's encoding.
        /// </summary>
        public int PollingStr(string Tx, ref string Rx)
        {
            int s32Ret;

            if (PortOpen == 0)
            {
                Rx = "";
                return 0;
            }

            whRcvRx.Reset();
            IndexRx = 0;
            RxCount = 0;
            EnableRxFlagmentThread = 1;
            SerialPort1.Write(Tx);

            s32Ret = RunThreadRcvRx();
            if (s32Ret == 0)
            {
                Rx = "";
                return -1;
            }

            Rx = SerialPort1.Encoding.GetString(RxPck, 0, RxCount);
            return 1;
        }

        /// <summary>
        /// Returns 0 if the port is closed or the write fails, -1 on reply timeout, and 1 with up
        /// to ReturnBufferRx.Length reply bytes copied.
        /// </summary>
        public int Polling(byte[] bufferTx, int countTx,
                           ref byte[] ReturnBufferRx, ref int ReturnCountRx  )
        {
            int s32Ret;
            bool ret;
            int i;

            if (PortOpen == 0)
            {
                ReturnCountRx = 0;
                return 0;
            }

            //Event Reset if Wait Finish
            whLckTransferRx.WaitOne();
            whLckTransferRx.Reset();

            // Blocks until the previous exchange has set whRcvRx, so two exchanges cannot overlap.
            ret = whRcvRx.WaitOne();
            whRcvRx.Reset();
            Console.WriteLine("Event Reset");

            Console.WriteLine("Serial Before Send");
            IndexRx = 0;
            RxCount = 0;
            EnableRxFlagmentThread = 1;
            try
            {
                SerialPort1.Write(bufferTx, 0, countTx);
            }
            catch (Exception ex)
            {
                // Both events are set again so that a later call is not left blocked on them.
                PortOpen = 0;
                whRcvRx.Set();
                whLckTransferRx.Set();
                return 0;
            }

            // Releasing the lock lets Serial_DataReceived fill RxPck while this thread waits.
            whLckTransferRx.Set();
            Console.WriteLine("Serial already Send");

            s32Ret = RunThreadRcvRx();
            if (s32Ret == 0)
            {
                ReturnCountRx = 0;
                whLckTransferRx.Set();
                return -1;
            }

            // Retakes the lock so that the handler cannot change RxPck or RxCount during the copy.
            whLckTransferRx.WaitOne();
            whLckTransferRx.Reset();

            if (RxCount == 0)
            {
                Console.WriteLine("Data size error");
            }

            Console.WriteLine("Serial Copy");

            // A reply longer than the caller's buffer is cut; for example, RxCount 300 with a
            // 256-byte buffer copies 256 bytes.
            int CopyCount = Math.Min(RxCount, ReturnBufferRx.Length);

            for (i = 0; i < CopyCount; i++)
            {
                ReturnBufferRx[i] = RxPck[i];
            }

            ReturnCountRx = CopyCount;

            IndexRx = 0;
            RxCount = 0;
            EnableRxFlagmentThread = 0;
            whLckTransferRx.Set();
            return 1;

        }
        /// <summary>
        /// Returns 1 if the waiting thread sees whRcvRx set within TimeoutRcvPck (10000 ms), else
        /// 0.
        /// </summary>
        private int RunThreadRcvRx()
        {
            Console.WriteLine("Before thread create");
            Thread t = new Thread(ThreadWaitRcvRx);
            if (t == null)
            {
                Console.WriteLine("Thread not create");
                return 0;
            }

            t.IsBackground = true;
            Console.WriteLine("Thread Created");
            //Make thread start
            t.Start();
            Console.WriteLine("Thread Make Start");

            //Wait thread return
            if (true == t.Join(TimeSpan.FromMilliseconds(TimeoutRcvPck)))
            {
                return 1;
            }
            // On timeout, setting whRcvRx releases the waiting thread; it also leaves the event
            // set so the next Polling can start.
            whRcvRx.Set();
            Console.WriteLine("Event Set When Timeout");
            //Need just wait thread finish.
            t.Join();
            Console.WriteLine("Thread timeout");
            return 0;
        }

        /// <summary>
        /// The random byte only tags the start and finish log lines, so each pair can be matched in
        /// the console output.
        /// </summary>
        private void ThreadWaitRcvRx()
        {
            Random rng = new Random();
            var buffer = new byte[1];

            rng.NextBytes(buffer);

            /////////////////////////////////
            string strTemp = "";
            strTemp = "Thread start " + Convert.ToString(buffer[0], 16).ToUpper().PadLeft(2, '0');
            Console.WriteLine(strTemp);

            var ret = whRcvRx.WaitOne();
            strTemp = "Thread finish " + Convert.ToString(buffer[0], 16).ToUpper().PadLeft(2, '0');
            Console.WriteLine(strTemp);

            Console.WriteLine("");
        }
        private void ThreadWaitFlagmentRx()
        {
            Random rng = new Random();
            var buffer = new byte[1];

            rng.NextBytes(buffer);

            string strTemp = "";
            int TimeoutWaitEnd = 40;

            strTemp = "Thread Flagment start " + Convert.ToString(buffer[0], 16).ToUpper().PadLeft(2, '0');
            Console.WriteLine(strTemp);

            // Waits 40 ms for a cancel signal: a signal means more data came or the timer was
            // forced off, while a timeout means the line stayed silent.
            var ret = whTimeoutFragmentRx.WaitOne(TimeoutWaitEnd, true);

            if (true == ret)
            {
                strTemp = "Thread Flagment force end " + Convert.ToString(buffer[0], 16).ToUpper().PadLeft(2, '0');
                Console.WriteLine(strTemp);
                Console.WriteLine("");
            }
            else
            {
                strTemp = "Thread Flagment finish " + Convert.ToString(buffer[0], 16).ToUpper().PadLeft(2, '0');
                Console.WriteLine(strTemp);
                Console.WriteLine("");
                // 40 ms of silence is taken as the end of the reply, which ends RunThreadRcvRx's
                // wait.
                whRcvRx.Set();

            }

            // Set on both paths so that the handler, which waits on this before starting a new
            // timer, can continue.
            whTimeoutFragRxEnd.Set();
        }

        // C# receive data from serial port
        void Serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int NumberOfBytesToRead = 0;

            // Holds the lock for the whole handler so that Polling's copy never sees a partly
            // updated buffer.
            whLckTransferRx.WaitOne();
            whLckTransferRx.Reset();

            Console.WriteLine("Serial Rcv Event On");

            NumberOfBytesToRead = SerialPort1.BytesToRead;
            Console.WriteLine(NumberOfBytesToRead);


            if (NumberOfBytesToRead == 0)
            {
                Console.WriteLine("Serial Rcv Event Problem");

                if (EnableRxFlagmentThread == 1)
                {
                    TimeRcvZeroData++;
                    // On the second empty event in a row the running timer is cancelled without
                    // setting whRcvRx; the count is cleared only when real data arrives.
                    if (2 == TimeRcvZeroData)
                    {
                        whTimeoutFragmentRx.Set();
                        var ret = whTimeoutFragRxEnd.WaitOne();
                    }
                }
                whLckTransferRx.Set();

                return;
            }

            TimeRcvZeroData = 0;

            // Reads are clamped to the space left; for example, IndexRx 1000 with 50 bytes waiting
            // reads at most 24.
            int SpaceLeft = RxPck.Length - IndexRx;
            if (NumberOfBytesToRead > SpaceLeft)
            {
                NumberOfBytesToRead = SpaceLeft;
            }

            NumberOfBytesToRead = SerialPort1.Read(RxPck, IndexRx, NumberOfBytesToRead);

            // Once RxPck is full, bytes still queued in the driver are dropped.
            if (SerialPort1.BytesToRead > 0 && IndexRx + NumberOfBytesToRead >= RxPck.Length)
            {
                SerialPort1.DiscardInBuffer();
            }

            string strTemp = BitConverter.ToString(RxPck, IndexRx, NumberOfBytesToRead);

            Console.WriteLine(strTemp);
            IndexRx += NumberOfBytesToRead;
            RxCount += NumberOfBytesToRead;

            if (EnableRxFlagmentThread == 1)
            {

                // Cancels the previous silence timer and waits for it to end before resetting both
                // events, so only one timer runs and the 40 ms window restarts with each chunk.
                whTimeoutFragmentRx.Set();
                var ret = whTimeoutFragRxEnd.WaitOne();

                whTimeoutFragRxEnd.Reset();
                whTimeoutFragmentRx.Reset();

                Thread ThreadTimeoutFlagmentRx = new Thread(ThreadWaitFlagmentRx);
                if (ThreadTimeoutFlagmentRx == null)
                {
                    Console.WriteLine("Thread WaitFlagmentRx not create");
                    return;
                }

                ThreadTimeoutFlagmentRx.IsBackground = true;
                Console.WriteLine("Thread Rcv Flagment Created");
                //Make thread start
                ThreadTimeoutFlagmentRx.Start();
                Console.WriteLine("Thread Rcv Flagment Make Start");
            }

            whLckTransferRx.Set();
        }

        // C# receive error report from serial port
        void Serial_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Serial errors are only logged; any exchange in progress runs on to its normal
            // timeout.
            Console.WriteLine("Serial Rcv Event error");
        }
    }
}
