/*
 * A single shared sponsor keeps remoting leases alive: RegisterSponsor attaches it to a lease, and
 * whenever that lease is about to expire the runtime asks it for a renewal, which is three minutes
 * each time. UnregisterSponsor finds an object's lease, grants it one last 30-second renewal and
 * then detaches the sponsor so the lease can run out. RegistrableAssemblyLoader registers in
 * InitializeLifetimeService and unregisters in Dispose. ToString formats a lease's settings for
 * tracing.
 */
using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader
{
    public class RemotingLifetimeSponsor : ISponsor
    {
        #region implementation of ISponsor

        /// <summary>
        /// Returned on every renewal request, so a registered lease keeps being extended in
        /// three-minute steps.
        /// </summary>
        static readonly TimeSpan _SponsorTime = TimeSpan.FromMinutes(3);
        static readonly TimeSpan _FinalLeaseTimeAfterUnregister = TimeSpan.FromSeconds(30);

        TimeSpan ISponsor.Renewal(ILease lease)
        {
            Trace.WriteLine($"{nameof(RemotingLifetimeSponsor)}: Renewal {_SponsorTime.ToString()}");
            return _SponsorTime;
        }

        #endregion

        #region static fields

        /// <summary>
        /// One instance serves every lease; UnregisterSponsor can remove it only because it is the
        /// same object RegisterSponsor added.
        /// </summary>
        private static RemotingLifetimeSponsor _SponsorInstance = new RemotingLifetimeSponsor();

        #endregion

        #region public static

        public static void RegisterSponsor(ILease lease)
        {
            Trace.WriteLine($"{nameof(RemotingLifetimeSponsor)}: RegisterSponsor");
            lease.Register(_SponsorInstance);
        }

        public static void UnregisterSponsor(MarshalByRefObject obj)
        {
            // Objects whose lifetime service is not an ILease are skipped.
            ILease lease = RemotingServices.GetLifetimeService(obj) as ILease;
            if (lease != null)
            {
                // set a reasonable interval for final renewal so the loaded assembly can run some time to do final operations
                lease.Renew(_FinalLeaseTimeAfterUnregister);
                // Renew runs before Unregister so the lease still has 30 seconds left once nothing
                // will extend it.
                lease.Unregister(_SponsorInstance);
                Trace.WriteLine($"{nameof(RemotingLifetimeSponsor)}: UnregisterSponsor");
            }
        }
        /// <summary>
        /// Static helper, separate from object.ToString; a null lease yields a fixed placeholder.
        /// </summary>
        public static string ToString(ILease lease)
        {
            string result;
            if (lease != null)
            {
                result =
                    "Lease:" + Environment.NewLine +
                    "\tHashCode: " + lease.GetHashCode().ToString() + Environment.NewLine +
                    "\tCurrentState: " + lease.CurrentState.ToString() + Environment.NewLine +
                    "\tInitialLeaseTime: " + lease.InitialLeaseTime.ToString() + Environment.NewLine +
                    "\tCurrentLeaseTime: " + lease.CurrentLeaseTime.ToString() + Environment.NewLine +
                    "\tRenewOnCallTime: " + lease.RenewOnCallTime.ToString() + Environment.NewLine +
                    "\tSponsorshipTimeout: " + lease.SponsorshipTimeout.ToString();
            }
            else
            {
                result = "Lease: <null>";
            }
            return result;
        }
        #endregion
    }
}
