/*
 * Logs in to a server through CscConnection and checks the result codes for three cases. These are
 * a wrong password on the loopback host, an address where nothing answers, and a good login on a
 * server with no licence. Login sets host, user admin and password, connects, waits up to 30
 * seconds for the Authorized state and returns the session that the wait yields. The licence case
 * runs Login through LoginProbe in a separate application domain and gets only numbers back.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Xunit;

namespace Garvanex.Shell.Tests.Data
{
    public class ConnectionTests
    {
        internal static ServerSession Login(CscConnection connection, string host, string password)
        {
            connection.Host = host;
            connection.User = "admin";
            connection.Password = password;
            connection.Connect();
            // The wait starts after Connect. The tests below read a failed Result from the session
            // it returns, so it completes for refused logins too.
            var wait = connection.WaitConnectionAsync(ConnectionState.Authorized);
            // Asserting on the timed wait first stops the test after 30 seconds, instead of
            // blocking on Result.
            Assert.True(wait.Wait(TimeSpan.FromSeconds(30)), "the connection attempt did not end");
            return wait.Result;
        }

        [Fact]
        public void WrongPasswordOnLoopbackIsRefused()
        {
            using (var connection = new CscConnection())
            {
                var session = Login(connection, "localhost", "not-the-password");

                // The server answered but refused, so the server is connected and the session is
                // not. No admin session was opened.
                Assert.True(session.IsServerConnected);
                Assert.False(session.IsConnected);
                Assert.Equal(ServerErrorCode.AccessDenied, session.Result);
                Assert.False(connection.DataManager.HasAdminSession);
            }
        }

        [Fact]
        public void NonLoopbackHostIsUnreachable()
        {
            using (var connection = new CscConnection())
            {
                var session = Login(connection, "192.0.2.10", "");

                // Unlike the wrong password, here the server is never reached. The state ends at
                // Disconnected and the code is ServerNotAvailable rather than AccessDenied.
                Assert.Equal(ConnectionState.Disconnected, session.ConnectionState);
                Assert.False(session.IsServerConnected);
                Assert.Equal(ServerErrorCode.ServerNotAvailable, session.Result);
            }
        }

        [Fact]
        public void GoodLoginWithoutLicenceGivesInvalidLicence()
        {
            // Other tests install the test licence in this process's server, so the login runs in a
            // fresh application domain whose server starts without one.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(ConnectionTests).Assembly.Location) };
            // The new domain uses this assembly's folder as its base, so it can load LoginProbe
            // and what it depends on.
            var domain = AppDomain.CreateDomain("no-licence", null, setup);
            try
            {
                // LoginProbe derives from MarshalByRefObject, so this returns a proxy and its
                // calls run inside the new domain.
                var probe = (LoginProbe)domain.CreateInstanceAndUnwrap(typeof(LoginProbe).Assembly.FullName, typeof(LoginProbe).FullName);
                // An empty password is the one the licensed tests log in with successfully, so the
                // failure here comes from the missing licence.
                var result = probe.LoginAndDisconnect("127.0.0.1", "");

                Assert.Equal((uint)ServerErrorCode.InvalidLicense, result[0]);
                // 0 means no login despite the good credentials.
                Assert.Equal(0u, result[1]);
                // The code outlives the disconnect, for the console to explain it.
                Assert.Equal((uint)ServerErrorCode.InvalidLicense, result[2]);
            }
            finally
            {
                // Unloading happens in finally, so the domain goes away even when an assertion
                // fails.
                AppDomain.Unload(domain);
            }
        }
    }

    /// <summary>
    /// Logs in inside its own application domain.
    /// </summary>
    public class LoginProbe : MarshalByRefObject
    {
        /// <summary>
        /// The login's result, whether it logged in (1) or not (0), and the result after disconnecting.
        /// </summary>
        public uint[] LoginAndDisconnect(string host, string password)
        {
            using (var connection = new CscConnection())
            {
                var session = ConnectionTests.Login(connection, host, password);
                // Both checks are read before Disconnect, while the login's outcome still stands.
                // The value is 1 only when the session is connected and an admin session exists.
                var loggedIn = session.IsConnected && connection.DataManager.HasAdminSession ? 1u : 0u;
                connection.Disconnect();
                // The outcome of this wait is not checked. connection.Result is read afterwards
                // whatever state was reached.
                connection.WaitConnectionStateAsync(ConnectionState.Disconnected).Wait(TimeSpan.FromSeconds(30));
                // Only a uint array crosses back to the calling domain, so the test casts its
                // expected codes to uint to compare.
                return new[] { (uint)session.Result, loggedIn, (uint)connection.Result };
            }
        }
    }
}
