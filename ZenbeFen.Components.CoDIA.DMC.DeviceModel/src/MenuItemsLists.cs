/*
 * Builds the device's menu tree. Each class answers GetList with a new array, and each entry is
 * either a MenuMenuListItem, which opens a submenu, or a ParameterMenuListItem, which shows a
 * parameter. Submenu names match the list classes here minus their _List suffix, except the relay
 * menus, which point into a container array. All names are plain strings, so a misspelt or renamed
 * menu or parameter is not caught at compile time. The relay entries are the only ones built in a
 * loop, and the relay settings list is the only one that uses a "{0}" pattern in place of fixed
 * names.
 */
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    #region Root menus

    #region M_ROOTOFFLINE
    /// <summary>
    /// The top menus, in the order the menu containers declare them.
    /// </summary>
    class M_ROOTOFFLINE_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// Seven top menus, each a submenu, with no parameter directly at the root.
        /// </summary>
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new MenuMenuListItem("M_DUMMY"),
                new MenuMenuListItem("M_INTERNAL"),
                new MenuMenuListItem("M_MESSWERT"),
                new MenuMenuListItem("M_DISPLAY"),
                new MenuMenuListItem("M_SETUP"),
                new MenuMenuListItem("M_DIAG"),
                new MenuMenuListItem("M_EXPERT")
            };
        }
    }
    #endregion

    #region M_ROOTONLINE
    /// <summary>
    /// The online tree has the same top menus as the offline one.
    /// </summary>
    class M_ROOTONLINE_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// The two root arrays are written out separately, so a top menu added to the offline list
        /// must be added here as well.
        /// </summary>
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new MenuMenuListItem("M_DUMMY"),
                new MenuMenuListItem("M_INTERNAL"),
                new MenuMenuListItem("M_MESSWERT"),
                new MenuMenuListItem("M_DISPLAY"),
                new MenuMenuListItem("M_SETUP"),
                new MenuMenuListItem("M_DIAG"),
                new MenuMenuListItem("M_EXPERT")
            };
        }
    }
    #endregion

    #region M_DUMMY
    /// <summary>
    /// Nothing in the model places an item in the selection menu, so it stays empty.
    /// </summary>
    class M_DUMMY_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// Returns a zero-length array rather than null, so code that walks the items finds none.
        /// </summary>
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
            };
        }
    }
    #endregion

    #region M_INTERNAL
    /// <summary>
    /// The parameters that no other menu lists: local and up/download bookkeeping, and the raw
    /// device state.
    /// </summary>
    class M_INTERNAL_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// Twelve parameters and no submenu.
        /// </summary>
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("Tag"),
                new ParameterMenuListItem("LocalUserLevel"),
                new ParameterMenuListItem("LocalPresetIsExecuted"),
                new ParameterMenuListItem("CountDownloadParameter"),
                new ParameterMenuListItem("CountUploadParameter"),
                new ParameterMenuListItem("STD_UDLStatus"),
                new ParameterMenuListItem("STD_UDLOperationCode"),
                new ParameterMenuListItem("STD_UDLFeature"),
                new ParameterMenuListItem("UpDownloadDatasetParameter"),
                new ParameterMenuListItem("P_Download"),
                new ParameterMenuListItem("P_ActDispSymbols"),
                new ParameterMenuListItem("P_ActState")
            };
        }
    }
    #endregion

    #region M_MESSWERT
    /// <summary>
    /// Three parameters and no submenu. M_MESSWERT_Visibility keeps the default.
    /// </summary>
    class M_MESSWERT_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_VALUE_MainAct"),
                new ParameterMenuListItem("P_VALUE_TempAct"),
                new ParameterMenuListItem("P_VALUE_CurrOutput")
            };
        }
    }
    #endregion

    #region M_DISPLAY
    /// <summary>
    /// Three parameters; their order here follows their addresses rather than their names.
    /// </summary>
    class M_DISPLAY_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            // In address order: contrast 5, brightness 6, toggle time 7.
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_DispContrast"),
                new ParameterMenuListItem("P_DispBrightness"),
                new ParameterMenuListItem("P_DispToggle")
            };
        }
    }
    #endregion

    #endregion

    #region Setup menu structures

    #region M_SETUP
    /// <summary>
    /// The basic setup holds the twins of the output and damping values that the extended setup
    /// also shows; their post-edit actions keep each pair equal.
    /// </summary>
    class M_SETUP_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// Its range limits are held to lower &lt;= upper. P_MiR_LowerRange1_Check covers the MiR,
        /// AOUT and DI range 1 pairs, and the range 2 check covers the range 2 pairs. A lower limit
        /// of 5 under an upper limit of 3 is refused, while 3 and 3 pass.
        /// </summary>
        public MenuListItem[] GetList()
        {
            // Six parameters come first, then the two submenus.
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_MiR_SignalRange"),
                new ParameterMenuListItem("P_MiR_LowerRange1"),
                new ParameterMenuListItem("P_MiR_UpperRange1"),
                new ParameterMenuListItem("P_MiR_LowerRange2"),
                new ParameterMenuListItem("P_MiR_UpperRange2"),
                new ParameterMenuListItem("P_AI_Damping"),
                new MenuMenuListItem("M_SETUP_EXTSETUP"),
                new MenuMenuListItem("M_SETUP_MANHOLD")
            };
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP
    class M_SETUP_EXTSETUP_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// Built like M_EXPERT_EOUTPUT_List: the relay menus come from the container array, one
        /// entry per relay.
        /// </summary>
        public MenuListItem[] GetList()
        {
            // Five fixed entries plus two relays. Slots 0 to 3 and 6 are fixed, and slots 4 and 5
            // come from the loop. A change in the relay count must change this size, the loop
            // bound and the index of the last entry together.
            var list = new MenuListItem[5 + 2];

            list[0] = new MenuMenuListItem("M_SETUP_EXTSETUP_SYSTEM");
            list[1] = new MenuMenuListItem("M_SETUP_EXTSETUP_INPUT");
            list[2] = new MenuMenuListItem("M_SETUP_EXTSETUP_AOUT");
            list[3] = new MenuMenuListItem("M_SETUP_EXTSETUP_DI");

            // The bound 2 is the relay count, and it must match the slots left free between index
            // 3 and index 6.
            for (int i = 0; i < 2; i++)
            {
                // For i = 0 this writes "M_SETUP_EXTSETUP_RELAY[0].Menu" to index 4. For i = 1 it
                // writes the [1] entry to index 5.
                list[i + 4] = new MenuMenuListItem("M_SETUP_EXTSETUP_RELAY[" + i + "].Menu");
            }

            // Fills the last slot. If the loop ran fewer times, slots 4 or 5 would stay null.
            list[6] = new MenuMenuListItem("M_SETUP_EXTSETUP_FACDEF");

            return list;
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP_SYSTEM
    /// <summary>
    /// P_SYSTEM_Tag's post-edit action copies each edit to the tag at its path. P_SYSTEM_TempUnit's
    /// action keeps the default and writes nothing.
    /// </summary>
    class M_SETUP_EXTSETUP_SYSTEM_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_SYSTEM_Tag"),
                new ParameterMenuListItem("P_SYSTEM_TempUnit"),
                new ParameterMenuListItem("P_SYSTEM_UnitTempDiff"),
                new ParameterMenuListItem("P_SYSTEM_HoldRelease"),
                new ParameterMenuListItem("P_SYSTEM_AlarmSwitch"),
                new ParameterMenuListItem("P_SYSTEM_AccessCode")
            };
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP_INPUT
    /// <summary>
    /// P_IN_Damping's post-edit action copies each edit to its twin at the action's path.
    /// P_IN_MainUnit's action changes nothing.
    /// </summary>
    class M_SETUP_EXTSETUP_INPUT_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_IN_MainUnit"),
                new ParameterMenuListItem("P_IN_Format"),
                new ParameterMenuListItem("P_IN_Damping"),
                new ParameterMenuListItem("P_IN_Altitude"),
                new MenuMenuListItem("M_SETUP_EXTSETUP_INPUT_SATCRIT"),
                new MenuMenuListItem("M_SETUP_EXTSETUP_INPUT_IN_CHK")
            };
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP_INPUT_SATCRIT
    /// <summary>
    /// Three parameters and no submenu.
    /// </summary>
    class M_SETUP_EXTSETUP_INPUT_SATCRIT_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_InSc_DeltaSignal"),
                new ParameterMenuListItem("P_InSc_DeltaTemp"),
                new ParameterMenuListItem("P_InSc_Duration")
            };
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP_INPUT_IN_CHK
    /// <summary>
    /// Three parameters and no submenu.
    /// </summary>
    class M_SETUP_EXTSETUP_INPUT_IN_CHK_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_InChk_Function"),
                new ParameterMenuListItem("P_InChk_Duration"),
                new ParameterMenuListItem("P_InChk_Tolerance")
            };
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP_AOUT
    /// <summary>
    /// Each parameter here has a copying post-edit action, so an edit also sets its twin. Each
    /// range pair must keep lower &lt;= upper.
    /// </summary>
    class M_SETUP_EXTSETUP_AOUT_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_AOUT_SignalRange"),
                new ParameterMenuListItem("P_AOUT_LowerRange1"),
                new ParameterMenuListItem("P_AOUT_UpperRange1"),
                new ParameterMenuListItem("P_AOUT_LowerRange2"),
                new ParameterMenuListItem("P_AOUT_UpperRange2")
            };
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP_DI
    /// <summary>
    /// Its range pairs are checked together with the AOUT and MiR pairs.
    /// M_SETUP_EXTSETUP_DI_Visibility keeps the default.
    /// </summary>
    class M_SETUP_EXTSETUP_DI_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_DI_Damping"),
                new ParameterMenuListItem("P_DI_LowerRange1"),
                new ParameterMenuListItem("P_DI_UpperRange1"),
                new ParameterMenuListItem("P_DI_LowerRange2"),
                new ParameterMenuListItem("P_DI_UpperRange2")
            };
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP_RELAY
    /// <summary>
    /// The settings of one relay, in address order (50 to 57). "{0}" stands for the relay's index,
    /// as in the relay parameters' dependency paths.
    /// </summary>
    class M_SETUP_EXTSETUP_RELAY_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// The same eight patterns serve both relay menus named in M_SETUP_EXTSETUP_List.
        /// P_Relay_SetPoint_Check accepts every value.
        /// </summary>
        public MenuListItem[] GetList()
        {
            // Each entry ends in ".Value", reaching into an element of the relay parameter arrays
            // rather than a plain parameter name.
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_Relay_Function[{0}].Value"),
                new ParameterMenuListItem("P_Relay_Assign[{0}].Value"),
                new ParameterMenuListItem("P_Relay_SetPoint[{0}].Value"),
                new ParameterMenuListItem("P_Relay_SetPoint2[{0}].Value"),
                new ParameterMenuListItem("P_Relay_Hysteresis[{0}].Value"),
                new ParameterMenuListItem("P_Relay_Delay[{0}].Value"),
                new ParameterMenuListItem("P_Relay_Mode[{0}].Value"),
                new ParameterMenuListItem("P_Relay_Unit[{0}].Value")
            };
        }
    }
    #endregion

    #region M_SETUP_EXTSETUP_FACDEF
    /// <summary>
    /// One parameter. P_Reset_PostEditAction keeps the default and changes nothing after an edit.
    /// </summary>
    class M_SETUP_EXTSETUP_FACDEF_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_Reset")
            };
        }
    }
    #endregion

    #region M_SETUP_MANHOLD
    /// <summary>
    /// One parameter and nothing else.
    /// </summary>
    class M_SETUP_MANHOLD_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_ManualHold")
            };
        }
    }
    #endregion

    #endregion

    #region Diagnostic menus

    #region M_DIAG
    /// <summary>
    /// Three parameters first, then five submenus.
    /// </summary>
    class M_DIAG_List : IEDDMenuItemsListProvider
    {
        public MenuListItem[] GetList()
        {
            // P_Curr_FC_Diag_Text is the one 32-bit enumeration, listed by en_ErrorTexts_List.
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_Curr_Diag"),
                new ParameterMenuListItem("P_Curr_FC_Diag_Text"),
                new ParameterMenuListItem("P_Recent_Diag"),
                new MenuMenuListItem("M_DIAG_LOGBOOK"),
                new MenuMenuListItem("M_DIAG_ENP"),
                new MenuMenuListItem("M_DIAG_SENSOR"),
                new MenuMenuListItem("M_DIAG_SIMU"),
                new MenuMenuListItem("M_DIAG_RESETDEV")
            };
        }
    }
    #endregion

    #region M_DIAG_LOGBOOK
    /// <summary>
    /// The six past messages; they share the logbook's help text.
    /// </summary>
    class M_DIAG_LOGBOOK_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// Each of the six has a visibility rule that keeps the default, so all six stay shown.
        /// </summary>
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_Diag_01"),
                new ParameterMenuListItem("P_Diag_02"),
                new ParameterMenuListItem("P_Diag_03"),
                new ParameterMenuListItem("P_Diag_04"),
                new ParameterMenuListItem("P_Diag_05"),
                new ParameterMenuListItem("P_Diag_06")
            };
        }
    }
    #endregion

    #region M_DIAG_ENP
    /// <summary>
    /// The electronic nameplate, in the order of the upload list.
    /// </summary>
    class M_DIAG_ENP_List : IEDDMenuItemsListProvider
    {
        /// <summary>
        /// The upload order here is also alphabetical by name. P_ENP_DeviceName and P_ENP_DeviceTag
        /// have visibility rules that keep the default.
        /// </summary>
        public MenuListItem[] GetList()
        {
            return new MenuListItem[]
            {
                new ParameterMenuListItem("P_ENP_DeviceFwRevision"),
                new ParameterMenuListItem("P_ENP_DeviceName"),
                new ParameterMenuListItem("P_ENP_DeviceOrderIdent"),
                new ParameterMenuListItem("P_ENP_DeviceTag"),
                new ParameterMenuListItem("P_ENP_ENPVersion"),
                new ParameterMenuListItem("P_ENP_ManufactorName"),
                new ParameterMenuListItem("P_ENP_ManufacturerID"),
                new ParameterMenuListItem("P_ENP_ModulID"),
                new ParameterMenuListItem("P_ENP_SerialNumber")
            };
        }
    }
    #endregion

    #endregion
}
