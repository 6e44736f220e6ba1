/*
 * Holds a business-object assembly and its dependency assemblies, all supplied as streams, and
 * runs methods on one business-object instance through reflection; GUIContainerAssemblyLoader
 * creates it in its own AppDomain and calls it there through remoting. Initialize must run first:
 * it keeps private in-memory copies of the dependencies, keyed by part path, and then loads the
 * main assembly from bytes. The AssemblyResolve handler, hooked in the constructor, turns a
 * requested assembly name into a "/assembly/<name>.dll" key and loads the matching copy on demand.
 * ExecuteFunction creates the business object once, with the logger as its only constructor
 * argument, and then calls methods on it by name. Dispose frees the copies and unhooks the handler
 * and the lifetime sponsor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;

namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    /// <summary>
    /// This class represents a container assembly
    /// </summary>
    public class ContainerAssembly : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Container assembly description assembly name '.dll'
        /// </summary>
        private const string DLLExtension = ".dll";

        /// <summary>
        /// Used by Project Wizard, package container
        /// </summary>
        public const string SetupContainerBusinessObject = "ZenbeFen.SetupTooling.SetupContainerFunctions.BusinessObject";
        /// <summary>
        /// Used by projects, package
        /// </summary>
        public const string PackageBusinessObject = "ZenbeFen.SetupTooling.PackageFunctions.BusinessObject";

        /// <summary>
        /// Loaded assembly
        /// </summary>
        private Assembly _businessObjectAssembly;
        /// <summary>
        /// Container assemblies
        /// </summary>
        private Dictionary<string, Stream> _containerAssemblies;
        /// <summary>
        /// Class instance
        /// </summary>
        private object _classInstance;
        /// <summary>
        /// Logger
        /// </summary>
        private object _logger;

        #region Assembly Name Parameter Definition Connstants
        /// <summary>
        /// Keys are matched exactly, including case, by the switch in parseAssemblyName.
        /// </summary>
        private struct AssemblyNameParameter
        {
            public const string AssemblyVersion = "Version";
            public const string AssemblyCulture = "Culture";
            public const string AssemblyToken = "PublicKeyToken";
        }

        static char[] AssemblyNameParameterSeparator = new char[] { ',' };
        static char[] AssemblyNameParameterValueSeparator = new char[] { '=' };
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ContainerAssembly()
        {
            _logger = null;
            _classInstance = null;

            _businessObjectAssembly = null;
            // The dictionary starts empty, so the resolve handler hooked just below finds nothing
            // until Initialize fills it.
            _containerAssemblies = new Dictionary<string, Stream>();

            // Add ResolveEventHandler for AssemblyResolve event.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            Trace.WriteLine("ContainerAssembly::ContainerAssembly");
        }

        /// <summary>
        /// Main container assembly version
        /// </summary>
        public Version AssemblyVersion
        {
            get
            {
                // _businessObjectAssembly is set only by Initialize, so reading this earlier
                // throws NullReferenceException.
                AssemblyName an = new AssemblyName(_businessObjectAssembly.FullName);
                return an.Version;
            }
        }

        /// <summary>
        /// Initializes the container assembly
        /// </summary>
        /// <param name="containerBOassembly">Business object container assembly stream</param>
        /// <param name="containerAssemblies">Assembly dependencies</param>
        /// <param name="logger">Logger</param>
        public void Initialize(Stream containerBOassembly, Dictionary<string, Stream> containerAssemblies, object logger)
        {
            Trace.WriteLine("ContainerAssembly::Initialize");

            // A null containerAssemblies still fails at the foreach below.
            Trace.Assert(containerAssemblies != null, "'container' cannot be null");
            Trace.Assert(logger != null, "'logger' cannot be null");

            _logger = logger;

            // The resolve handler only looks up keys of the form "/assembly/<name>.dll" or
            // "/assembly/<lang>/<name>.dll", so a dependency is found only under such a key. A
            // duplicate key makes Add throw.
            foreach (KeyValuePair<string,Stream> assembly in containerAssemblies)
            {
                Trace.WriteLine("Loading assembly : " + assembly.Key);
                // The copy belongs to this object and is disposed in Dispose. The caller's stream
                // is left open.
                MemoryStream containerAssembly = new MemoryStream();
                // Rewinding first means a source stream already read to its end is still copied in
                // full. This needs a seekable source.
                assembly.Value.Seek(0, SeekOrigin.Begin);
                assembly.Value.CopyTo(containerAssembly);
                // The stored copy is left positioned at its end, and LoadAssembly rewinds it
                // before reading.
                _containerAssemblies.Add(assembly.Key, containerAssembly);
            }
            
            Trace.WriteLine("ContainerAssembly::Initialize: added " + _containerAssemblies.Count + " assemblies");

            // Load Setup container business object assembly
            _businessObjectAssembly = LoadAssembly(containerBOassembly);
        }

        /// <summary>
        /// Executes a specified function
        /// </summary>
        /// <param name="callingClassType">Assembly local class type name (with namespace)</param>
        /// <param name="callingFunctionName">Called function</param>
        /// <param name="parametersArray">Passed parameters</param>
        /// <returns>Function return value</returns>
        public object ExecuteFunction(string callingClassType, string callingFunctionName, ref object[] parametersArray)
        {
            // Trace and fail if the container for the set-up is not specified (invalid)
            Trace.Assert(!string.IsNullOrWhiteSpace(callingClassType), "'callingClassType' cannot be null or empty");
            Trace.Assert(!string.IsNullOrWhiteSpace(callingFunctionName), "'callingFunctionName' cannot be null or empty");

            Trace.WriteLine(string.Format("ContainerAssembly::ExecuteFunction '{0}', '{1}'", callingClassType, callingFunctionName));

            // Check if instance is not instantiated..
            if (_classInstance == null)
            {
                // Retrieve class type
                Type classInstanceType = _businessObjectAssembly.GetType(callingClassType);

                // The instance is created only on the first call. Later calls reuse it even if
                // they name another class type.
                if (classInstanceType != null)
                {
                    List<Object> parameters = new List<Object>();
                    parameters.Add(_logger);

                    // Activator needs a public constructor of the type that accepts the logger as
                    // its single argument. Otherwise it throws MissingMethodException.
                    _classInstance = Activator.CreateInstance(classInstanceType, parameters.ToArray());
                }
                else
                {
                    Trace.WriteLine("Cannot get type of : " + callingClassType);
                }

                // If the type was not found, _classInstance stays null and the GetType call below
                // throws.
                Trace.Assert(_classInstance != null, string.Format("Cannot create assembly BusinessObject '{0}'", callingClassType));
            }

            // Stays null when no public method has that name, so a missing method looks the same
            // as a method that returns null.
            object returnValue = null;

            // Get method from the class instance
            MethodInfo methodInfo = _classInstance.GetType().GetMethod(callingFunctionName);
            // If the method doesn't exist, do nothing
            if (methodInfo != null)
            {
                // Call a function on the domain loaded assembly
                returnValue = methodInfo.Invoke(_classInstance, parametersArray);
            }

            // Invoke copies ref and out results back into parametersArray. The caller receives
            // them because the array is passed by ref. GetMethod looks up by name only, so an
            // overloaded name throws AmbiguousMatchException.
            return returnValue;
        }

        #region IDisposable Members
        /// <summary>
        /// Release resources
        /// </summary>
        public void Dispose()
        {
            // Dispose must run only once: the dictionary is set to null below, so a second call
            // fails at the foreach.
            _classInstance = null;

            foreach (KeyValuePair<string, Stream> assembly in _containerAssemblies)
            {
                // This disposes the MemoryStream copies made in Initialize, not the caller's
                // streams.
                assembly.Value.Dispose();
            }
            _containerAssemblies.Clear();
            _containerAssemblies = null;

            // A new delegate over the same target and method compares equal, so this removes the
            // handler added in the constructor.
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            // Passes this object to UnregisterSponsor. The matching RegisterSponsor call is in
            // InitializeLifetimeService, which passes the lease instead.
            UnregisterLifetimeService();
        }
        #endregion

        #region Remote class management
        /// <summary>
        /// Remote class lifetime management
        /// </summary>
        /// <returns>        ILease
        /// Remote class lifetime management</returns>
        public override object InitializeLifetimeService()
        {
            // The base call yields this object's remoting lease. The lease is passed on to
            // RegisterSponsor and then returned to remoting.
            object obj = base.InitializeLifetimeService();

            RemotingLifetimeSponsor.RegisterSponsor(obj as ILease);

            return obj;
        }

        internal void UnregisterLifetimeService()
        {
            RemotingLifetimeSponsor.UnregisterSponsor(this);
        }
        #endregion

        /// <summary>
        /// Load an assembly from a stream
        /// </summary>
        /// <param name="assemblyStream">Assembly stream</param>
        private Assembly LoadAssembly(Stream assemblyStream)
        {
            Trace.Assert(assemblyStream != null, "'assemblyStream' cannot be null");

            Assembly assembly = null;

            using (MemoryStream dataStream = new MemoryStream())
            {
                // Rewinding is required because stored dependency copies sit at their end after
                // Initialize.
                assemblyStream.Seek(0, SeekOrigin.Begin);
                assemblyStream.CopyTo(dataStream);
                dataStream.Seek(0, SeekOrigin.Begin);
                // Loading from a byte array gives no file location, and each call loads a separate
                // copy, even for the same stream.
                assembly = Assembly.Load(dataStream.ToArray());
            }

            return assembly;
        }

        /// <summary>
        /// Resolves event assembly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            bool handled = false;

            string partialAssemblyName;
            string culture, version, publicKeyToken;
            string partName = string.Empty;
            Assembly assemblyResult = null;
            
            string assemblyFullName = args.Name;

            Trace.WriteLine(string.Format("ContainerAssembly::CurrentDomain_AssemblyResolve: {0}", assemblyFullName));
            
            parseAssemblyName(assemblyFullName,
                              out partialAssemblyName, out culture, out version, out publicKeyToken);

            if (publicKeyToken != null && publicKeyToken.ToLower().EndsWith("null"))
            {
                handled = true;
            }
            // Satellite assemblies go under a language folder. For example, "Foo.resources" with
            // Culture=fr-FR maps to "/assembly/fr/Foo.resources.dll". A culture name that
            // CultureInfo does not know throws.
            if (!handled && partialAssemblyName.ToLower().EndsWith(".resources") && !string.IsNullOrEmpty(culture) && !string.Equals(culture, "neutral", StringComparison.OrdinalIgnoreCase))
            {
                var twoLetterLangName = new System.Globalization.CultureInfo(culture).TwoLetterISOLanguageName;
                partName = string.Format("/assembly/{0}/{1}.dll", twoLetterLangName, partialAssemblyName);
            }
            // "Foo.XmlSerializers" becomes "Foo", so the main assembly's own copy is returned for
            // the serializer request.
            if (!handled && partialAssemblyName.ToLower().EndsWith(".xmlserializers"))
            {
                int serializerSuffixStart = partialAssemblyName.LastIndexOf(".");
                if (serializerSuffixStart > 0)
                {
                    partialAssemblyName = partialAssemblyName.Remove(serializerSuffixStart);
                }
            }
            
            if (!handled)
            {
                // The default key is built here, for example "/assembly/Foo.Bar.dll". For
                // resources, the language-folder key set above is kept.
                if (string.IsNullOrEmpty(partName))
                {
                    partName = string.Format("/assembly/{0}.dll", partialAssemblyName);
                }
                // The dictionary uses the default comparer, so keys are matched with exact case.
                if (_containerAssemblies.ContainsKey(partName))
                {
                    assemblyResult = LoadAssembly(_containerAssemblies[partName]);
                }
                else
                {
                    // Check local assembly, only part before first '.'
                    int startOfExtension = partialAssemblyName.LastIndexOf(".");
                    // Trailing segments are dropped one at a time. For example, "A.B.C" tries
                    // "/assembly/A.B.dll" and then "/assembly/A.dll", stopping at the first hit. A
                    // satellite request such as "Foo.resources" that misses its language key falls
                    // back to "/assembly/Foo.dll".
                    if (startOfExtension > 0)
                    {
                        while (startOfExtension > 0)
                        {
                            partialAssemblyName = partialAssemblyName.Remove(startOfExtension);
                            partName = string.Format("/assembly/{0}.dll", partialAssemblyName);

                        
                            if (_containerAssemblies.ContainsKey(partName))
                            {
                                assemblyResult = LoadAssembly(_containerAssemblies[partName]);
                                break;
                            }
                            startOfExtension = partialAssemblyName.LastIndexOf(".");
                        }
                    }
                }
            }

            // Null tells the runtime that this handler could not resolve the name.
            return assemblyResult;
        }
        /// <summary>
        /// Parses assembly name in its parameters
        /// </summary>
        /// <param name="fullName"></param>
        /// <param name="assemblyName"></param>
        /// <param name="culture"></param>
        /// <param name="version"></param>
        /// <param name="publicKeyToken"></param>
        private void parseAssemblyName(string fullName,
                                       out string assemblyName, out string culture, out string version, out string publicKeyToken)
        {
            culture = null;
            version = null;
            publicKeyToken = null;

            // Only the first part is taken as the name. Later parts are expected to be key=value
            // pairs.
            string[] assemblyNameParts = fullName.Split(AssemblyNameParameterSeparator);

            Trace.Assert(assemblyNameParts.Length >= 1, "At least assembly name should be specified.");

            // Assembly name is the first one
            assemblyName = assemblyNameParts[0];

            for (int assemblyNamePartsIndex = 1; assemblyNamePartsIndex < assemblyNameParts.Length; assemblyNamePartsIndex++)
            {
                string[] partCouple = assemblyNameParts[assemblyNamePartsIndex].Trim().Split(AssemblyNameParameterValueSeparator);
                Trace.Assert(partCouple.Length == 2, "Error in assembly name definition.");
                switch (partCouple[0])
                {
                    case AssemblyNameParameter.AssemblyCulture:
                        {
                            culture = partCouple[1];
                            break;
                        }
                    case AssemblyNameParameter.AssemblyVersion:
                        {
                            version = partCouple[1];
                            break;
                        }
                    case AssemblyNameParameter.AssemblyToken:
                        {
                            publicKeyToken = partCouple[1];
                            break;
                        }
                    default:
                        {
                            // Keys other than the three handled ones, such as
                            // ProcessorArchitecture, are traced and ignored.
                            Trace.WriteLine("Unknown assembly name parameter");
                            break;
                        }
                }
            }
        }
    }
}
