/*
 * Tests loading a setup container's business-object assembly: a loader is created from a container
 * stream, its functions are called by name through argument arrays, and the newer of two
 * containers' assemblies is picked. How Assembly.Load behaves while a ContainerAssembly is alive
 * is checked for resource names and architecture-qualified names. Each test gets its own temp
 * folder, created in the constructor and deleted with its contents in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Packaging;
using System.Reflection;
using Xunit;
using ZenbeFen.SetupTooling;
using ZenbeFen.SetupTooling.Examples;
using ZenbeFen.SetupTooling.GUIDomainAssemblyLoader;
using ZenbeFen.SetupTooling.XML;

namespace SetupTooling.Tests
{
    public class DomainAssemblyLoaderTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "loadertest-" + Guid.NewGuid().ToString("N"));
        private readonly TestLogger _logger = new TestLogger();

        public DomainAssemblyLoaderTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Builds a setup container with the single feature demo.feature1 from the demo setup
        /// folder in the test output directory, writing it into this test's folder under the given
        /// name.
        /// </summary>
        private string BuildContainer(string name)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string path = Path.Combine(_folder, name);
            ContainerBuilder.BuildSetupContainer(path, Path.Combine(bin, "demo", "setup"), "demo.setup", "Demo setup", "1.0.0.0", bin,
                new FeaturePackage("demo.feature1", "Demo Feature 1", "1.0.0.0", PackageFunctionsTests.BuildDemoPackage()));
            return path;
        }

        [Fact]
        public void TheBusinessObjectIsLoadedFromTheContainerAndCalledByName()
        {
            string source = BuildContainer("source.setup");
            using (GUIContainerAssemblyLoader loader = ContainerAssemblyAccess.CreateContainerAssemblyLoader(new MemoryStream(File.ReadAllBytes(source)), _logger))
            {
                Assert.True(loader != null, "no loader");
                Assert.Equal(new Version(1, 0, 14, 29679), loader.AssemblyVersion);

                // ExecuteFunction passes arguments by position and writes out parameters back into
                // the array; Initialize takes logger, target path, source path and 1033, and
                // leaves its status XML in the last slot, which also serves as the failure
                // message.
                object[] arguments = { _logger, Path.Combine(_folder, "target", "installed.setup"), source, 1033, null };
                Assert.True((bool)loader.ExecuteFunction("Initialize", ref arguments), (string)arguments[4]);
                Assert.Equal(0u, SetupStatusSerializer.Deserialize((string)arguments[4]).StatusCode);

                // GetFeatureList takes two slots, both starting as null, and fills the first with
                // the feature list XML.
                arguments = new object[2];
                loader.ExecuteFunction("GetFeatureList", ref arguments);
                Assert.Contains("<FeatureId>demo.feature1</FeatureId>", (string)arguments[0]);
            }
        }

        [Fact]
        public void AContainerWithoutAssemblyDescriptionHasNoLoader()
        {
            // The package gets only its properties and no assembly part, so creating a loader from
            // it must throw AssemblyLoaderException.
            var empty = new MemoryStream();
            using (Package container = Package.Open(empty, FileMode.Create, FileAccess.ReadWrite))
            {
                ContainerBuilder.SetProperties(container, "empty", "Empty", "1.0.0.0", "SetupContainer");
            }

            Assert.Throws<AssemblyLoaderException>(() => ContainerAssemblyAccess.CreateContainerAssemblyLoader(new MemoryStream(empty.ToArray()), _logger));
        }

        [Fact]
        public void TheContainerWithTheNewerBusinessObjectWins()
        {
            // Both containers are built alike, then the older one's setup-function assembly is
            // overwritten with the package-function assembly; FindNewestAssembly must return the
            // container called newer whichever argument order is used.
            string newer = BuildContainer("newer.setup");
            string older = BuildContainer("older.setup");
            using (Package container = Package.Open(older, FileMode.Open, FileAccess.ReadWrite))
            using (Stream assembly = container.GetPart(new Uri("/assembly/SetupTooling.SetupContainerFunctions.dll", UriKind.Relative)).GetStream(FileMode.Create))
            {
                byte[] packageFunctions = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetupTooling.PackageFunctions.dll"));
                assembly.Write(packageFunctions, 0, packageFunctions.Length);
            }

            using (Package newerContainer = Package.Open(newer, FileMode.Open, FileAccess.Read))
            using (Package olderContainer = Package.Open(older, FileMode.Open, FileAccess.Read))
            {
                Assert.Same(newerContainer, BaseFunctions.FindNewestAssembly(olderContainer, newerContainer, _logger));
                Assert.Same(newerContainer, BaseFunctions.FindNewestAssembly(newerContainer, olderContainer, _logger));
            }
        }

        [Fact]
        public void AResourcesRequestWithNeutralOrNoCultureFallsBackToTheNormalLookup()
        {
            // While a ContainerAssembly is alive, a resources request that is culture-neutral or
            // names no culture must still end in the ordinary FileNotFoundException.
            using (new ContainerAssembly())
            {
                Assert.Throws<FileNotFoundException>(() => Assembly.Load("Missing.resources, Version=1.0.0.0, Culture=neutral, PublicKeyToken=0123456789abcdef"));
                Assert.Throws<FileNotFoundException>(() => Assembly.Load("Missing.resources"));
            }
        }

        [Fact]
        public void AResolveRequestWithAProcessorArchitectureRaisesNoFailure()
        {
            // The listener records Fail calls raised through Trace; it is added only around the
            // load and removed in finally, so it does not stay registered after this test.
            var failures = new FailureListener();
            using (GUIContainerAssemblyLoader loader = ContainerAssemblyAccess.CreateContainerAssemblyLoader(new MemoryStream(File.ReadAllBytes(BuildContainer("source.setup"))), _logger))
            using (new ContainerAssembly())
            {
                Trace.Listeners.Add(failures);
                try
                {
                    // The name carries ProcessorArchitecture; the load must fail with
                    // FileNotFoundException and raise no assertion failure while the loader and
                    // ContainerAssembly are open.
                    Assert.Throws<FileNotFoundException>(() => Assembly.Load("Missing, Version=1.0.0.0, Culture=neutral, PublicKeyToken=0123456789abcdef, ProcessorArchitecture=MSIL"));
                }
                finally
                {
                    Trace.Listeners.Remove(failures);
                }
            }
            Assert.Empty(failures.Messages);
        }

        private class FailureListener : TraceListener
        {
            public readonly List<string> Messages = new List<string>();

            public override void Write(string message) { }
            public override void WriteLine(string message) { }
            /// <summary>
            /// Only Fail is recorded; Write and WriteLine are dropped so ordinary trace output
            /// never counts as a failure.
            /// </summary>
            public override void Fail(string message, string detailMessage) { Messages.Add(message); }
        }
    }
}
