using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Lifetime;
using System.Security;
using System.Security.Policy;
using System.Security.Principal;


namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    /// <summary>
    /// AutoDual exposes a class interface to COM; this is an installer helper, not code that harms
    /// anyone.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class RegistrableAssemblyLoader : MarshalByRefObject, IDisposable
    {
        #region members

        /// <summary>
        /// Owned by this loader; set by CreateRegistrableAssembly and unloaded and cleared by
        /// Dispose.
        /// </summary>
        private AppDomain LocalAppDomain = null;                      // the AppDomain where the assembly will be created
        /// <summary>
        /// Holds the message of the last failed proxy creation, so a null result can be explained
        /// to the caller.
        /// </summary>
        public string ErrorMessage { get; private set; } = null;   

        #endregion

        #region constructors

        #endregion

        #region public methods

        // create a RegistrableAssembly object within an isolated domain
        public RegistrableAssembly CreateRegistrableAssembly(string loaderAssemblyName)
        {
            //
            // create the domain where the RegistrableAssembly will be created
            //

            // create the domain properties
            var LocalAppDomainSetup = AppDomain.CurrentDomain.SetupInformation;
            // Copies the current domain's setup, so the new domain shares its base directory but
            // will not probe it.
            LocalAppDomainSetup.DisallowApplicationBaseProbing = true;    // we don't want to probe for additional assemblies

            // define the evidence where we allow to run the load of unsigned assemblies - we are running in trusted mode after all
            var LocalAppDomainSecurityEvidence = new Evidence();
            // MyComputer zone evidence lets the new domain load assemblies from local files.
            LocalAppDomainSecurityEvidence.AddHost(new Zone(SecurityZone.MyComputer));

            // create the domain where the new RegistrationAssembly will be created
            LocalAppDomain = AppDomain.CreateDomain("RegistrableAssemblyFactory_" + Guid.NewGuid(), LocalAppDomainSecurityEvidence, LocalAppDomainSetup);


            // Stays null when creation fails; callers must check the result and read ErrorMessage.
            RegistrableAssembly result = null;
            try
            {
                //
                // create an instance of the RegistrableAssembly from within the isolated domain  
                //

                // create a proxy of a RegistrableAssembly that will be tuned into an execution domain for the assembly we want to investigate 
                result = LocalAppDomain.CreateInstanceFromAndUnwrap(loaderAssemblyName, typeof(RegistrableAssembly).FullName) as RegistrableAssembly;
            }
            catch (Exception ex)
            {
                // The exception is swallowed here; LocalAppDomain stays set so Dispose still
                // unloads it.
                ErrorMessage = ex.Message;
            }

            // The result is a proxy into LocalAppDomain and stops working once Dispose unloads
            // that domain.
            return result;
        }

        public void Dispose()
        {
            // Repeated Dispose calls skip the unload because the field is cleared after the first.
            if (this.LocalAppDomain != null)
            {
                // unload the ad-hoc assembly loader domain
                AppDomain.Unload(LocalAppDomain);
                LocalAppDomain = null;
            }

            // Without this the sponsor renews the lease every three minutes, so the proxy would
            // never expire.
            UnregisterLifetimeService();
        }
        #endregion
        #region public static
        #endregion

        #region protected methods

        #endregion

        /// <summary>
        /// Every lease handed out is sponsored, so the loader lives past the default remoting lease
        /// time.
        /// </summary>
        override public object InitializeLifetimeService()
        {
            object lease = base.InitializeLifetimeService();
            RemotingLifetimeSponsor.RegisterSponsor(lease as ILease);
            return lease;
        }


        // de-register self from the lease. this is needed because we are
        // going to an "endless" (sponsored) lease period so we need to
        // de-register the handler so the appdomain can be regularly unloaded
        // when no longer necessary
        internal void UnregisterLifetimeService()
        {
            RemotingLifetimeSponsor.UnregisterSponsor(this);
        }
    }
}
