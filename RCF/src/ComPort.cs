using System.IO.Ports;

namespace RalsaRex
{
    /// <summary>
    /// A serial port opened by name and baud rate.
    /// </summary>
    public class ComPort : SerialPort
    {
        public ComPort(string portName, int baudRate)
            : base(portName, baudRate)
        {
        }
    }
}
