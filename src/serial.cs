using System.IO.Ports;

namespace EvriTec
{
    /// <summary>
    /// The unit's serial port. leoComms uses SerialPort's own members for reading; writeLine keeps
    /// what the unit sent before each line in inData, so the answer that follows starts clean.
    /// </summary>
    public class serial : SerialPort
    {
        public string inData = "";

        public serial(string portName) : base(portName)
        {
        }

        public void connect()
        {
            Open();
        }

        public void disconnect()
        {
            if (IsOpen)
                Close();
        }

        /// <summary>
        /// What the unit has sent so far, "" when nothing waits. Mono's own ReadExisting blocks
        /// for ReadTimeout on an empty buffer.
        /// </summary>
        public new string ReadExisting()
        {
            if (BytesToRead == 0)
                return "";
            return base.ReadExisting();
        }

        public void writeLine(string text)
        {
            writeLine(text, true);
        }

        public void writeLine(string text, bool collect)
        {
            if (collect)
                inData = ReadExisting();
            WriteLine(text);
        }
    }
}
