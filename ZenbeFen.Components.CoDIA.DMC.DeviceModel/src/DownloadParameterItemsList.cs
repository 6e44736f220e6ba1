/*
 * Builds the fixed list of device parameters, each wrapped as a ParameterMenuListItem and named by
 * its identifier string, that this provider hands out through IEDDMenuItemsListProvider. The list
 * holds 45 entries in mostly alphabetical order, and some name arrays of two elements, one entry
 * per element.
 */
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	/// <summary>
	/// Has no fields or state, so every instance returns the same contents and the order of calls
	/// does not matter.
	/// </summary>
	internal class DownloadParameterItemsList : IEDDMenuItemsListProvider
	{
		/// <summary>
		/// Allocates a new array on every call, so a caller that reorders or replaces entries
		/// affects only its own copy and not later calls.
		/// </summary>
		public MenuListItem[] GetList()
		{
			// Each relay setting appears twice, with element paths such as P_Relay_Assign[0].Value
			// and P_Relay_Assign[1].Value, so adding a third element means adding a third entry
			// for each of the eight relay names.
			return new MenuListItem[]
			{
				new ParameterMenuListItem("P_AOUT_LowerRange1"),
				new ParameterMenuListItem("P_AOUT_LowerRange2"),
				new ParameterMenuListItem("P_AOUT_SignalRange"),
				new ParameterMenuListItem("P_AOUT_UpperRange1"),
				new ParameterMenuListItem("P_AOUT_UpperRange2"),
				new ParameterMenuListItem("P_DI_Damping"),
				new ParameterMenuListItem("P_DI_LowerRange1"),
				new ParameterMenuListItem("P_DI_LowerRange2"),
				new ParameterMenuListItem("P_DI_UpperRange1"),
				new ParameterMenuListItem("P_DI_UpperRange2"),
				new ParameterMenuListItem("P_DispBrightness"),
				new ParameterMenuListItem("P_DispContrast"),
				new ParameterMenuListItem("P_DispToggle"),
				new ParameterMenuListItem("P_IN_Format"),
				new ParameterMenuListItem("P_IN_MainUnit"),
				new ParameterMenuListItem("P_ManualHold"),
				new ParameterMenuListItem("P_MiR_LowerRange1"),
				new ParameterMenuListItem("P_MiR_LowerRange2"),
				new ParameterMenuListItem("P_MiR_SignalRange"),
				new ParameterMenuListItem("P_MiR_UpperRange1"),
				new ParameterMenuListItem("P_MiR_UpperRange2"),
				new ParameterMenuListItem("P_OPTime_SensorType"),
				new ParameterMenuListItem("P_Relay_Assign[0].Value"),
				new ParameterMenuListItem("P_Relay_Assign[1].Value"),
				new ParameterMenuListItem("P_Relay_Delay[0].Value"),
				new ParameterMenuListItem("P_Relay_Delay[1].Value"),
				new ParameterMenuListItem("P_Relay_Function[0].Value"),
				new ParameterMenuListItem("P_Relay_Function[1].Value"),
				new ParameterMenuListItem("P_Relay_Hysteresis[0].Value"),
				new ParameterMenuListItem("P_Relay_Hysteresis[1].Value"),
				new ParameterMenuListItem("P_Relay_Mode[0].Value"),
				new ParameterMenuListItem("P_Relay_Mode[1].Value"),
				new ParameterMenuListItem("P_Relay_SetPoint[0].Value"),
				new ParameterMenuListItem("P_Relay_SetPoint[1].Value"),
				new ParameterMenuListItem("P_Relay_SetPoint2[0].Value"),
				new ParameterMenuListItem("P_Relay_SetPoint2[1].Value"),
				new ParameterMenuListItem("P_Relay_Unit[0].Value"),
				new ParameterMenuListItem("P_Relay_Unit[1].Value"),
				new ParameterMenuListItem("P_ResetDevice"),
				new ParameterMenuListItem("P_SYSTEM_AccessCode"),
				new ParameterMenuListItem("P_SYSTEM_AlarmSwitch"),
				new ParameterMenuListItem("P_SYSTEM_HoldRelease"),
				new ParameterMenuListItem("P_SYSTEM_Tag"),
				new ParameterMenuListItem("P_SYSTEM_TempUnit"),
				new ParameterMenuListItem("P_SYSTEM_UnitTempDiff"),
			};
		}
	}
}
