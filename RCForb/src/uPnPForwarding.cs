/*
 * Keeps a process-wide list of UPnP/NAT routers found through Mono.Nat discovery, and forwards,
 * checks and removes port mappings on them. StartRouterDiscovery attaches the DeviceFound handler
 * and starts the search; each reported router is added once to the shared list under a lock.
 * StopRouterDiscovery detaches the handler and stops the search. The port methods work on one
 * device or walk the list, catch the library's exceptions and report the outcome as a bool.
 * Forwarding and removal across all routers stop at the first router that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using Mono.Nat;

namespace RCForb
{
    public class uPnPForwarding
    {
        /// <summary>
        /// Subscribers receive the message string as the sender argument, with empty event args.
        /// </summary>
        public static event EventHandler Info;
        private static void OnInfo(string data)
        {
            if (Info != null)
                Info(data, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by every caller and filled from discovery threads; changes go through AddDevice
        /// and RemoveDevice, which lock it.
        /// </summary>
        static List<Mono.Nat.INatDevice> devices = new List<Mono.Nat.INatDevice>();
        /// <summary>
        /// Guards against attaching DeviceFound twice when discovery is started again.
        /// </summary>
        static bool _NatUtilityEventsAttached = false;
        public static bool RouterDiscoveryRunning = false;

        public enum PortType
        {
            BOTH,
            TCP,
            UDP
        }

        public static IPAddress GetDefaultGateway()
        {
            // Takes the first interface that is up and has a gateway; the result is null when
            // there is none.
            var card = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.GetIPProperties().GatewayAddresses.Count > 0);
            if (card == null)
                return null;

            var address = card.GetIPProperties().GatewayAddresses.FirstOrDefault();
            if (address == null)
                return null;

            return address.Address;
        }

        public static void StartRouterDiscovery()
        {
            // set up events.
            if (!_NatUtilityEventsAttached)
            {
                // Attached before discovery starts, so no device reported early is missed.
                Mono.Nat.NatUtility.DeviceFound += NatUtility_DeviceFound;
                _NatUtilityEventsAttached = true;
            }

            // search.
            try
            {
                Mono.Nat.NatUtility.StartDiscovery();
                // Set only once discovery has started, so the flag stays false if starting threw.
                RouterDiscoveryRunning = true;
            }
            catch (Exception)
            {
            }
        }

        public static void StopRouterDiscovery()
        {
            // stop events.
            if (_NatUtilityEventsAttached)
            {
                // Detaching first stops new devices from being added while discovery shuts down;
                // devices already found stay in the list.
                _NatUtilityEventsAttached = false;
                Mono.Nat.NatUtility.DeviceFound -= NatUtility_DeviceFound;
            }

            // dispose.
            try
            {
                Mono.Nat.NatUtility.StopDiscovery();
            }
            finally
            {
                // Set in finally, so the flag is cleared even when stopping throws; the exception
                // still propagates.
                RouterDiscoveryRunning = false;
            }
        }

        static void NatUtility_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }

        static void NatUtility_DeviceLost(object sender, Mono.Nat.DeviceEventArgs e)
        {
            // Removes the router from the shared list under the same lock AddDevice uses.
            RemoveDevice(e.Device);
        }

        static void NatUtility_DeviceFound(object sender, Mono.Nat.DeviceEventArgs e)
        {
            AddDevice(e.Device);
        }

        static void AddDevice(Mono.Nat.INatDevice device)
        {
            // The same router can be announced more than once; this keeps one entry per device.
            // Discovery calls this on its own threads, so the list is locked while it changes.
            lock (devices)
            {
                if (!devices.Contains(device))
                {
                    devices.Add(device);
                }
            }
        }

        static void RemoveDevice(Mono.Nat.INatDevice device)
        {
            lock (devices)
            {
                // Removing a device that is not in the list does nothing.
                if (devices.Contains(device))
                {
                    devices.Remove(device);
                }
            }
        }

        public static bool FoundRouter
        {
            // Reads the count without the lock, so the value can change right after while
            // discovery is running.
            get { return devices.Count > 0; }
        }

        public static int RouterCount
        {
            get { return devices.Count; }
        }

        public static List<Mono.Nat.INatDevice> Routers
        {
            // Hands out the live shared list, not a copy, so callers see routers added later and
            // share the list with the discovery threads.
            get { return devices; }
        }

        public static bool IsPortForwardedOnAnyRouter(string appName, PortType type, int localPort, int publicPort)
        {
            // The count is read on each pass, so routers added during the walk are also tried; the
            // first match answers true.
            for (int i = 0; i < devices.Count; ++i)
            {
                if (IsPortForwarded(devices[i], appName, type, localPort, publicPort))
                    return true;
            }
            return false;
        }

        public static bool IsPortForwarded(Mono.Nat.INatDevice device, string appName, PortType type, int localPort, int publicPort)
        {
            Mono.Nat.Mapping[] mappings = null;
            // A router that fails to list its mappings counts as not forwarded.
            try
            {
                mappings = device.GetAllMappings();
            }
            catch (Exception)
            {
                return false;
            }

            if (mappings != null)
            {
                foreach (var mapping in mappings)
                {
                    // A mapping counts when both ports match; appName and the requested protocol
                    // are not compared here.
                    if (mapping.PrivatePort == localPort && mapping.PublicPort == publicPort)
                    {
                        return true;
                    }
                }
            }
            
            return false;
        }

        public static bool RemovePort(Mono.Nat.INatDevice device, string appName, PortType type, int localPort, int publicPort)
        {
            // True once any matching mapping has been deleted. The loop goes on to remove every
            // match, for example both the TCP and UDP entries under BOTH.
            bool found = false;

            // Check mappings
            Mono.Nat.Mapping[] mappings;
            try
            {
                mappings = device.GetAllMappings();
            }
            catch (Exception)
            {
                return false;
            }

            if (mappings != null)
            {
                foreach (var mapping in mappings)
                {
                    // Compares protocol names case-insensitively, so Tcp matches TCP; BOTH matches
                    // either protocol.
                    if (mapping.PrivatePort == localPort && mapping.PublicPort == publicPort
                        && (type == PortType.BOTH || mapping.Protocol.ToString().ToLower() == type.ToString().ToLower()))
                    {
                        // remove it
                        try
                        {
                            // A failed delete is skipped so the remaining matches are still tried.
                            device.DeletePortMap(mapping);
                            found = true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return found;
        }

        public static bool ForwardPort(Mono.Nat.INatDevice device, string appName, PortType portType, int localPort, int publicPort)
        {
            Mono.Nat.Mapping map = null;
            // Each case builds a Mapping from the requested ports and appName and creates it on
            // the router; any failure returns false at once.
            switch (portType)
            {
                case PortType.TCP:
                    map = new Mono.Nat.Mapping(Mono.Nat.Protocol.Tcp, localPort, publicPort, 0, appName);
                    try
                    {
                        device.CreatePortMap(map);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    break;
                case PortType.UDP:
                    map = new Mono.Nat.Mapping(Mono.Nat.Protocol.Udp, localPort, publicPort, 0, appName);
                    try
                    {
                        device.CreatePortMap(map);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    break;
                // Makes TCP first, then UDP. If the UDP step fails, the result is false while the
                // TCP mapping already created stays on the router.
                case PortType.BOTH:
                    map = new Mono.Nat.Mapping(Mono.Nat.Protocol.Tcp, localPort, publicPort, 0, appName);
                    try
                    {
                        device.CreatePortMap(map);
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    // Ok, add UDP.
                    map = new Mono.Nat.Mapping(Mono.Nat.Protocol.Udp, localPort, publicPort, 0, appName);
                    try
                    {
                        device.CreatePortMap(map);
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    break;
            }
            // Reached after every requested mapping was created; an enum value outside the three
            // cases also ends here, with nothing created.
            return true;
        }

        public static bool RemovePortOnAllRouters(string name, PortType portType, int localPort, int publicPort)
        {
            for (int i = 0; i < devices.Count; ++i)
            {
                // Stops at the first router that had the forward and removed it.
                if (RemovePort(devices[i], name, portType, localPort, publicPort))
                    return true;
                // Pauses 100 ms before the next router; with no routers the loop is skipped and
                // the result is false.
                Thread.Sleep(100);
            }
            return false;
        }

        public static bool ForwardPortOnAllRouters(string name, PortType portType, int localPort, int publicPort)
        {
            for (int i = 0; i < devices.Count; ++i)
            {
                // Stops at the first router that accepts the forward, so at most one router gets
                // the mapping. A BOTH that failed half-way on one router moves on to the next.
                if (ForwardPort(devices[i], name, portType, localPort, publicPort))
                    return true;
                // Same 100 ms pause between routers as in RemovePortOnAllRouters.
                Thread.Sleep(100);
            }
            return false;
        }
    }
}
