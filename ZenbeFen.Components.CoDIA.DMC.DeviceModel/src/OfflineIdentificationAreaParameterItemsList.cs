/*
 * Returns the two parameters shown in the offline identification area, the device tag followed by
 * the device name, in that order.
 */
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	internal class OfflineIdentificationAreaParameterItemsList : IEDDMenuItemsListProvider
	{
		public MenuListItem[] GetList()
		{
			return new MenuListItem[]
			{
				new ParameterMenuListItem("P_ENP_DeviceTag"),
				new ParameterMenuListItem("P_ENP_DeviceName"),
			};
		}
	}
}
