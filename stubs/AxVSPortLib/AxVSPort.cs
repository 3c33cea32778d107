// Stand-in for the ActiveX virtual serial port control that AxVSPortLib wraps (a Windows device
// driver, not to be had here). Only the members that the RCF library calls are here. Its far end
// is a TCP port on 127.0.0.1, given by the environment variable VSPORT_TCP_PORT (7300 when unset):
// a program that connects opens the virtual port, its bytes arrive through OnRxChar and ReadStr,
// WriteStr sends to it, and its disconnect closes the port. RTS has no line over TCP, so OnRTS is
// never raised.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AxVSPortLib
{
    public delegate void _IVSPortAxEvents_OnOpenCloseEventHandler(object sender, _IVSPortAxEvents_OnOpenCloseEvent e);
    public delegate void _IVSPortAxEvents_OnRTSEventHandler(object sender, _IVSPortAxEvents_OnRTSEvent e);
    public delegate void _IVSPortAxEvents_OnRxCharEventHandler(object sender, _IVSPortAxEvents_OnRxCharEvent e);

    public class _IVSPortAxEvents_OnOpenCloseEvent
    {
        public bool opened;
        public _IVSPortAxEvents_OnOpenCloseEvent(bool opened) { this.opened = opened; }
    }

    public class _IVSPortAxEvents_OnRTSEvent
    {
        public bool rts;
        public _IVSPortAxEvents_OnRTSEvent(bool rts) { this.rts = rts; }
    }

    public class _IVSPortAxEvents_OnRxCharEvent
    {
        public int count;
        public _IVSPortAxEvents_OnRxCharEvent(int count) { this.count = count; }
    }

    public class AxVSPort : Control
    {
        // The ports created in this process, by name, so that a port can be attached to again.
        private static Dictionary<string, TcpListener> _ports = new Dictionary<string, TcpListener>();

        private string _name;
        private TcpListener _listener;
        private TcpClient _client;
        private StringBuilder _received = new StringBuilder();

        public event _IVSPortAxEvents_OnOpenCloseEventHandler OnOpenClose;
        public event _IVSPortAxEvents_OnRTSEventHandler OnRTS;
        public event _IVSPortAxEvents_OnRxCharEventHandler OnRxChar;

        public bool IsCreated
        {
            get { return _listener != null; }
        }

        /// <summary>
        /// Fails when a port of that name exists or the TCP port can't be had.
        /// </summary>
        public bool CreatePort(string name)
        {
            lock (_ports)
            {
                if (_ports.ContainsKey(name))
                    return false;
                int tcpPort;
                if (!int.TryParse(Environment.GetEnvironmentVariable("VSPORT_TCP_PORT"), out tcpPort))
                    tcpPort = 7300;
                TcpListener listener = new TcpListener(IPAddress.Loopback, tcpPort);
                try
                {
                    listener.Start();
                }
                catch (SocketException)
                {
                    return false;
                }
                _ports[name] = listener;
                Serve(name, listener);
                return true;
            }
        }

        /// <summary>
        /// Takes over a port of that name created earlier in this process.
        /// </summary>
        public bool Attach(string name)
        {
            lock (_ports)
            {
                if (!_ports.ContainsKey(name))
                    return false;
                Serve(name, _ports[name]);
                return true;
            }
        }

        public void Close()
        {
            lock (_ports)
            {
                if (_listener == null)
                    return;
                _ports.Remove(_name);
                _listener.Stop();
                _listener = null;
                if (_client != null)
                    _client.Close();
            }
        }

        public string ReadStr()
        {
            lock (_received)
            {
                string text = _received.ToString();
                _received.Clear();
                return text;
            }
        }

        public void WriteStr(string text)
        {
            TcpClient client = _client;
            if (client == null)
                return;
            try
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text);
                client.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception) { }
        }

        private void Serve(string name, TcpListener listener)
        {
            _name = name;
            _listener = listener;
            Thread thread = new Thread(() => AcceptLoop(listener));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// One program at a time has the port open, as with a serial port.
        /// </summary>
        private void AcceptLoop(TcpListener listener)
        {
            while (_listener == listener)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                _client = client;
                if (OnOpenClose != null)
                    OnOpenClose(this, new _IVSPortAxEvents_OnOpenCloseEvent(true));
                byte[] buffer = new byte[1024];
                int count;
                try
                {
                    while ((count = client.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                    {
                        lock (_received)
                            _received.Append(Encoding.ASCII.GetString(buffer, 0, count));
                        if (OnRxChar != null)
                            OnRxChar(this, new _IVSPortAxEvents_OnRxCharEvent(count));
                    }
                }
                catch (Exception) { }
                client.Close();
                _client = null;
                if (OnOpenClose != null)
                    OnOpenClose(this, new _IVSPortAxEvents_OnOpenCloseEvent(false));
            }
        }
    }
}
