/*
 * Matches the offline list except for its last entry, which names the online parameter menu
 * instead of the offline one.
 */
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	internal class OnlineIdentificationAreaMenuItemsList : IEDDMenuItemsListProvider
	{
		public MenuListItem[] GetList()
		{
			return new MenuListItem[]
			{
				new MenuMenuListItem("IdentificationAreaMenuImageLeft"),
				new MenuMenuListItem("IdentificationAreaMenuImageRight"),
				new MenuMenuListItem("OnlineIdentificationAreaParameters"),
			};
		}
	}
}
