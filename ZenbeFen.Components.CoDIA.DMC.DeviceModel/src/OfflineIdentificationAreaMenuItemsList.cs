/*
 * Lists three submenus by name, first the two image menus and then the offline parameter menu, and
 * returns them in that order.
 */
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	internal class OfflineIdentificationAreaMenuItemsList : IEDDMenuItemsListProvider
	{
		public MenuListItem[] GetList()
		{
			return new MenuListItem[]
			{
				new MenuMenuListItem("IdentificationAreaMenuImageLeft"),
				new MenuMenuListItem("IdentificationAreaMenuImageRight"),
				new MenuMenuListItem("OfflineIdentificationAreaParameters"),
			};
		}
	}
}
