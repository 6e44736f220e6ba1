/*
 * Registers and unregisters assembly files for COM, and installs or removes them in the global
 * assembly cache. The class is a MarshalByRefObject with an AutoDual class interface, so it can be
 * called across domains or from COM. Register and Unregister load the file into the current
 * AppDomain with LoadFrom and then call RegistrationServices. The GAC methods use
 * EnterpriseServices Publish. Exceptions from loading, registration or GAC calls reach the caller
 * unchanged, because each catch only rethrows. Dispose releases the remoting lifetime sponsor
 * registered in InitializeLifetimeService.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Lifetime;

namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    /// <summary>
    /// This class represents a registrable assembly
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class RegistrableAssembly : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Register an assembly
        /// </summary>
        public bool Register(string assemblyFilename)
        {
            // Stays false if RegisterAssembly finds no types to register.
            bool ret = false;

            // register this assembly to the COM object...
            RegistrationServices rs = new RegistrationServices();
            Trace.Assert(rs != null, string.Format("Cannot instantiate RegistrationServices"));

            Assembly assembly = null;

            try
            {
                // LoadFrom loads the file into the current AppDomain, where it stays until that
                // domain is unloaded.
                assembly = Assembly.LoadFrom(assemblyFilename);
            }
            catch (Exception)
            {
                throw;
            }
            Trace.Assert(assembly != null, string.Format("Cannot load assembly '{0}'", assemblyFilename));

            try
            {
                // SetCodeBase writes the assembly's file location into the registry, so COM
                // clients can locate it outside the GAC. The result is true only when some types
                // were registered.
                ret = rs.RegisterAssembly(assembly, AssemblyRegistrationFlags.SetCodeBase);
            }
            catch (Exception)
            {
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Unregister an assembly
        /// </summary>
        public bool Unregister(string assemblyFilename)
        {
            bool ret = false;

            // unregister this assembly from the COM object...
            RegistrationServices rs = new RegistrationServices();
            Trace.Assert(rs != null, string.Format("Cannot instantiate RegistrationServices"));

            Assembly assembly = null;

            try
            {
                // The assembly must load again here, because UnregisterAssembly works on the
                // loaded types.
                assembly = Assembly.LoadFrom(assemblyFilename);
            }
            catch (Exception)
            {
                throw;
            }
            Trace.Assert(assembly != null, string.Format("Cannot load assembly '{0}'", assemblyFilename));

            try
            {
                // Returns true only when some types were unregistered.
                ret = rs.UnregisterAssembly(assembly);
            }
            catch (Exception)
            {
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Registers an assembly in the global assembly cache
        /// </summary>
        /// <param name="assemblyFilename"></param>
        /// <returns></returns>
        public bool GACRegister(string assemblyFilename)
        {
            bool result = false;

            System.EnterpriseServices.Internal.Publish gacReg = new System.EnterpriseServices.Internal.Publish();
            Trace.Assert(gacReg != null, string.Format("Cannot instantiate EnterpriseServices.Internal.Publish"));

            // check if the file exists
            if (File.Exists(assemblyFilename))
            {
                try
                {
                    // install this assembly in the global assembly cache...
                    gacReg.GacInstall(assemblyFilename);
                    Trace.WriteLine(string.Format("Assembly '{0}' added in global assembly cache", assemblyFilename));
                    // This is reached only when GacInstall returns without throwing.
                    result = true;
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return result;
        }

        /// <summary>
        /// Unregisters an assembly from the global assembly cache
        /// </summary>
        /// <param name="assemblyFilename"></param>
        /// <returns></returns>
        public bool GACUnregister(string assemblyFilename)
        {
            bool result = false;

            System.EnterpriseServices.Internal.Publish gacReg = new System.EnterpriseServices.Internal.Publish();
            Trace.Assert(gacReg != null, string.Format("Cannot instantiate EnterpriseServices.Internal.Publish"));

            try
            {
                // unregister from GAC
                gacReg.GacRemove(assemblyFilename);
                Trace.WriteLine(string.Format("Assembly '{0}' removed from global assembly cache", assemblyFilename));
                // Like GACRegister, true only means GacRemove did not throw.
                result = true;
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        #region Remote class management
        /// <summary>
        /// Remote class lifetime management
        /// </summary>
        /// <returns>        ILease
        /// Remote class lifetime management</returns>
        public override object InitializeLifetimeService()
        {
            object obj = base.InitializeLifetimeService();

            // Hands the remoting lease to RegisterSponsor. The `as` cast passes null if the base
            // returns something other than an ILease.
            RemotingLifetimeSponsor.RegisterSponsor(obj as ILease);

            return obj;
        }

        internal void UnregisterLifetimeService()
        {
            // Passes this object, not the lease, to UnregisterSponsor.
            RemotingLifetimeSponsor.UnregisterSponsor(this);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Release resources
        /// </summary>
        public void Dispose()
        {
            // Dispose only ends the sponsor registration. Assemblies loaded by Register or
            // Unregister remain in the domain.
            UnregisterLifetimeService();
        }
        #endregion
    }
}
