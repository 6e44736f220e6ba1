/*
 * Drives whole setup containers through the ISetupContainer interface. A demo source container is
 * built and opened against a target container, and features are selected by rewriting the feature
 * list XML. Install, Verify, Repair, cancelling, Close and Cleanup are then checked on the
 * installed files, the registry key and the target's inventory. Open sets the same two properties
 * every time, so each test's files land under its own folder and its key carries its own suffix.
 * Log lines and notifications are gathered during the test and written to the test output in
 * Dispose, before folder and key are removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.Packaging;
using Microsoft.Win32;
using Xunit;
using Xunit.Abstractions;
using ZenbeFen.SetupTooling.Examples;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.SetupContainerFunctions;
using ZenbeFen.SetupTooling.SetupContainerFunctions.XML.Interface;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.XML.Properties;
using ZenbeFen.SetupTooling.XML.Status;
using PropertyType = ZenbeFen.SetupTooling.XML.Properties.PropertyType;

namespace SetupTooling.Tests
{
    public class SetupContainerTests : IDisposable
    {
        private readonly ITestOutputHelper _output;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "setuptest-" + Guid.NewGuid().ToString("N"));
        private readonly string _suffix = Guid.NewGuid().ToString("N");
        private readonly TestLogger _logger = new TestLogger();
        private readonly List<string> _notifications = new List<string>();

        public SetupContainerTests(ITestOutputHelper output)
        {
            _output = output;
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Builds the demo source container; with a library, the feature needs a second package
        /// that deploys the same files.
        /// </summary>
        private string BuildSource(bool withLibrary, string identifier = "demo.setup")
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string packageFolder = Path.Combine(bin, "demo", "feature1");
            var library = new FeaturePackage("demo.library", "Demo Library", "1.0.0.0", ContainerBuilder.BuildPackage(packageFolder, "demo.library", "Demo Library", "1.0.0.0", bin), false);
            FeaturePackage feature = withLibrary
                ? new FeaturePackage("demo.feature1", "Demo Feature 1", "1.0.0.0", ContainerBuilder.BuildPackage(packageFolder, "demo.feature1", "Demo Feature 1", "1.0.0.0", bin, "/ident=demo.library;version=1.0.0.0"), true, library)
                : new FeaturePackage("demo.feature1", "Demo Feature 1", "1.0.0.0", PackageFunctionsTests.BuildDemoPackage());
            string source = Path.Combine(_folder, identifier + ".setup");
            // With a library both packages go into the container, the library first; otherwise
            // only the feature does.
            if (withLibrary)
            {
                ContainerBuilder.BuildSetupContainer(source, Path.Combine(bin, "demo", "setup"), identifier, "Demo setup", "1.0.0.0", bin, library, feature);
            }
            else
            {
                ContainerBuilder.BuildSetupContainer(source, Path.Combine(bin, "demo", "setup"), identifier, "Demo setup", "1.0.0.0", bin, feature);
            }
            return source;
        }

        /// <summary>
        /// The target container sits in a target subfolder, which also receives the
        /// DeployedPackages folder; Hello is the file the demo package deploys under the install
        /// folder.
        /// </summary>
        private string Target { get { return Path.Combine(_folder, "target", "installed.setup"); } }
        private string Hello { get { return Path.Combine(_folder, "install", "Demo", "hello.txt"); } }

        public void Dispose()
        {
            // Log lines and notifications are written out before cleanup, so a failing test shows
            // what the container reported.
            foreach (string line in _logger.Lines) _output.WriteLine(line);
            foreach (string line in _notifications) _output.WriteLine(line);
            Directory.Delete(_folder, true);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ZenbeFen\Demo" + _suffix, false);
        }

        private ISetupContainer Open(string source)
        {
            ISetupContainer setup = new BusinessObject((object)_logger);
            string status;
            // Initialize opens the source against the target path, and the properties then point
            // installation at this test's install folder and registry suffix; each assert uses the
            // status XML as its message.
            Assert.True(setup.Initialize(_logger, Target, source, 1033, out status), status);
            Assert.True(setup.SetSetupProperties(XMLHelper.Serialize(new ContainerProperties
            {
                Properties = new[]
                {
                    new PropertyType { Name = "InstallFolder", Value = Path.Combine(_folder, "install") },
                    new PropertyType { Name = "RegistrySuffix", Value = _suffix },
                }
            }, typeof(ContainerProperties)), out status), status);
            return setup;
        }

        /// <summary>
        /// Each call asks the container again, so the list reflects the last SetFeatureList.
        /// </summary>
        private static FeatureList Features(ISetupContainer setup)
        {
            string xml, status;
            Assert.True(setup.GetFeatureList(out xml, out status), status);
            return (FeatureList)XMLHelper.Deserialize(xml, typeof(FeatureList));
        }

        /// <summary>
        /// Every package item of every feature gets the same new state; NewStateSpecified has to be
        /// set as well, or XmlSerializer leaves NewState out of the XML that is sent back.
        /// </summary>
        private static void Select(ISetupContainer setup, PackageStateType newState)
        {
            FeatureList features = Features(setup);
            foreach (FeatureListFeature feature in features.Feature)
            {
                foreach (PackagePropertiesType item in feature.FeatureItem)
                {
                    item.NewState = newState;
                    item.NewStateSpecified = true;
                }
            }
            string status;
            Assert.True(setup.SetFeatureList(XMLHelper.Serialize(features, typeof(FeatureList)), out status), status);
        }

        private void Install(ISetupContainer setup)
        {
            string status;
            // Notifications arrive as XML strings and are collected for the later asserts.
            Assert.True(setup.Install(_notifications.Add, out status), status);
        }

        private string Settings { get { return Path.Combine(_folder, "install", "Demo", "settings.txt"); } }

        private string RegistryValue()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\ZenbeFen\Demo" + _suffix))
            {
                return key == null ? null : (string)key.GetValue("InstallFolder");
            }
        }

        private static SetupStatus Status(string xml)
        {
            return SetupStatusSerializer.Deserialize(xml);
        }

        /// <summary>
        /// Reads the inventory from the target's content part; the package is opened read-only and
        /// closed before the result is returned.
        /// </summary>
        private ZenbeFen.SetupTooling.SetupContainerFunctions.XML.SetupContainerInventory TargetInventory()
        {
            using (Package target = Package.Open(Target, FileMode.Open, FileAccess.Read))
            {
                return (ZenbeFen.SetupTooling.SetupContainerFunctions.XML.SetupContainerInventory)XMLHelper.Deserialize(ZenbeFen.SetupTooling.ContainerFunctions.GetContentPart(target).GetStream(), typeof(ZenbeFen.SetupTooling.SetupContainerFunctions.XML.SetupContainerInventory));
            }
        }

        [Theory]
        [InlineData(false, 8u)]
        [InlineData(true, 48u)]
        public void InitializeRefusesAMissingSourceOrAnotherContainersTarget(bool targetExists, uint innerCode)
        {
            string status;
            // With targetExists false the source file does not exist; with it true the target
            // already belongs to a container installed from demo.setup and the new source is
            // other.setup. Either way Initialize fails with code 18, and the logged inner code
            // tells the cases apart: 8 or 48.
            if (targetExists)
            {
                // The first install is completed and closed so the target file exists when the
                // second Initialize runs.
                ISetupContainer first = Open(BuildSource(false));
                Select(first, PackageStateType.activated);
                Install(first);
                first.Close();
            }
            string source = targetExists ? BuildSource(false, "other.setup") : Path.Combine(_folder, "missing.setup");

            Assert.False(new BusinessObject((object)_logger).Initialize(_logger, Target, source, 1033, out status));
            Assert.Equal(18u, Status(status).StatusCode);
            Assert.Contains(_logger.Lines, line => line.Contains("Code[" + innerCode + "]"));
        }

        [Fact]
        public void GetSetupPropertiesReturnsTheSetAndTheSystemPathProperties()
        {
            ISetupContainer setup = Open(BuildSource(false));
            string xml, status;
            Assert.True(setup.GetSetupProperties(out xml, out status), status);
            PropertyType[] properties = ((ContainerProperties)XMLHelper.Deserialize(xml, typeof(ContainerProperties))).Properties;
            Assert.Equal(Path.Combine(_folder, "install"), Array.Find(properties, p => p.Name == "InstallFolder").Value);
            // Besides the properties set in Open, the list holds system path properties such as
            // ProgramFiles32.
            Assert.Contains(properties, p => p.Name == "ProgramFiles32");
        }

        [Fact]
        public void FeatureListShowsFeaturesAndSelectionPassesToRequiredPackages()
        {
            ISetupContainer setup = Open(BuildSource(true));
            FeatureListFeature feature = Assert.Single(Features(setup).Feature);
            Assert.Equal("demo.feature1", feature.FeatureId);
            PackagePropertiesType item = Assert.Single(feature.FeatureItem);
            // Before any selection the item is not available and has no new state; the library
            // appears only as the item's required package, not as a feature of its own.
            Assert.Equal(PackageStateType.notavailable, item.State);
            Assert.False(item.NewStateSpecified);
            Assert.True(item.PackedSize > 0);
            Assert.Equal("demo.library", Assert.Single(item.RequiredPackages).PackageId);

            // Selecting the feature also sets the required library to activated, so two packages
            // are counted to add and two to activate.
            Select(setup, PackageStateType.activated);
            FeatureList selected = Features(setup);
            Assert.Equal(PackageStateType.activated, selected.Feature[0].FeatureItem[0].NewState);
            Assert.Equal(PackageStateType.activated, selected.Feature[0].FeatureItem[0].RequiredPackages[0].PackageProperties.NewState);
            Assert.Equal(2, selected.Summary.NumberOfPackagesToAdd);
            Assert.Equal(2, selected.Summary.NumberOfPackagesToActivate);

            // An unknown feature id makes SetFeatureList fail with code 19.
            selected.Feature[0].FeatureId = "unknown.feature";
            string status;
            Assert.False(setup.SetFeatureList(XMLHelper.Serialize(selected, typeof(FeatureList)), out status));
            Assert.Equal(19u, Status(status).StatusCode);
        }

        [Fact]
        public void InstallCopiesDeploysAndActivatesWithTheSetProperties()
        {
            ISetupContainer setup = Open(BuildSource(true));
            Select(setup, PackageStateType.activated);
            Install(setup);
            setup.Close();

            // The settings file and registry value show that the properties from Open reached the
            // packages; notifications name the library and include a Finished element, and the
            // target keeps a copy of the feature package and lists both packages as activated.
            Assert.Equal("InstallFolder=" + Path.Combine(_folder, "install") + "\n", File.ReadAllText(Settings));
            Assert.Equal(Path.Combine(_folder, "install") + "/Demo", RegistryValue());
            Assert.Contains(_notifications, xml => xml.Contains("<Finished"));
            Assert.Contains(_notifications, xml => xml.Contains("Processing package Demo Library"));
            Assert.True(File.Exists(Path.Combine(_folder, "target", "DeployedPackages", "demo.feature1.cntx")));
            var inventory = TargetInventory();
            Assert.Equal(2, inventory.Packages.Length);
            Assert.All(inventory.Packages, package => Assert.Equal(ZenbeFen.SetupTooling.SetupContainerFunctions.XML.PackageStateType.activated, package.State));
        }

        [Fact]
        public void ADeployedSelectionDeploysWithoutActivatingAndIsActivatedLater()
        {
            // A deployed selection writes files but no registry key and records the package as
            // deployed; opening the same source again and selecting activated then writes the key.
            string source = BuildSource(false);
            ISetupContainer setup = Open(source);
            Select(setup, PackageStateType.deployed);
            Install(setup);
            setup.Close();
            Assert.True(File.Exists(Hello));
            Assert.Null(RegistryValue());
            Assert.Equal(ZenbeFen.SetupTooling.SetupContainerFunctions.XML.PackageStateType.deployed, Assert.Single(TargetInventory().Packages).State);

            setup = Open(source);
            Select(setup, PackageStateType.activated);
            Install(setup);
            setup.Close();
            Assert.Equal(Path.Combine(_folder, "install") + "/Demo", RegistryValue());
        }

        [Fact]
        public void ASourceWithoutATargetListsTheSourcePackages()
        {
            // With an empty target the virtual container lists the source's single package with
            // its location set to source.
            using (VirtualSetupContainer container = VirtualSetupContainer.Create(_logger, BuildSource(false), ""))
            {
                Assert.Equal(ZenbeFen.SetupTooling.SetupContainerFunctions.XML.PackageLocationType.source, Assert.Single(container.Inventory.Packages).Location);
            }
        }

        [Fact]
        public void RemovingAFeatureKeepsTheSelectedFeatureItNeeds()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string packageFolder = Path.Combine(bin, "demo", "feature1");
            var library = new FeaturePackage("demo.library", "Demo Library", "1.0.0.0", ContainerBuilder.BuildPackage(packageFolder, "demo.library", "Demo Library", "1.0.0.0", bin));
            var feature = new FeaturePackage("demo.feature1", "Demo Feature 1", "1.0.0.0", ContainerBuilder.BuildPackage(packageFolder, "demo.feature1", "Demo Feature 1", "1.0.0.0", bin, "/ident=demo.library;version=1.0.0.0"), true, library);
            string source = Path.Combine(_folder, "shared.setup");
            // Here the feature goes in before the library, and the library is a feature of its
            // own; after both are installed only the feature is removed, and the library must stay
            // activated as the only package in the inventory.
            ContainerBuilder.BuildSetupContainer(source, Path.Combine(bin, "demo", "setup"), "demo.setup", "Demo setup", "1.0.0.0", bin, feature, library);
            ISetupContainer setup = Open(source);
            Select(setup, PackageStateType.activated);
            Install(setup);
            setup.Close();

            setup = Open(source);
            FeatureList features = Features(setup);
            PackagePropertiesType item = Array.Find(features.Feature, f => f.FeatureId == "demo.feature1").FeatureItem[0];
            item.NewState = PackageStateType.notavailable;
            item.NewStateSpecified = true;
            string status;
            Assert.True(setup.SetFeatureList(XMLHelper.Serialize(features, typeof(FeatureList)), out status), status);
            Install(setup);
            setup.Close();
            var package = Assert.Single(TargetInventory().Packages);
            Assert.Equal("demo.library", package.Identifier);
            Assert.Equal(ZenbeFen.SetupTooling.SetupContainerFunctions.XML.PackageStateType.activated, package.State);
        }

        [Fact]
        public void VerifyReportsPackagesThatNeedEachOther()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string packageFolder = Path.Combine(bin, "demo", "feature1");
            // Each package requires the other, so Verify must fail and report a circular
            // dependency in its notifications.
            var first = new FeaturePackage("demo.first", "Demo First", "1.0.0.0", ContainerBuilder.BuildPackage(packageFolder, "demo.first", "Demo First", "1.0.0.0", bin, "/ident=demo.second;version=1.0.0.0"));
            var second = new FeaturePackage("demo.second", "Demo Second", "1.0.0.0", ContainerBuilder.BuildPackage(packageFolder, "demo.second", "Demo Second", "1.0.0.0", bin, "/ident=demo.first;version=1.0.0.0"));
            string source = Path.Combine(_folder, "cycle.setup");
            ContainerBuilder.BuildSetupContainer(source, Path.Combine(bin, "demo", "setup"), "demo.setup", "Demo setup", "1.0.0.0", bin, first, second);
            ISetupContainer setup = Open(source);
            string status;
            Assert.False(setup.Verify(_notifications.Add, out status));
            Assert.Contains(_notifications, xml => xml.Contains("Circular dependency"));
        }

        [Fact]
        public void AFailingPackageRollsTheInstallBack()
        {
            // A directory at the settings file path makes the package deploy fail; Install must
            // return code 11, hello.txt must be gone, and after Close no target container may
            // remain.
            Directory.CreateDirectory(Settings);
            ISetupContainer setup = Open(BuildSource(false));
            Select(setup, PackageStateType.activated);
            string status;

            Assert.False(setup.Install(_notifications.Add, out status));
            Assert.Equal(11u, Status(status).StatusCode);
            Assert.False(File.Exists(Hello));
            setup.Close();
            Assert.False(File.Exists(Target));
        }

        [Fact]
        public void VerifyPassesAnInstalledTargetAndFindsADeletedFile()
        {
            ISetupContainer setup = Open(BuildSource(true));
            Select(setup, PackageStateType.activated);
            Install(setup);
            string status;
            Assert.True(setup.Verify(_notifications.Add, out status), status);

            // Deleting an installed file makes Verify fail with code 20 and name the file in a
            // notification; notifications are cleared first so the check sees only the second run.
            File.Delete(Hello);
            _notifications.Clear();
            Assert.False(setup.Verify(_notifications.Add, out status));
            Assert.Equal(20u, Status(status).StatusCode);
            Assert.Contains(_notifications, xml => xml.Contains("hello.txt"));
            setup.Close();
        }

        [Fact]
        public void RepairPutsBackADeletedFile()
        {
            ISetupContainer setup = Open(BuildSource(false));
            Select(setup, PackageStateType.activated);
            Install(setup);
            setup.Close();
            // The file is deleted between two sessions; BuildSource writes the same source path
            // again, and Repair on the newly opened container must put the file back.
            File.Delete(Hello);

            setup = Open(BuildSource(false));
            string status;
            Assert.True(setup.Repair(_notifications.Add, out status), status);
            Assert.True(File.Exists(Hello));
            setup.Close();
        }

        [Fact]
        public void CancelStopsTheInstallAndRollsItBack()
        {
            ISetupContainer setup = Open(BuildSource(true));
            Select(setup, PackageStateType.activated);
            string status;
            // The callback cancels as soon as processing of the feature package is reported; no
            // installed file or registry value may remain, and Close leaves no target behind.
            setup.Install(xml => { if (xml.Contains("Processing package Demo Feature 1")) setup.NotifyCancel(); }, out status);

            Assert.False(File.Exists(Hello));
            Assert.Null(RegistryValue());
            setup.Close();
            Assert.False(File.Exists(Target));
        }

        [Fact]
        public void CloseKeepsTheTargetAndALaterRemovalTakesTheFeatureOut()
        {
            string source = BuildSource(true);
            ISetupContainer setup = Open(source);
            Select(setup, PackageStateType.activated);
            Install(setup);
            setup.Close();
            // Close keeps the installed target; a second session sees the package as activated,
            // and selecting notavailable removes the file, the key and finally the target file
            // itself.
            Assert.True(File.Exists(Target));

            setup = Open(source);
            Assert.Equal(PackageStateType.activated, Features(setup).Feature[0].FeatureItem[0].State);
            Select(setup, PackageStateType.notavailable);
            Install(setup);
            setup.Close();

            Assert.False(File.Exists(Hello));
            Assert.Null(RegistryValue());
            Assert.False(File.Exists(Target));
        }

        /// <summary>
        /// Cleanup is reached through ISetupContainerExt on a fresh business object, with the same
        /// target, source and 1033 as Initialize and no prior Open.
        /// </summary>
        private bool Cleanup(string source, out string status)
        {
            ISetupContainerExt setup = new BusinessObject((object)_logger);
            return setup.Cleanup(_logger, Target, source, 1033, _notifications.Add, out status);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CleanupRemovesABrokenInstallation(bool plainZip)
        {
            string source = BuildSource(false);
            ISetupContainer setup = Open(source);
            Select(setup, PackageStateType.activated);
            Install(setup);
            setup.Close();
            // Two kinds of damage: the target is either rewritten as a plain zip without its
            // package structure and inventory, or keeps its package form with only the inventory
            // part deleted.
            if (plainZip)
            {
                string zip = Target + ".zip";
                using (ZipArchive from = ZipFile.OpenRead(Target))
                using (ZipArchive to = ZipFile.Open(zip, ZipArchiveMode.Create))
                {
                    foreach (ZipArchiveEntry entry in from.Entries)
                    {
                        // Entries with _rels in their name, entries under package/ and the
                        // inventory are left out; every other entry is copied byte for byte.
                        if (!entry.FullName.Contains("_rels") && !entry.FullName.StartsWith("package/") && entry.FullName != "content/inventory.xml")
                        {
                            using (Stream input = entry.Open(), output = to.CreateEntry(entry.FullName).Open())
                            {
                                input.CopyTo(output);
                            }
                        }
                    }
                }
                // The zip is written beside the target because the target is still being read
                // while the copy is made; only then does it replace the target.
                File.Delete(Target);
                File.Move(zip, Target);
            }
            else
            {
                using (Package target = Package.Open(Target, FileMode.Open, FileAccess.ReadWrite))
                {
                    target.DeletePart(new Uri("/content/inventory.xml", UriKind.Relative));
                }
            }

            // In both cases Cleanup must still remove the installed file, the registry key, the
            // DeployedPackages folder and the target.
            string status;
            Assert.True(Cleanup(source, out status), status);
            Assert.False(File.Exists(Hello));
            Assert.Null(RegistryValue());
            Assert.False(Directory.Exists(Path.Combine(_folder, "target", "DeployedPackages")));
            Assert.False(File.Exists(Target));
        }

        [Theory]
        [InlineData(false, 0u)]
        [InlineData(true, 53u)]
        public void CleanupReportsAStatusInsteadOfThrowing(bool brokenPackage, uint code)
        {
            // Without a broken package there is no target at all and Cleanup reports code 0; a
            // target holding only a three-byte data part gives code 53. Either way a status comes
            // back instead of an exception, and no target file is left.
            if (brokenPackage)
            {
                // The target's folder has to exist before Package.Open can create the file in it.
                Directory.CreateDirectory(Path.GetDirectoryName(Target));
                using (Package target = Package.Open(Target, FileMode.Create, FileAccess.ReadWrite))
                {
                    ContainerBuilder.AddPart(target, null, "/content/data/broken.cntz", ContainerBuilder.Binary, new byte[] { 1, 2, 3 }, "content/data+octet-stream");
                }
            }

            string status;
            Cleanup(null, out status);
            Assert.Equal(code, Status(status).StatusCode);
            Assert.False(File.Exists(Target));
        }
    }
}
