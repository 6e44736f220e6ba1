/*
 * Declares offline and online device model datasets, each carrying a parameter container that its
 * constructor leaves null, and a Dataset, marked with DatasetAttribute, whose constructor hands a
 * fresh offline dataset to its base.
 */
namespace ZenbeFen.Components.CoDIA.DeviceModel.CDI_11_34_0101_CM14DO
{
    using global::CoDIA.Frameworks.DeviceApplicationModules.DeviceApplicationModuleBuilder.Attributes;

    public class OfflineDeviceModelDataset : global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.CDIOfflineDeviceModelBase
    {
        public ZenbeFen.Components.CoDIA.DMC.DeviceModel.DatasetParameterContainer Parameters;

        public OfflineDeviceModelDataset()
        {
            // Parameters stays null until other code assigns it, so anything reading it must
            // handle null.
            this.Parameters = null;
        }
    }
    public class OnlineDeviceModelDataset : global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.CDIOnlineDeviceModelBase
    {
        public ZenbeFen.Components.CoDIA.DMC.DeviceModel.DatasetParameterContainer Parameters;

        public OnlineDeviceModelDataset()
        {
            this.Parameters = null;
        }
    }
    [DatasetAttribute()]
    public class Dataset : global::CoDIA.Extension.Frameworks.DeviceApplicationModules.BaseModules.DataObjectContainerDatasetBase
    {
        /// <summary>
        /// Each Dataset gets its own new offline dataset instance, while the online type is never
        /// created here.
        /// </summary>
        public Dataset() :
                base(new OfflineDeviceModelDataset(), 0)
        {
        }
    }
}
