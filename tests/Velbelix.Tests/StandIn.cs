/*
 * Starts a WassrServer.Server from data.json beside the test assembly on a free loopback port.
 * WASSR_API_URL is then set to that port so WassrCore sessions use it, and Dispose stops the
 * server. It also offers reflection helpers for private fields and methods. Test parallelisation
 * is switched off because every test sets the same process-wide variable.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Wassr;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velbelix.Tests
{
    /// <summary>
    /// Starts the service stand-in with its seed data on a free port of this machine and points
    /// WassrCore at it through WASSR_API_URL.
    /// </summary>
    public class StandIn : IDisposable
    {
        private WassrServer.Server server_;

        public StandIn()
        {
            // Port 0 lets the system choose a free port; the probe is stopped to release it before
            // the server binds.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server_ = new WassrServer.Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            server_.Start();
            Environment.SetEnvironmentVariable("WASSR_API_URL", "http://127.0.0.1:" + port + "/");
        }

        public static WassrCore core(string user)
        {
            // Every seeded account's password is its user name plus "pass".
            return new WassrCore(user, user + "pass");
        }

        public void Dispose()
        {
            server_.Stop();
        }

        public static T get<T>(object obj, string name)
        {
            // Only fields declared on the object's own runtime type are found; a missing name
            // makes GetField return null and GetValue throw.
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        public static object call(object obj, string name, params object[] args)
        {
            // The method is found by name alone, so an overloaded name throws
            // AmbiguousMatchException; args must match the handler's parameters.
            return obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }
    }
}
