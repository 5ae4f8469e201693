// Stand-in for System.IO.Ports.SerialPort, compiled into the program only where Mono's class is used
// (see src/Test_905.csproj). Mono's SerialPort throws NotImplementedException on ReceivedBytesThreshold
// and never raises DataReceived, so the program could neither connect nor receive. This one opens the
// port's device file (for example the pseudo-terminal of stubs/rangefinder.py), reads it on a
// background thread and raises DataReceived from that thread, as Windows does. Line settings are kept
// but not applied to the device. Only the members that Test.cs and Test.Designer.cs use are here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs { }

    public class SerialPort : Component
    {
        //串口设备文件和接收缓存
        volatile FileStream stream;
        Thread reader;
        readonly List<byte> inBuffer = new List<byte>();

        public SerialPort() { }

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public StopBits StopBits { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public int ReadTimeout { get; set; }
        public bool RtsEnable { get; set; }
        public int ReceivedBytesThreshold { get; set; } = 1;

        public event SerialDataReceivedEventHandler DataReceived;

        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();
            foreach (string pattern in new string[] { "ttyS*", "ttyUSB*", "ttyACM*" })
                names.AddRange(Directory.GetFiles("/dev", pattern));
            return names.ToArray();
        }

        public void Open()
        {
            if (stream != null)
                throw new InvalidOperationException("The port is already open.");
            stream = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start(stream);
        }

        public int BytesToRead
        {
            get { lock (inBuffer) return inBuffer.Count; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (inBuffer)
            {
                int num = Math.Min(count, inBuffer.Count);
                inBuffer.CopyTo(0, buffer, offset, num);
                inBuffer.RemoveRange(0, num);
                return num;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            FileStream own = stream;
            if (own == null)
                throw new InvalidOperationException("The port is closed.");
            lock (own)
            {
                own.Write(buffer, offset, count);
                own.Flush();
            }
        }

        public void DiscardInBuffer()
        {
            lock (inBuffer) inBuffer.Clear();
        }

        public void Close()
        {
            FileStream old = stream;
            stream = null;
            if (old == null)
                return;
            //等读线程离开设备文件后再关闭它；从DataReceived里关闭时读线程随后自行退出
            if (Thread.CurrentThread != reader)
                reader.Join();
            old.Close();
            DiscardInBuffer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc")]
        static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);

        //接收线程：等待设备有数据，读入缓存，够ReceivedBytesThreshold个字节时触发DataReceived
        void ReadLoop(object state)
        {
            FileStream own = (FileStream)state;
            PollFd pfd = new PollFd();
            pfd.fd = own.SafeFileHandle.DangerousGetHandle().ToInt32();
            pfd.events = 1; // POLLIN
            byte[] chunk = new byte[256];
            try
            {
                // A read would block past Close, so the thread waits at most 50 ms at a time and
                // checks whether the port is still open.
                while (stream == own)
                {
                    pfd.revents = 0;
                    if (poll(ref pfd, (UIntPtr)1, 50) <= 0)
                        continue;
                    int num;
                    lock (own) num = own.Read(chunk, 0, chunk.Length);
                    if (num <= 0)
                        break;
                    int waiting;
                    lock (inBuffer)
                    {
                        inBuffer.AddRange(new ArraySegment<byte>(chunk, 0, num));
                        waiting = inBuffer.Count;
                    }
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null && waiting >= ReceivedBytesThreshold)
                        handler(this, new SerialDataReceivedEventArgs());
                }
            }
            catch (IOException) { }
        }
    }
}
