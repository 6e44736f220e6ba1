/*
 * Extends the online menu container with one public parameter-container field.
 */
using ZenbeFen.Components.CoDIA.DMC.DeviceModel;

namespace ZenbeFen.Components.CoDIA.DeviceModel.CDI_11_34_0101_CM14DO
{
  public class OnlineDeviceModelDatasetSession : DatasetOnlineMenuContainer
  {
    /// <summary>
    /// Null until assigned; nothing here initializes it.
    /// </summary>
    public DatasetParameterContainer Parameters = null;
  }
}
