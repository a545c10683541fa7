using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using BranoMex.Common;
using Microsoft.CSharp;
using Xunit;

namespace Ralnetro.Tests.Contracts
{
    public class DefaultLocalizationFileBuilderTests
    {
        /// <summary>
        /// Build only runs with -generateLngFiles on the process's command line, so a small program of a
        /// "Ralnetro Ltd" assembly is compiled beside the test assemblies and started with that switch.
        /// </summary>
        [Fact]
        public void GenerateLngFilesWritesTheLocalStringsOfRalnetroAssembliesIntoEnUs()
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var id = Guid.NewGuid().ToString("N");
            // A unique name per run; built beside the test assemblies so the referenced BranoMex
            // assemblies are found in its base directory.
            var exe = Path.Combine(baseDirectory, "LngProbe" + id + ".exe");
            var lngFile = Path.Combine(Paths.LocalizationFolder, "en-us.lng");
            // An existing en-us.lng is kept as bytes and restored in finally, since the probe
            // rewrites it.
            var previous = File.Exists(lngFile) ? File.ReadAllBytes(lngFile) : null;
            // The key carries the run's id so the assertion cannot pass on an entry left from an
            // earlier run.
            var source = @"
using System.Reflection;
using BranoMex.Localization;
[assembly: AssemblyCompany(""Ralnetro Ltd"")]
public static class ProbeStrings
{
    public static readonly LocalString Probe = new LocalString { Key = ""Probe" + id + @""", DefaultValue = ""Probe text"", Section = ""ProbeSection"" };
}
public static class Program
{
    public static int Main() { return BranoMex.Contracts.DefaultLocalizationFileBuilder.Build(""LngProbe"") ? 0 : 1; }
}";
            try
            {
                var parameters = new CompilerParameters(new[]
                {
                    "System.dll",
                    Path.Combine(baseDirectory, "BranoMex.Localization.dll"),
                    Path.Combine(baseDirectory, "BranoMex.Contracts.dll")
                }, exe) { GenerateExecutable = true };
                using (var compiler = new CSharpCodeProvider())
                {
                    var compiled = compiler.CompileAssemblyFromSource(parameters, source);
                    Assert.False(compiled.Errors.HasErrors, string.Join(Environment.NewLine, compiled.Output));
                }

                Directory.CreateDirectory(Paths.LocalizationFolder);
                var onMono = Type.GetType("Mono.Runtime") != null;
                // On Mono the executable is run through the mono host, with its path as the first
                // argument.
                var start = new ProcessStartInfo(onMono ? "mono" : exe, (onMono ? "\"" + exe + "\" " : "") + "-generateLngFiles")
                {
                    UseShellExecute = false,
                    WorkingDirectory = baseDirectory
                };
                using (var process = Process.Start(start))
                {
                    // Waits at most 120000 ms, two minutes, so a stuck probe fails the test
                    // instead of hanging it.
                    Assert.True(process.WaitForExit(120000));
                    Assert.Equal(0, process.ExitCode);
                }

                // The .lng file has the INI layout, so IniFile reads it.
                var ini = new IniFile(lngFile);
                Assert.Equal("Probe text", ini.GetString("ProbeSection", "Probe" + id));
                // Referenced "Ralnetro Ltd" assemblies are walked as well.
                Assert.Equal("Not managed", ini.GetString("Reporting", "NotManagedIssue"));
            }
            finally
            {
                File.Delete(exe);
                if (previous != null)
                {
                    File.WriteAllBytes(lngFile, previous);
                }
                else
                {
                    // With no earlier file, the generated one is removed.
                    File.Delete(lngFile);
                }
            }
        }
    }
}
