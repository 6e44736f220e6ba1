using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;

namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    /// <summary>
    /// Container assembly loader class with GUI AppDomain. Parameters like assemblies security are not fixed
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class GUIContainerAssemblyLoader : MarshalByRefObject, IDisposable
    {
        #region Assembly Name Parameter Definition Connstants
        /// <summary>
        /// Mirrors the display-name keys and separators in ContainerAssembly; the parsing below is
        /// the same.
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

        #region Container Assembly Members Name Definition Constants
        /// <summary>
        /// Container Assembly type name
        /// </summary>
        private const string ContainerAssemblyTypeName = "ZenbeFen.SetupTooling.GUIDomainAssemblyLoader.ContainerAssembly";

        /// <summary>
        /// Container Assembly Class Members Names
        /// </summary>
        private struct ContainerAssemblyMembers
        {
            /// <summary>
            /// Property AssemblyVersion name
            /// </summary>
            public const string PropertyAssemblyVersion = "AssemblyVersion";
            /// <summary>
            /// Method Initialize name
            /// </summary>
            public const string MethodInitialize = "Initialize";
            /// <summary>
            /// Method ExecuteFunction name
            /// </summary>
            public const string MethodExecuteFunction = "ExecuteFunction";
        }
        /// <summary>
        /// If main assembly cannot return version (obsolete container version), use this one
        /// </summary>
        private const string DefaultAssemblyVersionStr = "1.0.0.0";
        /// <summary>
        /// Domain assembly loader assembly name
        /// </summary>
        private const string SetupToolingDomainAssemblyLoader = "SetupTooling.DomainAssemblyLoader";
        #endregion

        /// <summary>
        /// App domain root folder for Setup tooling designer
        /// </summary>
        private AppDomain _localAppDomain;
        /// <summary>
        /// Used by Project Wizard, package container
        /// </summary>
        private string _businessObjectClassType;

        /// <summary>
        /// Assembly used in loaded AppDomain, we have last error information here
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Instance of container type (from another appdomain)
        /// </summary>
        public Object ContainerAssemblyInstance { get; private set; }
        /// <summary>
        /// Imported domain assembly loader assembly instance path
        /// </summary>
        public string AssemblyLoaderPath { get; private set; }

        /// <summary>
        /// ContainerAssembly type
        /// </summary>
        private Type ContainerAssemblyType;

        /// <summary>
        /// Private constructor
        /// </summary>
        /// <param name="businessObjectClassType">Assembly local class type name (with namespace) instantiated in container assembly 'loader'</param>
        private GUIContainerAssemblyLoader(string businessObjectClassType)
        {
            // ErrorMessage stays empty unless creating the remote instance fails.
            ErrorMessage = string.Empty;

            ContainerAssemblyInstance = null;
            ContainerAssemblyType = null;
            _localAppDomain = null;

            // Only the type name is kept; ContainerAssembly creates the business object on the
            // first ExecuteFunction.
            this._businessObjectClassType = businessObjectClassType;
        }

        /// <summary>
        /// Main container assembly version
        /// </summary>
        public Version AssemblyVersion
        {
            get
            {
                Version assemblyVersion = new Version(DefaultAssemblyVersionStr);

                if (this.ContainerAssemblyInstance != null)
                {
                    PropertyInfo propInfo = this.ContainerAssemblyType.GetProperty(GUIContainerAssemblyLoader.ContainerAssemblyMembers.PropertyAssemblyVersion);
                    if (propInfo != null)
                    {
                        // The getter is invoked as a method: Mono reads a property of a remote
                        // object through GetValue on the local proxy instead of the remote object.
                        assemblyVersion = propInfo.GetGetMethod().Invoke(this.ContainerAssemblyInstance, null) as Version;
                        if (assemblyVersion == null)
                        {
                            assemblyVersion = new Version(DefaultAssemblyVersionStr);
                        }
                    }
                }
                else
                {
                    // Reading the version before a successful CreateContainerAssemblyLoader
                    // throws.
                    throw new System.NullReferenceException("'ContainerAssemblyInstance' was not loaded, use 'CreateContainerAssemblyLoader' function");
                }
                return assemblyVersion;
            }
        }

        /// <summary>
        /// Creates container business objects loader
        /// </summary>
        /// <param name="businessObjectClassType">Assembly local class type name (with namespace) instantiated in container assembly 'loader'</param>
        /// <param name="mainAssembly">Business object container assembly stream</param>
        /// <param name="mainAssemblyDependencies">Assembly dependencies</param>
        /// <param name="assemblyLoaderPath">Assembly domain loader assembly path</param>
        /// <param name="logger">Logger</param>
        /// <returns>GUIContainerAssemblyLoader instance, null if cannot be created</returns>
        static public GUIContainerAssemblyLoader CreateContainerAssemblyLoader(string businessObjectClassType,
                                               Stream mainAssembly, Dictionary<string, Stream> mainAssemblyDependencies,
                                               string assemblyLoaderPath, object logger)
        {
            // Order: create the child domain and the remote ContainerAssembly, then Initialize it
            // with the streams. If the remote instance cannot be created, the loader is disposed
            // and null is returned.
            GUIContainerAssemblyLoader guiContainerAssemblyLoader = new GUIContainerAssemblyLoader(businessObjectClassType);
            if (guiContainerAssemblyLoader.CreateContainerAssembly(assemblyLoaderPath))
            {
                // MemoryStream is a MarshalByRefObject, so the child domain receives proxies to
                // these streams; Initialize copies each into a stream of its own.
                Object[] parametersArray = { mainAssembly, mainAssemblyDependencies, logger };
                MethodInfo methodInfo = guiContainerAssemblyLoader.ContainerAssemblyType.GetMethod(GUIContainerAssemblyLoader.ContainerAssemblyMembers.MethodInitialize);
                // When the remote type has no Initialize method, the loader is returned without
                // Initialize being called.
                if (methodInfo != null)
                {
                    // Call a function on the loaded assembly
                    try
                    {
                        // Exceptions from Initialize arrive wrapped in TargetInvocationException;
                        // the child domain is released before the wrapper is rethrown.
                        methodInfo.Invoke(guiContainerAssemblyLoader.ContainerAssemblyInstance, parametersArray);
                    }
                    catch (Exception)
                    {
                        guiContainerAssemblyLoader.Dispose();
                        throw;
                    }
                }
            }
            else
            {
                guiContainerAssemblyLoader.Dispose();
                guiContainerAssemblyLoader = null;
            }
            return guiContainerAssemblyLoader;
        }

        /// <summary>
        /// Creates container business object loader
        /// </summary>
        /// <param name="appDomainAssemblyLoaderPath">Assembly domain loader assembly path</param>
        /// <returns></returns>
        private bool CreateContainerAssembly(string appDomainAssemblyLoaderPath)
        {
            bool retVal = true;

            Trace.Assert(!string.IsNullOrWhiteSpace(appDomainAssemblyLoaderPath), "'assemblyLoaderPath' cannot be null or empty");

            Trace.WriteLine(string.Format("CreateContainerAssembly: '{0}'", appDomainAssemblyLoaderPath));

            this.AssemblyLoaderPath = appDomainAssemblyLoaderPath;
            //.NET remotings
            AppDomainSetup domainSetup = AppDomain.CurrentDomain.SetupInformation;
            // The child domain reuses this domain's setup, so its base directory and configuration
            // are the same; only the loader comes from AssemblyLoaderPath. The host evidence
            // places it in the MyComputer zone.
            Evidence evidence = new Evidence(); 
            evidence.AddHost(new Zone(SecurityZone.MyComputer));

            // Add ResolveEventHandler for AssemblyResolve event.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            // The resolve handler above must be hooked before this: unwrapping the proxy needs the
            // loader assembly in this domain, and the handler supplies it from AssemblyLoaderPath.
            // The GUID keeps each domain name unique.
            _localAppDomain = AppDomain.CreateDomain(Guid.NewGuid().ToString(), evidence, domainSetup);

            this.ContainerAssemblyInstance = null;
            try
            {
                // The instance lives in the child domain. The Type comes from the same file loaded
                // here, so the reflection calls below go through the proxy.
                ContainerAssemblyInstance = _localAppDomain.CreateInstanceFromAndUnwrap(this.AssemblyLoaderPath, ContainerAssemblyTypeName);

                Assembly assembly = System.Reflection.Assembly.LoadFrom(this.AssemblyLoaderPath);
                ContainerAssemblyType = assembly.GetType(ContainerAssemblyTypeName);
            }
            catch (Exception exception)
            {
                // On failure the child domain stays in _localAppDomain until Dispose unloads it.
                ErrorMessage = exception.Message;
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Executes a specified function
        /// </summary>
        /// <param name="callingFunctionName">Called function</param>
        /// <param name="parametersArray">Passed parameters (out params are last and they must be packed in array)</param>
        /// <returns>Function return value</returns>
        public Object ExecuteFunction(string callingFunctionName, ref Object[] parametersArray)
        {
            // Trace and fail if the container for the set-up is not specified (invalid)
            if (string.IsNullOrWhiteSpace(callingFunctionName))
            {
                throw new ArgumentException("'callingFunctionName' cannot be null or empty", "callingFunctionName");
            }

            Object returnValue = null;
            // Check if the container assembly instance is instantiated..
            if (this.ContainerAssemblyInstance != null)
            {
                // ContainerAssembly.ExecuteFunction takes the class type name, the function name,
                // and the caller's array by ref.
                MethodInfo methodInfo = ContainerAssemblyType.GetMethod(GUIContainerAssemblyLoader.ContainerAssemblyMembers.MethodExecuteFunction);
                Object[] parameters = { this._businessObjectClassType, callingFunctionName, parametersArray };

                if (methodInfo != null)
                {
                    // Call a function on the loaded assembly
                    try
                    {
                        // Business object exceptions arrive wrapped in TargetInvocationException;
                        // both layers are traced and the wrapper is rethrown unchanged.
                        returnValue = methodInfo.Invoke(this.ContainerAssemblyInstance, parameters);
                    }
                    catch (Exception exception)
                    {
                        Trace.WriteLine(exception.ToString());
                        if (exception.InnerException != null)
                        {
                            Trace.WriteLine(exception.InnerException.ToString());
                        }
                        throw;
                    }
                }
                // parameters always has three elements. After Invoke its last slot holds the array
                // returned from the child domain, carrying any ref and out values the business
                // object set.
                if (parameters.Length > 0)
                {
                    parametersArray = parameters[parameters.Length - 1] as Object[];
                }

            }
            else
            {
                throw new System.NullReferenceException("'ContainerAssemblyInstance' was not loaded, use 'CreateContainerAssemblyLoader' function");
            }
            return returnValue;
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
            Assembly assemblyResult = null;
            
            string assemblyFullName = args.Name;

            Trace.WriteLine(string.Format("ContainerAssembly::CurrentDomain_AssemblyResolve: {0}", assemblyFullName));
            
            parseAssemblyName(assemblyFullName,
                              out partialAssemblyName, out culture, out version, out publicKeyToken);

            // Same rule as in ContainerAssembly: a token ending in "null" returns null without any
            // lookup.
            if (publicKeyToken != null && publicKeyToken.ToLower().EndsWith("null"))
            {
                handled = true;
            }

            if (handled == false)
            {
                assemblyResult = null;
                // Only the loader is resolved here, by exact case-sensitive simple name. Repeated
                // LoadFrom of the same path returns the assembly already loaded.
                if (partialAssemblyName == SetupToolingDomainAssemblyLoader)
                {
                    assemblyResult = System.Reflection.Assembly.LoadFrom(this.AssemblyLoaderPath);
                }
            }

            return assemblyResult;
        }

        /// <summary>
        /// Parses assembly name in its parameters
        /// </summary>
        /// <param name="fullName">Input - full assembly name</param>
        /// <param name="assemblyName"> Output - Assembly plain name</param>
        /// <param name="culture"> Output - optional, Assembly culture</param>
        /// <param name="version"> Output - optional, Assembly version</param>
        /// <param name="publicKeyToken"> Output - optional, Assembly PublicKeyToken</param>
        private void parseAssemblyName(string fullName,
                                       out string assemblyName, out string culture, out string version, out string publicKeyToken)
        {
            culture = null;
            version = null;
            publicKeyToken = null;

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
                            Trace.WriteLine("Unknown assembly name parameter");
                            break;
                        }
                }
            }
        }


        #region IDisposable Members
        /// <summary>
        /// Release resources
        /// </summary>
        public void Dispose()
        {
            ContainerAssemblyInstance = null;
            ContainerAssemblyType = null;

            // Guarded by the domain field, so a second Dispose skips the unhook and unload; the
            // lifetime sponsor is unregistered on every call.
            if (_localAppDomain != null)
            {
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
                // The domain is passed as state and the field cleared at once, so the pool thread
                // does not depend on this object's fields.
                ThreadPool.QueueUserWorkItem((state) => DoDomainUnload((AppDomain)state), _localAppDomain);
                _localAppDomain = null;
            }

            UnregisterLifetimeService();
        }

        /// <summary>
        /// Does UnloadDomain in a separated thread because Windows Assemblies cannot use this feature (AppDomain.CurrentDomain.Unload hangs).
        /// </summary>
        /// <param name="appDomain">AppDomain to be unloaded</param>
        private void DoDomainUnload(AppDomain appDomain)
        {
            // Any exception from Unload, such as CannotUnloadAppDomainException, is dropped;
            // nothing reports whether the domain went away.
            try
            {
                // Workaround...Win OS doesn't support AppDomain Unloading for assemblies loading 
                AppDomain.Unload(appDomain);
            }
            catch (Exception)
            {
                // This thread test may throw 'unrevelant' exception (Windows OS doesn't support Appdomain unloading of assemblies loaded using Assembly.Load(Full)
            }
        }
        #endregion

        #region Remote class management
        /// <summary>
        /// Remote class lifetime management
        /// </summary>
        /// <returns>Remote class lifetime management</returns>
        public override object InitializeLifetimeService()
        {
            Object obj = base.InitializeLifetimeService();

            // Same lease handling as ContainerAssembly; Dispose reverses it through
            // UnregisterLifetimeService.
            RemotingLifetimeSponsor.RegisterSponsor(obj as ILease);

            return obj;
        }

        internal void UnregisterLifetimeService()
        {
            RemotingLifetimeSponsor.UnregisterSponsor(this);
        }
        #endregion
    }
}
