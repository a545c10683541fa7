using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using Ralnetro.Tests.Server;

namespace Ralnetro.Tests.Gui
{
    /// <summary>What the GUI tests do to the console's screens: wait while pumping messages, call and read their members.</summary>
    internal static class GuiDriver
    {
        /// <summary>A proxy to the test's server with the console's tools, logged in as admin with the password.</summary>
        public static Proxy ConnectAdmin(ServerFixture server, IApplicationTools tools, string password = "admin")
        {
            var proxy = server.CreateProxy(tools);
            proxy.Connect(new IdentificationInfo { Login = new Login("admin"), Password = new Password(password) }, CultureInfo.GetCultureInfo("en-US"));
            return proxy;
        }

        /// <summary>Waits for a condition, pumping the form's messages (timers, BeginInvoke).</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>Calls a screen's own handler (private methods the buttons, tree and grid call).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Field<T>(object target, string field) =>
            (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }
}
