using BaseDefinitions;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.XML.Status;
using System.IO.Packaging;
using System.Linq;
namespace ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner
{
    /// <summary>
    /// Class to repair broken container file, reinstall packages in case of broken container.
    /// </summary>
    internal class ContainerRepairer
    {
        /// <summary>
        /// The setup container business object
        /// </summary>
        private readonly BusinessObject _setupContainerBO;
        /// <summary>
        /// The _logger
        /// </summary>
        private readonly ISetupLogging _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerRepairer"/> class.
        /// </summary>
        internal ContainerRepairer(ISetupLogging logger)
        {
            this._setupContainerBO = new BusinessObject();
            this._logger = logger;
        }
        /// <summary>
        /// Repairs the specified target container path.
        /// </summary>
        /// <param name="targetContainerPath">The target container path.</param>
        /// <returns></returns>
        internal uint Repair(string targetContainerPath, DelegateCallbackNotification callbackNotification)
        {
            string xmlSetupStatus;
            // Initialization uses LCID 1033 and no source container; the status it returns decides
            // whether any repair step runs at all.
            _setupContainerBO.Initialize(this._logger, targetContainerPath, null, 1033, out xmlSetupStatus);
            SetupStatus objSetupStatus = SetupStatusSerializer.Deserialize(xmlSetupStatus);
            // A non-zero status skips repair, reset and install, but Close still runs and that
            // non-zero code is returned.
            if (objSetupStatus.StatusCode == 0)
            {
                // first trigger repair of the container
                _setupContainerBO.Repair(callbackNotification, out xmlSetupStatus);
                // second reset all activated features to mark them as not activatied
                this.SetAllFeaturesToNotActivated(out xmlSetupStatus);
                // Only the status from the feature-list write is checked here; the status returned
                // by Repair is overwritten without being inspected.
                objSetupStatus = SetupStatusSerializer.Deserialize(xmlSetupStatus);
                if (objSetupStatus.StatusCode == 0)
                {
                    // third reinstall all features
                    _setupContainerBO.Install(callbackNotification, out xmlSetupStatus);
                    // check status
                    objSetupStatus = SetupStatusSerializer.Deserialize(xmlSetupStatus);
                }   // if (objSetupStatus.StatusCode == 0)
            }   // if (objSetupStatus.StatusCode == 0)
            // Close is reached on every path that does not throw, so the container is released
            // after success and after an early failure alike.
            _setupContainerBO.Close();
            // return status
            return objSetupStatus.StatusCode;
        }   // internal uint Repair(string targetContainerPath)

        /// <summary>
        /// Marks every feature item as not available so the following Install treats all features
        /// as new and reinstalls them.
        /// </summary>
        private void SetAllFeaturesToNotActivated(out string xmlSetupStatus)
        {
            // get feature list
            string xmlFeatureList;
            // The status produced here is replaced by the SetFeatureList call, so only the write
            // result reaches the caller.
            _setupContainerBO.GetFeatureList(out xmlFeatureList, out xmlSetupStatus);
            var objFeatureList = XMLHelper.Deserialize(xmlFeatureList, typeof(XML.Interface.FeatureList)) as XML.Interface.FeatureList;
            // An empty or unparsable list is still serialized and written back unchanged, so a
            // missing list does not stop the repair.
            if ((objFeatureList != null) && (objFeatureList.Feature != null))
            {
                // set all feature items to the state 'not available'
                foreach (var item in objFeatureList.Feature.SelectMany(feature => feature.FeatureItem))
                {
                    // The Specified flag must be set or the XML serializer omits NewState and the
                    // change is lost.
                    item.NewStateSpecified = true;
                    item.NewState = XML.Interface.PackageStateType.notavailable;

                }
            }

            // serialize feature list

            xmlFeatureList = XMLHelper.Serialize(objFeatureList, typeof(XML.Interface.FeatureList));
            _setupContainerBO.SetFeatureList(xmlFeatureList, out xmlSetupStatus);
        }
    }   // internal class ContainerRepairer
}   // namespace ZenbeFen.SetupTooling.SetupContainerFunctions.InstallationCleaner
