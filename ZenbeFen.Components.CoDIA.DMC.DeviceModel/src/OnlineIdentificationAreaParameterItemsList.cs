/*
 * Returns the online identification parameters split into three columns by two
 * ColumnbreakMenuListItem entries.
 */
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	internal class OnlineIdentificationAreaParameterItemsList : IEDDMenuItemsListProvider
	{
		public MenuListItem[] GetList()
		{
			// The argument of each break equals that break's own position in the array, 3 and 7,
			// so adding an item before a break shifts that position.
			return new MenuListItem[]
			{
				// column 1
				new ParameterMenuListItem("P_ENP_DeviceTag"),
				new ParameterMenuListItem("P_ENP_DeviceName"),
				new ParameterMenuListItem("P_ActStateAmpel"),
				new ColumnbreakMenuListItem(3),
				// column 2
				new ParameterMenuListItem("P_VALUE_CurrOutput"),
				new ParameterMenuListItem("P_VALUE_MainAct"),
				new ParameterMenuListItem("P_VALUE_TempAct"),
				new ColumnbreakMenuListItem(7),
				// column 3
				new ParameterMenuListItem("P_Curr_Diag"),
			};
		}
	}
}
