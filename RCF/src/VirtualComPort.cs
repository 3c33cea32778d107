using System.Windows.Forms;
using AxVSPortLib;

namespace RalsaRex
{
    /// <summary>
    /// A virtual serial port that other programs on this machine open as PortName. It hosts the
    /// virtual port control, whose calls are made on this control's thread (through Invoke).
    /// </summary>
    public class VirtualComPort : Control
    {
        public AxVSPort ComPort = new AxVSPort();
        public string PortName;

        public VirtualComPort(string portName)
        {
            PortName = portName;
            Controls.Add(ComPort);
            CreateControl();
        }

        /// <summary>
        /// True once the port exists, whether or not a program has it open.
        /// </summary>
        public bool IsOpen
        {
            get { return ComPort.IsCreated; }
        }

        public bool CreatePort()
        {
            return ComPort.CreatePort(PortName);
        }

        /// <summary>
        /// Attaches to a port of this name that exists already.
        /// </summary>
        public bool ReAttach()
        {
            return ComPort.Attach(PortName);
        }

        public void Close()
        {
            ComPort.Close();
        }
    }
}
