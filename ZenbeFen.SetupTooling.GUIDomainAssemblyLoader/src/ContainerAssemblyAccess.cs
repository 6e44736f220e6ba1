using ZenbeFen.SetupTooling.GUIDomainAssemblyLoader.XML;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;

namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    /// <summary>
    /// Container assembly access class
    /// </summary>
    public class ContainerAssemblyAccess
    {
        /// <summary>
        /// Common prefix for content types and relationships in container for container assembly functionality
        /// </summary>
        const string Header = "http://schemas.zenbefen.biz/";

        /// <summary>
        /// Container assembly assembly part
        /// </summary>
        public const string
            ContainerAssemblyPart = "application/octet-stream";
        /// <summary>
        /// Container assembly description part, XML type
        /// </summary>
        public const string ContainerAssemblyDescriptionPart = "application/setup-tooling.container.assembly-description+xml";
        /// <summary>
        /// Domain loader assembly part
        /// </summary>
        public const string ContainerAssemblyLoaderPart = "application/setup-tooling.container.assembly-loader+octet-stream";

        /// <summary>
        /// Container assembly part relationship, from a document, attached to container description
        /// </summary>
        public const string ContainerAssemblyRelationship = "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly+octet-stream";

        /// <summary>
        /// Assembly relationship to container
        /// </summary>
        public const string ContainerAssemblyLoaderRelationship = "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-loader+octet-stream";
        /// <summary>
        /// Container dependency relationship definition
        /// </summary>
        public const string ContainerAssemblyDependenciesRelationship = "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/content/assembly/dependencies+octet-stream";
        /// <summary>
        /// Container assembly description relationship definition
        /// </summary>
        public const string ContainerAssemblyDescriptionRelationship = "http://schemas.zenbefen.biz/setup-tooling/2014/container/relationships/assembly-description+xml";

        /// <summary>
        /// Domain loader assembly name
        /// </summary>
        public const string DomainLoaderAssemblyName = "SetupTooling.DomainAssemblyLoader.dll";
        
        /// <summary>
        /// Retrieve Container main assembly stream
        /// </summary>
        /// <param name="container">Setup container</param>
        public static Stream GetContainerMainAssembly(Package container)
        {
            // Null checks throw AssemblyLoaderException rather than ArgumentNullException, here
            // and in the other entry points.
            if (container == null)
            {
                throw new AssemblyLoaderException("'container' cannot be null");
            }

            PackagePart containerAssemblyPart = ContainerAssemblyAccess.GetContainerAssemblyPart(container);
            if (containerAssemblyPart == null)
            {
                throw new AssemblyLoaderException("The main container assembly not found in the container");
            }
            // The caller owns the returned stream. It is left positioned at its end, and
            // ContainerAssembly rewinds it before reading.
            MemoryStream assemblyStream = new MemoryStream();
            using (Stream partStream = containerAssemblyPart.GetStream())
            {
                partStream.CopyTo(assemblyStream);
            }
            return assemblyStream;
        }

        /// <summary>
        /// Retrieve Container main assembly dependencies
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static Dictionary<string, Stream> GetContainerMainAssemblyDependencies(Package container)
        {
            if (container == null)
            {
                throw new AssemblyLoaderException("'container' cannot be null");
            }
            // Keys are the target URIs exactly as written in the package, such as
            // "/assembly/Lib.dll", the form ContainerAssembly's resolver builds. Any other
            // spelling or case is never found.
            Dictionary<string, Stream> dependencies = new Dictionary<string, Stream>();

            // Retrieve assembly...
            PackagePart containerAssemblyPart = GetContainerAssemblyPart(container);
            if (containerAssemblyPart == null)
            {
                throw new AssemblyLoaderException("The main container assembly not found in the container");
            }

            // Dependencies hang off the main assembly part, not the package. GetPart throws
            // InvalidOperationException when a target part is missing, and a repeated target URI
            // throws ArgumentException from Add.
            foreach (PackageRelationship packageRelationship in containerAssemblyPart.GetRelationshipsByType(ContainerAssemblyAccess.ContainerAssemblyDependenciesRelationship))
            {
                // Retrieve file
                using (Stream packagePartStream = container.GetPart(packageRelationship.TargetUri).GetStream())
                {
                    // Each copy is a MemoryStream left at its end and owned by whoever receives
                    // the dictionary.
                    MemoryStream packagedFile = new MemoryStream();
                    packagePartStream.CopyTo(packagedFile);
                    dependencies.Add(packageRelationship.TargetUri.OriginalString, packagedFile);
                }
            }

            return dependencies;
        }

        #region Container Assembly access
        /// <summary>
        /// Creates container assembly loader
        /// </summary>
        /// <param name="setupContainer">Setup container, it contains assemblyLoader and business object assembly</param>
        /// <param name="businessObject">Business object class type</param>
        /// <param name="logger">Logger</param>
        /// <returns>GUIContainerAssemblyLoader, null if cannot be created</returns>
        static private GUIContainerAssemblyLoader CreateContainerAssemblyLoader(Package setupContainer, string businessObject, object logger)
        {
            // Unpack business object loader into temp folder if exist
            string assemblyLoaderPath = UnpackContainerAssemblyLoader(setupContainer);

            // Retrieve main container assembly
            Stream containerAssembly = GetContainerMainAssembly(setupContainer);

            // Retrieve container assembly dependancies
            Dictionary<string, Stream> containerDependencies = GetContainerMainAssemblyDependencies(setupContainer);

            // The loader DLL must be on disk because the child domain loads it by path. The
            // assemblies are copied into memory, so the package may be closed once this returns.
            return GUIContainerAssemblyLoader.CreateContainerAssemblyLoader(businessObject, containerAssembly,
                                                                            containerDependencies,
                                                                            assemblyLoaderPath, logger);
        }

        /// <summary>
        /// Creates container assembly loader
        /// </summary>
        /// <param name="containerStream">Setup container, it contains assemblyLoader and business object assembly</param>
        /// <param name="logger">Logger</param>
        /// <returns>GUIContainerAssemblyLoader, null if cannot be created</returns>
        static public GUIContainerAssemblyLoader CreateContainerAssemblyLoader(Stream containerStream, object logger)
        {
            GUIContainerAssemblyLoader guiContainerAssemblyLoader = null;
            // Opened read-only and closed on return; by then nothing returned still reads from the
            // package.
            using (Package setupContainer = Package.Open(containerStream, FileMode.Open, FileAccess.Read))
            {
                guiContainerAssemblyLoader = CreateContainerAssemblyLoader(setupContainer, logger);
            }

            return guiContainerAssemblyLoader;
        }

        /// <summary>
        /// Creates container assembly loader
        /// </summary>
        /// <param name="container">Setup container, it contains assemblyLoader and business object assembly</param>
        /// <param name="logger">Logger</param>
        /// <returns>GUIContainerAssemblyLoader, null if cannot be created</returns>
        static public GUIContainerAssemblyLoader CreateContainerAssemblyLoader(Package container, object logger)
        {
            // GetAssemblyDescriptionPart throws rather than returning null, and the reader closes
            // the part stream. A null BusinessObject makes the Name access below throw
            // NullReferenceException.
            CallingInterface callingInterface = DeserializeAssemblyDescription(GetAssemblyDescriptionPart(container).GetStream());

            if (callingInterface == null)
            {
                throw new AssemblyLoaderException(string.Format("Invalid calling interface in container '{0}'!", container.PackageProperties.Title));
            }

            string businessObject = callingInterface.BusinessObject.Name;

            return CreateContainerAssemblyLoader(container, businessObject, logger);
        }

        /// <summary>
        /// Container description
        /// </summary>
        /// <param name="xmlFileStream">XML file stream</param>
        /// <returns></returns>
        static private CallingInterface DeserializeAssemblyDescription(Stream xmlFileStream)
        {
            CallingInterface callingInterface;
            XmlSerializer serializer = new XmlSerializer(typeof(CallingInterface));
            // Malformed XML, or a root the serializer does not expect, surfaces as
            // InvalidOperationException from Deserialize, not as null.
            using (XmlReader reader = XmlReader.Create(xmlFileStream, new XmlReaderSettings { CloseInput = true }))
            {
                // Call the Deserialize method to restore the object's state.
                callingInterface = serializer.Deserialize(reader) as CallingInterface;
            }

            return callingInterface;
        }
        #endregion

        #region Domain Loader Assembly access
        /// <summary>
        /// Unpack container package business object assembly
        /// This assembly is used to host businsess object assembly
        /// </summary>
        /// <param name="container">Setup container, from the container, unpacks the assembly loader assembly</param>
        static public string UnpackContainerAssemblyLoader(Package container)
        {
            if (container == null)
            {
                throw new AssemblyLoaderException("'container' cannot be null");
            }

            // Layout: <temp>\setuptooling\loader\<checksum>\SetupTooling.DomainAssemblyLoader.dll.
            // The folder name is the content hash, so identical loader bytes from any container
            // share one file, and a changed loader gets a new folder.
            string assemblyLoaderFullPath = Path.Combine(Path.GetTempPath(), "setuptooling", "loader");
            string domainAssemblyLoaderDll = string.Empty;

            // Enumerate relationships
            IEnumerator<PackageRelationship> loaderRelationships = ContainerAssemblyAccess.GetAssemblyDescriptionPart(container).GetRelationshipsByType(ContainerAssemblyLoaderRelationship).GetEnumerator();
            loaderRelationships.Reset();
            while (loaderRelationships.MoveNext())
            {
                // Retrieve file
                using (Stream packagePartStream = container.GetPart(loaderRelationships.Current.TargetUri).GetStream())
                {
                    // Get an unique Name for the assembly loader (based on checksum)
                    string loaderChecksum = CalculateChecksum(packagePartStream);

                    string assemblyPackageFolder = Path.Combine(assemblyLoaderFullPath, loaderChecksum);
                    domainAssemblyLoaderDll = Path.Combine(assemblyPackageFolder, DomainLoaderAssemblyName);

                    if (Directory.Exists(assemblyPackageFolder) == false)
                    {
                        Directory.CreateDirectory(assemblyPackageFolder);
                    }
                    // If file doesn't exist, copy the assembly into..
                    if (File.Exists(domainAssemblyLoaderDll) == false)
                    {
                        // CalculateChecksum left the stream at its end; without this rewind an
                        // empty file would be written.
                        packagePartStream.Seek(0, SeekOrigin.Begin);
                        using (FileStream fileStream = new FileStream(domainAssemblyLoaderDll, FileMode.Create))
                        {
                            packagePartStream.CopyTo(fileStream);
                            // The loop stops only after writing a new file. When the file already
                            // exists it moves on, so with several loader relationships the path
                            // from the last one visited is returned.
                            break;
                        }
                    }
                }
            }

            // No loader relationship leaves the path empty, and this throws.
            if (string.IsNullOrWhiteSpace(domainAssemblyLoaderDll))
            {
                throw new AssemblyLoaderException(string.Format("The loader assembly not found in the container '{0}'!", container.PackageProperties.Title));
            }

            return domainAssemblyLoaderDll;
        }
        #endregion

        #region Assembly stuff
        /// <summary>
        /// Load an assembly from a stream into GUI AppDomain
        /// </summary>
        /// <param name="assemblyStream">Assembly stream</param>
        static private Assembly LoadAssemblyFromStream(Stream assemblyStream)
        {
            if (assemblyStream == null)
            {
                throw new AssemblyLoaderException("'assemblyStream' cannot be null");
            }
            Assembly assembly = null;

            using (MemoryStream dataStream = new MemoryStream())
            {
                assemblyStream.CopyTo(dataStream);
                assembly = Assembly.Load(dataStream.ToArray());
            }

            return assembly;
        }

        /// <summary>
        /// Calculates MD5 from a stream
        /// </summary>
        /// <param name="dataStream">Stream from to calculate MD5</param>
        private static string CalculateChecksum(Stream dataStream)
        {
            string checkSum = string.Empty;

            using (MD5 md5 = MD5.Create())
            {
                // Hashes from the start whatever the current position, and leaves the stream at
                // its end. BitConverter gives "0A-1B-...", so the result is 32 uppercase hex
                // digits such as "0A1B...".
                dataStream.Seek(0, SeekOrigin.Begin);
                checkSum = BitConverter.ToString(md5.ComputeHash(dataStream)).Replace("-", string.Empty);
            }

            return checkSum;
        }

        #endregion

        /// <summary>
        /// Searches awaited 'container assembly description part' package part in the container
        /// </summary>
        /// <param name="package">Container</param>
        /// <param name="contentType">Container assembly description part specifier</param>
        /// <returns>Container assembly description part</returns>
        static public PackagePart GetAssemblyDescriptionPart(Package package, string contentType)
        {
            if (package == null)
            {
                throw new AssemblyLoaderException("'Package' parameter cannot be 'null'");
            }

            PackagePart containerAssemblyDescriptionPart = null;
            // Only package-level relationships of the description type are searched. The first
            // target whose content type matches exactly (ordinal, case-sensitive) wins, and no
            // match throws rather than returning null.
            IEnumerator<PackageRelationship> relationshipPackageFile = package.GetRelationshipsByType(ContainerAssemblyDescriptionRelationship).GetEnumerator();
            relationshipPackageFile.Reset();
            while (relationshipPackageFile.MoveNext())
            {
                PackageRelationship packageRelationship = relationshipPackageFile.Current;

                // Check content type, only parts with selected content type will be added
                PackagePart packagePart = package.GetPart(packageRelationship.TargetUri);
                if (packagePart.ContentType == contentType)
                {
                    containerAssemblyDescriptionPart = packagePart;
                    break;
                }
            }
            if (containerAssemblyDescriptionPart == null)
            {
                throw new AssemblyLoaderException("'containerAssemblyDescription' cannot be found in the container");
            }
            return containerAssemblyDescriptionPart;
        }


        /// <summary>
        /// Callers use the result without a null check, relying on the throw above.
        /// </summary>
        static public PackagePart GetAssemblyDescriptionPart(Package package)
        {
            return GetAssemblyDescriptionPart(package, ContainerAssemblyDescriptionPart);
        }

        /// <summary>
        /// Searches awaited 'container part' package part in the container
        /// </summary>
        /// <param name="package">Container</param>
        /// <param name="contentType">Container content part specifier</param>
        /// <returns>Container content part</returns>
        static public PackagePart GetContainerAssemblyPart(Package package, string contentType)
        {
            if (package == null)
            {
                throw new AssemblyLoaderException("'Package' parameter cannot be 'null'");
            }

            // The assembly part is reached through the description part, so a package with no
            // description throws from this call before any assembly lookup.
            PackagePart assemblyDescriptionPart = GetAssemblyDescriptionPart(package);
            PackagePart packagePartContainerContent = null;

            foreach (PackageRelationship packageRelationship in assemblyDescriptionPart.GetRelationshipsByType(ContainerAssemblyRelationship))
            {
                // Check content type, only parts with selected content type will be added
                PackagePart packagePart = package.GetPart(packageRelationship.TargetUri);
                if (packagePart.ContentType == contentType)
                {
                    packagePartContainerContent = packagePart;
                    break;
                }
            }

            if (packagePartContainerContent == null)
            {
                throw new AssemblyLoaderException("'containerAssembly' cannot be found in the container");
            }

            return packagePartContainerContent;
        }

        /// <summary>
        /// The main assembly's content type is plain application/octet-stream; it is told apart by
        /// the assembly relationship from the description part.
        /// </summary>
        static public PackagePart GetContainerAssemblyPart(Package package)
        {
            return GetContainerAssemblyPart(package, ContainerAssemblyPart);
        }
    }
}
