/*
 * Collects facts about the host machine: OS name and service pack, application version, installed
 * .NET Framework versions, 64-bit status, network adapter MAC addresses and thread-pool limits.
 * The .NET report is built from two registry readers. One is a lazy walk of the setup NDP key that
 * yields one line per older framework. The other reads the v4 Full Release value, which
 * CheckFor45DotVersion maps to a label. Every call reads fresh data; nothing is cached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using BranoMex.Common.Extensions;

namespace BranoMex.Common.Helper
{
    public static class EnvironmentInfo
    {
        /// <summary>
        ///     The get os full name.
        /// </summary>
        /// <returns>
        /// The <see cref="string" />.
        /// </returns>
        public static string GetOsFullName()
        {
            // Uses the Visual Basic ComputerInfo class, so this needs the Microsoft.VisualBasic
            // assembly.
            var info = new Microsoft.VisualBasic.Devices.ComputerInfo();
            return info.OSFullName;
        }

        /// <summary>
        ///     The get os service pack.
        /// </summary>
        /// <returns>
        /// The <see cref="string" />.
        /// </returns>
        public static string GetOsServicePack()
        {
            return Environment.OSVersion.ServicePack;
        }

        /// <summary>
        /// This method is responsible to get the application version
        /// </summary>
        /// <returns></returns>
        public static string GetServerVersion()
        {
            return ApplicationInfo.Version.ToString();
        }
        
        /// <summary>
        ///     This method is responsible to get the .net version of the machine.
        /// </summary>
        /// <returns></returns>
        public static string GetNetVersion()
        {
            var sb = new StringBuilder();

            // Each version line is followed by ", " and the 4.5-or-later label always ends the
            // string, e.g. "v3.5  3.5.30729  SP1, 4.5.2 or later".
            foreach (var v in GetVersionsNet4LowerFromRegistry())
            {
                sb.AppendFormat("{0}, ", v);
            }

            sb.Append(Get45Or451FromRegistry());

            return sb.ToString();
        }

        public static bool Is64OsVersion()
        {
            return Environment.Is64BitOperatingSystem;
        }

        private static IEnumerable<string> GetVersionsNet4LowerFromRegistry()
        {
            // An empty machine name opens the local registry. The key stays open for the whole
            // lazy enumeration and is disposed only when iteration finishes or the enumerator is
            // disposed.
            using (var ndpKey = Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, "").OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                if (ndpKey == null) yield break;
                foreach (var versionKeyName in ndpKey.GetSubKeyNames())
                {
                    // Only subkeys whose names start with "v" are reported; other entries under
                    // NDP are skipped.
                    if (!versionKeyName.StartsWith("v"))
                    {
                        continue;
                    }
                    var versionKey = ndpKey.OpenSubKey(versionKeyName);
                    if (versionKey == null)
                    {
                        continue;
                    }
                    var name = (string)versionKey.GetValue("Version", "");
                    var sp = versionKey.GetValue("SP", "").ToString();
                    var install = versionKey.GetValue("Install", "").ToString();

                    // With no Install value, the key is reported by name and version. With Install
                    // "1", it is reported only when an SP value exists, e.g. "v3.5  3.5.30729
                    // SP1".
                    if (install == "")
                    {
                        yield return versionKeyName + "  " + name;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(sp) && install == "1")
                        {
                            yield return versionKeyName + "  " + name + "  SP" + sp;
                        }
                    }

                    // A key with its own Version is complete; a key without one is described by
                    // its subkeys instead.
                    if (name != "") continue;
                    foreach (var subKeyName in versionKey.GetSubKeyNames())
                    {
                        var subKey = versionKey.OpenSubKey(subKeyName);
                        // If a subkey cannot be opened, name, sp and install keep their values
                        // from the previous pass. sp also keeps the parent's value when the subkey
                        // has no Version.
                        if (subKey != null)
                        {
                            name = (string)subKey.GetValue("Version", "");
                            if (name != "")
                            {
                                sp = subKey.GetValue("SP", "").ToString();
                            }
                            install = subKey.GetValue("Install", "").ToString();
                        }
                        // Without Install, the parent key name is used. With Install "1", the
                        // subkey name is used, with the SP suffix when one is known.
                        if (install == "")
                        {
                            yield return versionKeyName + "  " + name;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(sp) && install == "1")
                            {
                                yield return subKeyName + "  " + name + "  SP" + sp;
                            }
                            else if (install == "1")
                            {
                                yield return subKeyName + "  " + name;
                            }
                        }
                    }
                }
            }
        }

        private static string Get45Or451FromRegistry()
        {
            var result = string.Empty;

            using (var ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
                Microsoft.Win32.RegistryView.Registry32)
                .OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                // Reads the 32-bit registry view; a missing key yields an empty label.
                if (ndpKey == null) return result;

                // Convert.ToInt32 turns a missing Release value (null) into 0, which maps to the
                // "No 4.5 or later" label.
                var releaseKey = Convert.ToInt32(ndpKey.GetValue("Release"));
                result = CheckFor45DotVersion(releaseKey);
            }

            return result;
        }

        private static string CheckFor45DotVersion(int releaseKey)
        {
            // Thresholds are tested from highest to lowest and the first match wins, e.g. 379893
            // returns "4.5.2 or later" and 378388 falls through to the last line.
            if (releaseKey > 394271)
            {
                return "4.6.1 or later";
            }
            if (releaseKey >= 394271)
            {
                return "4.6.1 or later";
            }
            if (releaseKey >= 394254)
            {
                return "4.6.1 (Win10) or later";
            }
            if (releaseKey >= 393297)
            {
                return "4.6 (Win10) or later";
            }
            if (releaseKey >= 393295)
            {
                return "4.6 or later";
            }
            if (releaseKey >= 379893)
            {
                return "4.5.2 or later";
            }
            if (releaseKey >= 378675)
            {
                return "4.5.1 or later";
            }
            if (releaseKey >= 378389)
            {
                return "4.5 or later";
            }
            return "No 4.5 or later version detected";
        }

        public static string GetFirstMACAddress()
        {
            var nics = NetworkInterface.GetAllNetworkInterfaces();

            // Adapters are taken in the order the OS reports them. PhysicalAddress.ToString gives
            // hex digits without separators, and adapters with an empty address are skipped.
            foreach (var mac in nics.Select(adapter => adapter.GetPhysicalAddress().ToString()).Where(mac => !mac.IsNullOrWhiteSpace()))
                return mac;
            return string.Empty;
        }

        public static bool CheckForMACAddress(string macAddress)
        {
            var nics = NetworkInterface.GetAllNetworkInterfaces();

            // The comparison ignores case but not format, so the argument must be bare hex digits
            // without dashes or colons.
            return nics.Any(adapter => adapter.GetPhysicalAddress().ToString().EqualsOrdinalIgnoreCase(macAddress));
        }

        public static object[] GetMaxThreads()
        {
            int pt, @it;
            ThreadPool.GetMaxThreads(out pt, out it);
            // Boxed as { worker threads, I/O completion threads }, in the order GetMaxThreads
            // returns them.
            return new[] { (object)pt, (object)it };
        }
    }
}
