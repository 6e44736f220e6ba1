/*
 * Static helpers that turn a setup status into XML text and back through XMLHelper. A
 * ContainerStatus is first converted with ToSetupStatus. Deserialize returns null when the result
 * is not a SetupStatus.
 */
using ZenbeFen.SetupTooling.XML.Status;

namespace ZenbeFen.SetupTooling.XML
{
    public static class SetupStatusSerializer
    {
        public static string Serialize(SetupStatus setupStatus)
        {
            return XMLHelper.Serialize(setupStatus, typeof(SetupStatus));
        }

        public static string Serialize(ContainerStatus containerStatus)
        {
            return Serialize(containerStatus.ToSetupStatus());
        }

        public static SetupStatus Deserialize(string xmlSetupStatus)
        {
            return XMLHelper.Deserialize(xmlSetupStatus, typeof(SetupStatus)) as SetupStatus;
        }
    }
}
