using System;
using System.IO;
using RalsaRex;

namespace RCF.Example
{
    /// <summary>
    /// Serves the Elecraft K3 emulation on a virtual serial port for a Dummy Load radio, so that a
    /// program that speaks K3 CAT commands can tune it. Stops on Enter.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string portName = args.Length > 0 ? args[0] : "COM9";
            Radio radio = new Radio(Path.Combine("Settings", "radio.xml"));
            VirtualComPort port = new VirtualComPort(portName);
            VirtualElecraftK3 k3 = new VirtualElecraftK3(port, radio);
            k3.Info += (s, e) => Console.WriteLine("Info: " + s);
            k3.Error += (s, e) => Console.WriteLine("Error: " + s);
            radio.Frequency += (s, e) => Console.WriteLine("Radio frequency: " + e.Data);

            k3.Connect();
            Console.WriteLine("K3 emulation on " + portName + " for a Dummy Load at " + radio.GetFrequency() + " Hz. Press Enter to stop.");
            Console.ReadLine();
            k3.Disconnect();
        }
    }
}
