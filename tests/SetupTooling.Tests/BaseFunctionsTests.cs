/*
 * Checks the shared setup helpers: how a container status passes through its XML form and is built
 * from exceptions, how container properties supply GUIDs and replace placeholders, the stream
 * checksum, and the verification of a freshly built base container. Most tests work in memory; the
 * last builds a real container file in the temp folder and deletes it in a finally block.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Text;
using Xunit;
using ZenbeFen.SetupTooling;
using ZenbeFen.SetupTooling.Examples;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.XML.Properties;
using ZenbeFen.SetupTooling.XML.Status;

namespace SetupTooling.Tests
{
    public class BaseFunctionsTests
    {
        [Fact]
        public void ContainerStatusGoesThroughItsXmlAndBack()
        {
            // The status carries a code, a message with two parameters and an exception with a
            // nested inner exception, so the round trip has to keep the whole exception chain, not
            // just the outer message.
            var status = new ContainerStatus(StatusType.Error, new InvalidOperationException("outer", new Exception("inner")), 48, "mismatch", "a", "b");

            string xml = SetupStatusSerializer.Serialize(status);
            var back = new ContainerStatus(SetupStatusSerializer.Deserialize(xml));

            Assert.Equal(48u, back.StatusCode);
            Assert.Equal(StatusType.Error, back.Classification);
            Assert.Equal("mismatch", back.Message);
            Assert.Equal(new[] { "a", "b" }, back.MessageParameters);
            Assert.Equal("outer", back.InnerException.Message);
            Assert.Equal("inner", back.InnerException.InnerException.Message);
            // XML of another root type, here container properties, deserializes to null rather
            // than throwing.
            Assert.Null(SetupStatusSerializer.Deserialize(XMLHelper.Serialize(new ContainerProperties(), typeof(ContainerProperties))));
        }

        [Fact]
        public void ExceptionsMapToStatusCodesAndOnlySuccessOrInformationPasses()
        {
            // A failed DbC.Require throws a DbCException or a subtype of it, hence ThrowsAny, and
            // that exception is then mapped like any other.
            var contract = Assert.ThrowsAny<DbCException>(() => DbC.Require(this, false, "broken"));

            // The mapping expected here: contract failures give code 12 classified as a fatal
            // error, ContainerException gives 13, and any other exception 14 with its message as
            // the only parameter.
            Assert.Equal(12u, ContainerStatus.CreateFromException(contract).StatusCode);
            Assert.Equal(StatusType.FatalError, ContainerStatus.CreateFromException(contract).Classification);
            Assert.Equal(13u, ContainerStatus.CreateFromException(new ContainerException("c")).StatusCode);
            var other = ContainerStatus.CreateFromException(new IOException("disk"));
            Assert.Equal(14u, other.StatusCode);
            Assert.Equal(new[] { "disk" }, other.MessageParameters);

            // Information passes as success alongside Success itself, while Failure with the same
            // code 20 does not, so the classification decides, not the code.
            Assert.True(ContainerStatus.Success.IsSuccess());
            Assert.True(new ContainerStatus(StatusType.Information, 20, "finding").IsSuccess());
            Assert.False(new ContainerStatus(StatusType.Failure, 20, "failure").IsSuccess());
        }

        [Fact]
        public void StatusWithoutAStoredTraceGivesItsOwnTraceOnceThrown()
        {
            // One status wraps an exception that was never thrown and the other is built from a
            // plain status record, so neither has a stack trace until the status, itself an
            // exception, is thrown; afterwards StackTrace must not be empty.
            var statuses = new[]
            {
                new ContainerStatus(StatusType.Error, new Exception("never thrown"), 14, "wrapped"),
                new ContainerStatus(new SetupStatus { Classification = StatusType.Error, StatusCode = 14, Message = "record" }),
            };

            foreach (ContainerStatus status in statuses)
            {
                var thrown = Assert.Throws<ContainerStatus>(new Action(() => { throw status; }));
                Assert.False(string.IsNullOrEmpty(thrown.StackTrace));
            }
        }

        [Fact]
        public void SuppliedAndGeneratedGuidsKeepTheirValues()
        {
            const string supplied = "11111111-2222-3333-4444-555555555555";
            // The manager is initialized on an in-memory package that has a description part with
            // its relationship, plus properties in which only GUID1 is set.
            var package = Package.Open(new MemoryStream(), FileMode.Create, FileAccess.ReadWrite);
            var description = package.CreatePart(new Uri("/description.xml", UriKind.Relative), "application/setup-tooling.container.description+xml");
            package.CreateRelationship(description.Uri, TargetMode.Internal, "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/description+xml");
            var manager = new ContainerPropertiesManager();
            manager.Initialize(package, XMLHelper.Serialize(new ContainerProperties { Properties = new[] { new ZenbeFen.SetupTooling.XML.Properties.PropertyType { Name = "GUID1", Value = supplied } } }, typeof(ContainerProperties)));
            // GUID2 is not among the supplied properties, so this read makes the manager generate
            // it; after an unrelated write, both GUIDs must read back unchanged.
            string generated = manager["GUID2"];

            manager["Target"] = "a";

            Assert.Equal(supplied, manager["GUID1"]);
            Assert.Equal(generated, manager["GUID2"]);
        }

        [Fact]
        public void PlaceholdersAreReplacedByPropertyValues()
        {
            var manager = new ContainerPropertiesManager();
            manager.Initialize();
            // UpdateProperties receives a ContainerProperties that has been through XML once, in
            // both directions.
            manager.UpdateProperties((ContainerProperties)XMLHelper.Deserialize(
                XMLHelper.Serialize(new ContainerProperties { Properties = new[] { new ZenbeFen.SetupTooling.XML.Properties.PropertyType { Name = "Target", Value = "a<b" } } }, typeof(ContainerProperties)),
                typeof(ContainerProperties)));

            // Replace puts the raw value in place of $(__Target__) and leaves an unknown
            // placeholder as written, while ReplaceXML escapes the value, so a<b becomes a&lt;b
            // inside the element.
            Assert.Equal("dir a<b/$(__Unknown__)", manager.Replace("dir $(__Target__)/$(__Unknown__)"));
            Assert.Equal("<p>a&lt;b</p>", manager.ReplaceXML("<p>$(__Target__)</p>"));
        }

        [Fact]
        public void ChecksumIsUppercaseMd5OfTheWholeStream()
        {
            var stream = new MemoryStream(Encoding.ASCII.GetBytes("abc"));
            // The stream is left at position 2, yet the expected digest is the MD5 of all three
            // bytes in upper-case hex, so the checksum reads from the start rather than from the
            // current position.
            stream.Seek(2, SeekOrigin.Begin);

            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", BaseFunctions.CalculateChecksum(stream));
        }

        [Theory]
        [InlineData(null, 0u)]
        [InlineData("/content/inventory.xml", 20u)]
        public void BaseContainerIsVerified(string missingPart, uint expectedCode)
        {
            // A unique file name per run keeps concurrent or leftover runs from clashing, and the
            // finally block removes the file even when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".setup");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            ContainerBuilder.BuildSetupContainer(path, Path.Combine(bin, "demo", "setup"), "test.container", "Test", "1.0.0.0", bin);
            try
            {
                using (Package package = Package.Open(path, FileMode.Open, FileAccess.ReadWrite))
                {
                    // With no part removed the fresh container must verify with code 0; with its
                    // inventory part deleted, verification reports code 20.
                    if (missingPart != null)
                    {
                        package.DeletePart(new Uri(missingPart, UriKind.Relative));
                    }
                    ContainerStatus status = ContainerFunctions.VerifyBaseContainer(null, new TestLogger(), "test", package, "/assembly/SetupTooling.SetupContainerFunctions.dll", "SetupContainer");
                    Assert.Equal(expectedCode, status.StatusCode);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
