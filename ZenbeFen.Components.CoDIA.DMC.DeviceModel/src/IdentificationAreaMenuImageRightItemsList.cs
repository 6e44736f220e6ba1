/*
 * Supplies a one-entry menu list: the image held by the AreaMenuImageRight_Image field of
 * DatasetImagesContainer, reached by a path.
 */
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	internal class IdentificationAreaMenuImageRightItemsList : IEDDMenuItemsListProvider
	{
		public MenuListItem[] GetList()
		{
			return new MenuListItem[]
			{
				new ImageMenuListItem("$.ImageContainer.AreaMenuImageRight_Image"),
			};
		}
	}
}
