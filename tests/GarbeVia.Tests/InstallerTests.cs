using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace GarbeVia.Tests
{
    // Runs the installer as a user does, under mono, with its registry and working folder in a temp folder.
    public class InstallerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N"));

        public InstallerTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string ArgsFile
        {
            get { return Path.Combine(folder, "args.txt"); }
        }

        /// <summary>
        /// The package name is given to a shell script that appends its arguments to args.txt in
        /// the working folder. It has to be executable to run.
        /// </summary>
        private void AddStandIn()
        {
            var path = Path.Combine(folder, "SSCERuntime-ENU.msi");
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" >> args.txt\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        }

        private string Run()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CompactPackInstaller.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            // Mono keeps the registry as folders at this path, so each test sees only the keys it
            // creates.
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "registry");
            using (var process = Process.Start(info))
            {
                // With input closed, any read from the console ends at once instead of waiting.
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                // The run ends with code 0 even when the package is missing.
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Fact]
        public void Installer_RunsPackagePassivelyOnceWhenKeyIsMissing()
        {
            AddStandIn();

            var output = Run();

            Assert.Equal("", output);
            Assert.Equal(new[] { "-passive" }, File.ReadAllLines(ArgsFile));
        }

        [Fact]
        public void Installer_RunsNothingWhenKeyIsPresent()
        {
            AddStandIn();
            // Mono's file registry stores each key as a lower-case folder, so creating the folder
            // is enough to make the key exist.
            Directory.CreateDirectory(Path.Combine(folder, "registry", "LocalMachine", "software", "microsoft", "microsoft sql server compact edition", "v3.5", "enu"));

            Assert.Equal("", Run());
            Assert.False(File.Exists(ArgsFile));
        }

        [Fact]
        public void Installer_PrintsErrorAndEndsWhenPackageIsMissing()
        {
            var output = Run();

            // The error goes to standard output.
            Assert.Contains("Cannot find the specified file", output);
        }
    }
}
