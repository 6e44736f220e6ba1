/*
 * Runs one demo package through the package business object: deploy, activate, deactivate, clean,
 * verify, repair and rollback, each checked on the files in a temp install folder and on a
 * registry key under the current user. Every operation goes through Run, which supplies the same
 * two properties and a fresh stream over the package bytes, and checks that the returned flag
 * agrees with the status code. A per-test suffix keeps the registry key unique, and Dispose
 * removes both folder and key.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;
using ZenbeFen.SetupTooling.Examples;
using ZenbeFen.SetupTooling.PackageFunctions;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.XML.Properties;
using PropertyType = ZenbeFen.SetupTooling.XML.Properties.PropertyType;

namespace SetupTooling.Tests
{
    public class PackageFunctionsTests : IDisposable
    {
        private readonly string _installFolder = Path.Combine(Path.GetTempPath(), "pkgtest-" + Guid.NewGuid().ToString("N"));
        private readonly string _suffix = Guid.NewGuid().ToString("N");
        /// <summary>
        /// The package is built once per test instance from the demo feature folder;
        /// BuildDemoPackage is also called by the loader and setup container tests.
        /// </summary>
        private readonly byte[] _package = BuildDemoPackage();
        private readonly TestLogger _logger = new TestLogger();

        private string Demo { get { return Path.Combine(_installFolder, "Demo"); } }
        private string RegistryKeyName { get { return @"Software\ZenbeFen\Demo" + _suffix; } }

        public static byte[] BuildDemoPackage()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            return ContainerBuilder.BuildPackage(Path.Combine(bin, "demo", "feature1"), "demo.feature1", "Demo Feature 1", "1.0.0.0", bin);
        }

        public void Dispose()
        {
            if (Directory.Exists(_installFolder))
            {
                Directory.Delete(_installFolder, true);
            }
            // Passing false makes a missing key no error, since several tests never activate or
            // have already removed it.
            Registry.CurrentUser.DeleteSubKeyTree(RegistryKeyName, false);
        }

        /// <summary>
        /// Matches the shape shared by the package operations; the lambdas bind the extra null
        /// arguments, so Run can call any of them.
        /// </summary>
        private delegate bool PackageCall(BusinessObject packageObject, Stream package, string properties, out string status);

        private bool Run(PackageCall call)
        {
            string properties = XMLHelper.Serialize(new ContainerProperties
            {
                Properties = new[]
                {
                    new PropertyType { Name = "InstallFolder", Value = _installFolder },
                    new PropertyType { Name = "RegistrySuffix", Value = _suffix },
                }
            }, typeof(ContainerProperties));
            // A new business object per call, disposed afterwards, so only what is on disk and in
            // the registry carries from one operation to the next.
            using (var packageObject = new BusinessObject(_logger))
            {
                string status;
                bool result = call(packageObject, new MemoryStream(_package), properties, out status);
                // The result must be true exactly when the status code is 0.
                Assert.Equal(result, SetupStatusSerializer.Deserialize(status).StatusCode == 0);
                return result;
            }
        }

        private string RegistryValue()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyName))
            {
                return key == null ? null : (string)key.GetValue("InstallFolder");
            }
        }

        [Fact]
        public void DeployActivateDeactivateAndCleanChangeDiskAndRegistry()
        {
            Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.Deploy(p, x, out s)));
            Assert.Equal("Hello from the demo feature.\n", File.ReadAllText(Path.Combine(Demo, "hello.txt")));
            // settings.txt holds the InstallFolder property that Run supplied, so the package's
            // placeholders were replaced during deploy.
            Assert.Equal("InstallFolder=" + _installFolder + "\n", File.ReadAllText(Path.Combine(Demo, "settings.txt")));

            Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.Activate(p, x, null, out s)));
            // Activation stores the install folder joined with /Demo, with a forward slash, as the
            // key's InstallFolder value; deactivation removes the whole key.
            Assert.Equal(_installFolder + "/Demo", RegistryValue());

            Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.Deactivate(p, x, null, out s)));
            Assert.Null(Registry.CurrentUser.OpenSubKey(RegistryKeyName));

            // Clean removes only the Demo folder the package deployed, not the install folder it
            // was given.
            Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.Clean(p, x, out s)));
            Assert.False(Directory.Exists(Demo));
            Assert.True(Directory.Exists(_installFolder));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void VerifyFindsADeletedFileAndRepairPutsItBack(bool activated)
        {
            Run((BusinessObject o, Stream p, string x, out string s) => o.Deploy(p, x, out s));
            Run((BusinessObject o, Stream p, string x, out string s) => o.Activate(p, x, null, out s));
            Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.Verify(p, x, out s)));

            File.Delete(Path.Combine(Demo, "hello.txt"));
            // Both a deployed file and the registry key are removed, so Verify must fail; then
            // repairing an activated package must restore the key as well, while repairing a
            // deployed one restores only the file.
            Registry.CurrentUser.DeleteSubKeyTree(RegistryKeyName);
            Assert.False(Run((BusinessObject o, Stream p, string x, out string s) => o.Verify(p, x, out s)));

            if (activated)
            {
                Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.RepairActivatedPackage(p, x, null, out s)));
            }
            else
            {
                Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.RepairDeployedPackage(p, x, null, out s)));
            }
            Assert.True(File.Exists(Path.Combine(Demo, "hello.txt")));
            Assert.Equal(activated ? _installFolder + "/Demo" : null, RegistryValue());
            Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.Verify(p, x, out s)));
        }

        [Fact]
        public void AFailedDeployIsUndoneAndRollbackTakesThePackageOut()
        {
            // A directory where settings.txt should be written makes Deploy fail, and hello.txt
            // must not remain, so the partial deploy is undone.
            Directory.CreateDirectory(Path.Combine(Demo, "settings.txt"));
            Assert.False(Run((BusinessObject o, Stream p, string x, out string s) => o.Deploy(p, x, out s)));
            Assert.False(File.Exists(Path.Combine(Demo, "hello.txt")));

            // The blocking directory is removed before a normal deploy and activation, which
            // Rollback must then take out of both disk and registry.
            Directory.Delete(Demo, true);
            Run((BusinessObject o, Stream p, string x, out string s) => o.Deploy(p, x, out s));
            Run((BusinessObject o, Stream p, string x, out string s) => o.Activate(p, x, null, out s));
            Assert.True(Run((BusinessObject o, Stream p, string x, out string s) => o.Rollback(p, x, null, out s)));
            Assert.False(Directory.Exists(Demo));
            Assert.Null(RegistryValue());
        }
    }
}
