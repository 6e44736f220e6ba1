/*
 * Builds the diagnostic and expert menu trees and a flat list of upload parameters as fixed lists
 * of named items. Each class implements IEDDMenuItemsListProvider with a single GetList method
 * that creates and returns a new array on every call, so the classes hold no state and need no
 * call order. An entry is either a MenuMenuListItem, which names another menu, or a
 * ParameterMenuListItem, which names a parameter. Most menu names listed here match a provider
 * class in this file once the _List suffix is removed, so the tree can be traced by following
 * those names. The relay submenu names are the exception, because they carry an index.
 */
using CoDIA.Frameworks.DeviceApplicationModules;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;
using CoDIA_DMC_Components.DMC;
using CoDIA_DMC_Components.DMC.DTM;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    #region Diagnostic menu structures

    #region M_DIAG_SENSOR

    /// <summary>
    /// Root of the sensor diagnostics branch, with four submenu entries in a fixed display order.
    /// Each name matches one of the four sensor provider classes that follow.
    /// </summary>
    class M_DIAG_SENSOR_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            // Each call returns a fresh array, so a caller that changes the result does not affect
            // later calls.
            return new MenuListItem[]
            {
                //Sensinfo
                new MenuMenuListItem("M_DIAG_SENSOR_SENSINFO"),

                //Betriebszeit
                new MenuMenuListItem("M_DIAG_SENSOR_OPTIME"),

                //Kalibrier-Info
                new MenuMenuListItem("M_DIAG_SENSOR_CALINFO"),

                //Sensor Specification
                new MenuMenuListItem("M_DIAG_SENSOR_SENSSPEC"),
            };
        }
    }

    #endregion

    #region M_DIAG_SENSOR_SENSINFO

    /// <summary>
    /// Sensor identity data as five parameter entries. The parameter names use the P_SENS_ prefix.
    /// </summary>
    class M_DIAG_SENSOR_SENSINFO_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_SENS_DeviceOrderIden"),
                new ParameterMenuListItem("P_SENS_SerialNo"),
                new ParameterMenuListItem("P_SENS_DeviceTag"),
                new ParameterMenuListItem("P_SENS_FirmwareVersion"),
                new ParameterMenuListItem("P_SENS_HwVersion")
            };
        }
    }

    #endregion

    #region M_DIAG_SENSOR_OPTIME

    /// <summary>
    /// Operating time data for the sensor: a sensor type, the total time, four
    /// time-over-temperature counters and a count. The counters are listed as 40C, 80C, 5C, 30C, so
    /// the list order is not sorted by the temperature in the name.
    /// </summary>
    class M_DIAG_SENSOR_OPTIME_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_OPTime_SensorType"),
                new ParameterMenuListItem("P_OPTIME_Time"),
                new ParameterMenuListItem("P_OPTIME_TimeOver_40C"),
                new ParameterMenuListItem("P_OPTIME_TimeOver_80C"),
                new ParameterMenuListItem("P_OPTIME_TimeOver_5C"),
                new ParameterMenuListItem("P_OPTIME_TimeOver_30C"),
                new ParameterMenuListItem("P_OPTIME_SterilCount"),
            };
        }
    }
    #endregion

    #region M_DIAG_SENSOR_CALINFO

    /// <summary>
    /// Calibration data for the sensor, as five parameters under the P_CALINFO_ prefix.
    /// </summary>
    class M_DIAG_SENSOR_CALINFO_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_CALINFO_Count"),
                new ParameterMenuListItem("P_CALINFO_Slope"),
                new ParameterMenuListItem("P_CALINFO_DeltaSlope"),
                new ParameterMenuListItem("P_CALINFO_TempCalOff"),
                new ParameterMenuListItem("P_CALINFO_Zeropoint"),
            };
        }
    }

    #endregion

    #region M_DIAG_SENSOR_SENSSPEC

    /// <summary>
    /// Sensor specification limits, as minimum and maximum pairs for O2 and for temperature.
    /// </summary>
    class M_DIAG_SENSOR_SENSSPEC_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_SENSSPEC_MinO2"),
                new ParameterMenuListItem("P_SENSSPEC_MaxO2"),
                new ParameterMenuListItem("P_SENSSPEC_MinTemp"),
                new ParameterMenuListItem("P_SENSSPEC_MaxTemp"),
            };
        }
    }

    #endregion

    #region M_DIAG_SIMU

    /// <summary>
    /// Simulation menu with two analog outputs, two relays and one DO entry. The same five
    /// parameter names also appear in UploadParameterItemsList.
    /// </summary>
    class M_DIAG_SIMU_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_SIMU_AO1"),
                new ParameterMenuListItem("P_SIMU_AO2"),
                new ParameterMenuListItem("P_SIMU_Relais1"),
                new ParameterMenuListItem("P_SIMU_Relais2"),
                new ParameterMenuListItem("P_SIMU_DO"),
            };
        }
    }

    #endregion

    #region M_DIAG_RESETDEV

    /// <summary>
    /// Reset menu with a single parameter entry, P_ResetDevice, which UploadParameterItemsList also
    /// contains.
    /// </summary>
    class M_DIAG_RESETDEV_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_ResetDevice"),
            };
        }
    }

    #endregion

    #endregion

    #region Expert menu structures

    #region M_EXPERT
    /// <summary>
    /// Root of the expert branch. A parameter entry comes first, ahead of the five submenus, so
    /// P_SERVICECODE is the first item of this menu.
    /// </summary>
    class M_EXPERT_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_SERVICECODE"),
                new MenuMenuListItem("M_EXPERT_ESYSTEM"),
                new MenuMenuListItem("M_EXPERT_EINPUT"),
                new MenuMenuListItem("M_EXPERT_EOUTPUT"),
                new MenuMenuListItem("M_EXPERT_EAPP"),
                new MenuMenuListItem("M_EXPERT_EDIAG")
            };
        }
    }
    #endregion

    #region M_EXPERT_ESYSTEM
    /// <summary>
    /// Returns a zero-length array, so this submenu has no entries. A caller iterating the result
    /// sees nothing rather than null.
    /// </summary>
    class M_EXPERT_ESYSTEM_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
              
            };
        }
    }
    #endregion

    #region M_EXPERT_EINPUT
    /// <summary>
    /// Returns a zero-length array, like the system submenu.
    /// </summary>
    class M_EXPERT_EINPUT_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
              
            };
        }
    }
    #endregion

    #region M_EXPERT_EOUTPUT
    /// <summary>
    /// The only menu list built in code rather than from an initializer, because part of it grows
    /// with the number of relays.
    /// </summary>
    class M_EXPERT_EOUTPUT_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            //Erhöhen der Relaisanzahl muss angepasst werden
            var list = new MenuListItem[2+2];

            // The two fixed submenus take slots 0 and 1, so the relay entries start at offset 2.
            list[0] = new MenuMenuListItem("M_EXPERT_EOUTPUT_EAOUT");
            list[1] = new MenuMenuListItem("M_EXPERT_EOUTPUT_EDI");

            // The loop bound 2 must equal the second term of the array size 2+2. If only one of
            // the two is raised, the loop writes past the end of the array and throws
            // IndexOutOfRangeException. If only the size is raised, the extra slots stay null.
            for (int i = 0; i < 2; i++)
            {
                // The relay index is embedded in the menu name. For i = 0 this writes
                // "M_EXPERT_EOUTPUT_ERELAY[0].Menu" into list[2], and for i = 1 it writes
                // "M_EXPERT_EOUTPUT_ERELAY[1].Menu" into list[3].
                list[i + 2] = new MenuMenuListItem("M_EXPERT_EOUTPUT_ERELAY[" + i + "].Menu");
            }

            // Result for two relays: EAOUT, EDI, relay 0, relay 1.
            return list;
        }
    }
    #endregion

    #region M_EXPERT_EOUTPUT_EAOUT
    /// <summary>
    /// Returns a zero-length array, so the analog output submenu lists nothing.
    /// </summary>
    class M_EXPERT_EOUTPUT_EAOUT_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
              
            };
        }
    }
    #endregion

    #region M_EXPERT_EOUTPUT_EDI
    /// <summary>
    /// Returns a zero-length array, so the EDI submenu lists nothing.
    /// </summary>
    class M_EXPERT_EOUTPUT_EDI_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
              
            };
        }
    }
    #endregion

    #region M_EXPERT_EOUTPUT_ERELAY
    /// <summary>
    /// Returns a zero-length array. Its class name has no index, while the names built in
    /// M_EXPERT_EOUTPUT_List carry [i].Menu.
    /// </summary>
    class M_EXPERT_EOUTPUT_ERELAY_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
              
            };
        }
    }
    #endregion

    #region M_EXPERT_EAPP
    /// <summary>
    /// Application submenu with two entries, whose names match the two provider classes that
    /// follow.
    /// </summary>
    class M_EXPERT_EAPP_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new MenuMenuListItem("M_EXPERT_EAPP_EFACDEF"),
                new MenuMenuListItem("M_EXPERT_EAPP_EMANHOLD")
            };
        }
    }
    #endregion

    #region M_EXPERT_EAPP_EFACDEF
    /// <summary>
    /// Returns a zero-length array, so this submenu lists nothing.
    /// </summary>
    class M_EXPERT_EAPP_EFACDEF_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
              
            };
        }
    }
    #endregion

    #region M_EXPERT_EAPP_EMANHOLD
    /// <summary>
    /// Returns a zero-length array, so this submenu lists nothing.
    /// </summary>
    class M_EXPERT_EAPP_EMANHOLD_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
              
            };
        }
    }
    #endregion

    #region M_EXPERT_EDIAG
    /// <summary>
    /// Returns a zero-length array, so the expert diagnostics submenu lists nothing.
    /// </summary>
    class M_EXPERT_EDIAG_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
              
            };
        }
    }
    #endregion

    #endregion

    #region UploadParameterItemsList
    /// <summary>
    /// Flat list of parameters only, with no submenus, drawn from analog output, DI, display,
    /// device name plate (ENP), input, relay, simulation and system settings.
    /// </summary>
    class UploadParameterItemsList : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            // The size 60 must equal the number of assignments below, which fill slots 0 through
            // 59 exactly. To add a parameter, raise this count and use the next free index.
            // Writing past 59 throws IndexOutOfRangeException, and any slot left unassigned stays
            // null in the returned array.
            var list = new MenuListItem[60];

            // Entries are grouped by name prefix, so related settings such as the analog output
            // ranges sit next to each other.
            list[0] = new ParameterMenuListItem("P_AOUT_LowerRange1");
            list[1] = new ParameterMenuListItem("P_AOUT_LowerRange2");
            list[2] = new ParameterMenuListItem("P_AOUT_SignalRange");
            list[3] = new ParameterMenuListItem("P_AOUT_UpperRange1");
            list[4] = new ParameterMenuListItem("P_AOUT_UpperRange2");
            list[5] = new ParameterMenuListItem("P_DI_Damping");
            list[6] = new ParameterMenuListItem("P_DI_LowerRange1");
            list[7] = new ParameterMenuListItem("P_DI_LowerRange2");
            list[8] = new ParameterMenuListItem("P_DI_UpperRange1");
            list[9] = new ParameterMenuListItem("P_DI_UpperRange2");
            list[10] = new ParameterMenuListItem("P_DispBrightness");
            list[11] = new ParameterMenuListItem("P_DispContrast");
            list[12] = new ParameterMenuListItem("P_DispToggle");
            list[13] = new ParameterMenuListItem("P_Download");
            list[14] = new ParameterMenuListItem("P_ENP_DeviceFwRevision");
            list[15] = new ParameterMenuListItem("P_ENP_DeviceName");
            list[16] = new ParameterMenuListItem("P_ENP_DeviceOrderIdent");
            list[17] = new ParameterMenuListItem("P_ENP_DeviceTag");
            list[18] = new ParameterMenuListItem("P_ENP_ENPVersion");
            list[19] = new ParameterMenuListItem("P_ENP_ManufactorName");
            list[20] = new ParameterMenuListItem("P_ENP_ManufacturerID");
            list[21] = new ParameterMenuListItem("P_ENP_ModulID");
            list[22] = new ParameterMenuListItem("P_ENP_SerialNumber");
            list[23] = new ParameterMenuListItem("P_IN_Format");
            list[24] = new ParameterMenuListItem("P_IN_MainUnit");
            list[25] = new ParameterMenuListItem("P_ManualHold");
            list[26] = new ParameterMenuListItem("P_MiR_LowerRange1");
            list[27] = new ParameterMenuListItem("P_MiR_LowerRange2");
            list[28] = new ParameterMenuListItem("P_MiR_SignalRange");
            list[29] = new ParameterMenuListItem("P_MiR_UpperRange1");
            list[30] = new ParameterMenuListItem("P_MiR_UpperRange2");
            list[31] = new ParameterMenuListItem("P_OPTime_SensorType");
            // Relay settings come in pairs, indexed [0] and [1], for the same two relays that
            // M_EXPERT_EOUTPUT_List loops over. Each setting uses two consecutive slots, from 32
            // through 47, so a third relay would need one more slot per setting.
            list[32] = new ParameterMenuListItem("P_Relay_Assign[0].Value");
            list[33] = new ParameterMenuListItem("P_Relay_Assign[1].Value");
            list[34] = new ParameterMenuListItem("P_Relay_Delay[0].Value");
            list[35] = new ParameterMenuListItem("P_Relay_Delay[1].Value");
            list[36] = new ParameterMenuListItem("P_Relay_Function[0].Value");
            list[37] = new ParameterMenuListItem("P_Relay_Function[1].Value");
            list[38] = new ParameterMenuListItem("P_Relay_Hysteresis[0].Value");
            list[39] = new ParameterMenuListItem("P_Relay_Hysteresis[1].Value");
            list[40] = new ParameterMenuListItem("P_Relay_Mode[0].Value");
            list[41] = new ParameterMenuListItem("P_Relay_Mode[1].Value");
            list[42] = new ParameterMenuListItem("P_Relay_SetPoint[0].Value");
            list[43] = new ParameterMenuListItem("P_Relay_SetPoint[1].Value");
            list[44] = new ParameterMenuListItem("P_Relay_SetPoint2[0].Value");
            list[45] = new ParameterMenuListItem("P_Relay_SetPoint2[1].Value");
            list[46] = new ParameterMenuListItem("P_Relay_Unit[0].Value");
            list[47] = new ParameterMenuListItem("P_Relay_Unit[1].Value");
            // The reset and simulation parameters here are the same names that the diagnostic
            // menus list.
            list[48] = new ParameterMenuListItem("P_ResetDevice");
            list[49] = new ParameterMenuListItem("P_SIMU_AO1");
            list[50] = new ParameterMenuListItem("P_SIMU_AO2");
            list[51] = new ParameterMenuListItem("P_SIMU_DO");
            list[52] = new ParameterMenuListItem("P_SIMU_Relais1");
            list[53] = new ParameterMenuListItem("P_SIMU_Relais2");
            list[54] = new ParameterMenuListItem("P_SYSTEM_AccessCode");
            list[55] = new ParameterMenuListItem("P_SYSTEM_AlarmSwitch");
            list[56] = new ParameterMenuListItem("P_SYSTEM_HoldRelease");
            list[57] = new ParameterMenuListItem("P_SYSTEM_Tag");
            list[58] = new ParameterMenuListItem("P_SYSTEM_TempUnit");
            list[59] = new ParameterMenuListItem("P_SYSTEM_UnitTempDiff");


            // All 60 slots are assigned by this point, so the array holds no null entries as long
            // as the size and the assignments stay in step.
            return list;
        }
    }
    #endregion


}
