/*
 * Sets the Visible flag of menus and parameters from whether the current dataset is online or
 * offline. Each class is a DeviceAttributeDependency whose DoCalculate writes
 * calcInfo.Target.Visible. The three rules with logic differ in where they read the state: the
 * menu rule takes it from its first input, while the parameter rules read calcInfo.DatasetState
 * directly. So only the menu rule depends on the path its attribute declares. The remaining
 * classes override nothing.
 */
using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    #region Dataset state

    /// <summary>
    /// Shows a menu only in an online dataset. The attribute's first path gives
    /// $.DatasetState.IsOnlineDataset.
    /// </summary>
    class MenuOnline_Visibility : DeviceAttributeDependency
    {
        public override void DoCalculate(CalcInfo calcInfo)
        {
            // Inputs[0] must hold a boxed bool; any other input type makes this cast throw.
            calcInfo.Target.Visible = (bool)calcInfo.Inputs[0];
        }
    }

    /// <summary>
    /// Shows a parameter only in an online dataset.
    /// </summary>
    class Online_Visibility : DeviceAttributeDependency
    {
        public override void DoCalculate(CalcInfo calcInfo)
        {
            // Reads the dataset state on every calculation, so no input path is needed.
            calcInfo.Target.Visible = calcInfo.DatasetState.IsOnlineDataset;
        }
    }

    /// <summary>
    /// Shows a parameter only in an offline dataset.
    /// </summary>
    class Offline_Visibility : DeviceAttributeDependency
    {
        public override void DoCalculate(CalcInfo calcInfo)
        {
            // Reads IsOfflineDataset instead of negating IsOnlineDataset, since the two are
            // separate properties.
            calcInfo.Target.Visible = calcInfo.DatasetState.IsOfflineDataset;
        }
    }

    #endregion

    #region Rules whose logic the model does not state

    // Nothing in the model states when these show their data object or which choices they hide,
    // so each keeps the framework's default: the object and all its choices stay shown.
    class LocalPresetIsExecuted_Visibility : DeviceAttributeDependency
    {
    }

    /// <summary>
    /// M_DUMMY's list is empty, so with this default the menu stays shown with no items.
    /// </summary>
    class M_DUMMY_Visibility : DeviceAttributeDependency
    {
    }

    class M_INTERNAL_Visibility : DeviceAttributeDependency
    {
    }

    class M_MESSWERT_Visibility : DeviceAttributeDependency
    {
    }

    class M_SETUP_EXTSETUP_DI_Visibility : DeviceAttributeDependency
    {
    }

    class M_SETUP_EXTSETUP_RELAY_Visibility : DeviceAttributeDependency
    {
    }

    class P_ActStateAmpel_Visibility : DeviceAttributeDependency
    {
    }

    class P_CALINFO_Count_Visibility : DeviceAttributeDependency
    {
    }

    class P_Curr_Diag_Visibility : DeviceAttributeDependency
    {
    }

    class P_Curr_FC_Diag_Text_Visibility : DeviceAttributeDependency
    {
    }

    class P_Diag_01_Visibility : DeviceAttributeDependency
    {
    }

    class P_Diag_02_Visibility : DeviceAttributeDependency
    {
    }

    class P_Diag_03_Visibility : DeviceAttributeDependency
    {
    }

    class P_Diag_04_Visibility : DeviceAttributeDependency
    {
    }

    class P_Diag_05_Visibility : DeviceAttributeDependency
    {
    }

    class P_Diag_06_Visibility : DeviceAttributeDependency
    {
    }

    class P_ENP_DeviceName_Visibility : DeviceAttributeDependency
    {
    }

    class P_ENP_DeviceTag_Visibility : DeviceAttributeDependency
    {
    }

    class P_IN_Format_Visibility : DeviceAttributeDependency
    {
    }

    class P_OPTime_SensorType_Visibility : DeviceAttributeDependency
    {
    }

    class P_OPTIME_Time_Visibility : DeviceAttributeDependency
    {
    }

    class P_OPTIME_TimeOver_5C_Visibility : DeviceAttributeDependency
    {
    }

    class P_OPTIME_TimeOver_40C_Visibility : DeviceAttributeDependency
    {
    }

    /// <summary>
    /// Like the other relay rules here, it keeps the default for every relay.
    /// </summary>
    class P_Relay_Assign_Visibility : DeviceAttributeDependency
    {
    }

    class P_Relay_SetPoint_Visibility : DeviceAttributeDependency
    {
    }

    class P_Relay_SetPoint2_Visibility : DeviceAttributeDependency
    {
    }

    class P_Relay_Mode_Visibility : DeviceAttributeDependency
    {
    }

    class P_Relay_Unit_Visibility : DeviceAttributeDependency
    {
    }

    class P_SENS_DeviceOrderIden_Visibility : DeviceAttributeDependency
    {
    }

    class P_SENS_FirmwareVersion_Visibility : DeviceAttributeDependency
    {
    }

    class P_SENSSPEC_MinTemp_Visibility : DeviceAttributeDependency
    {
    }

    class P_SIMU_Relais1_Visibility : DeviceAttributeDependency
    {
    }

    class P_SYSTEM_AccessCode_Visibility : DeviceAttributeDependency
    {
    }

    class P_SYSTEM_UnitTempDiff_Visibility : DeviceAttributeDependency
    {
    }

    /// <summary>
    /// en_Units_List serves the main unit, so with this default all four values, 1, 8, 12 and 16,
    /// stay offered.
    /// </summary>
    class P_IN_MainUnit_ChoiceVisibility : DeviceAttributeDependency
    {
    }

    /// <summary>
    /// The temperature unit shares en_Units_List, so it also keeps all four values.
    /// </summary>
    class P_SYSTEM_TempUnit_ChoiceVisibility : DeviceAttributeDependency
    {
    }

    /// <summary>
    /// No relay function choice is hidden.
    /// </summary>
    class P_Relay_Function_ChoiceVisibility : DeviceAttributeDependency
    {
    }

    #endregion
}
