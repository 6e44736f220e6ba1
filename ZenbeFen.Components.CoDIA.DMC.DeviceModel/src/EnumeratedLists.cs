/*
 * Supplies the value lists of the enumerated parameters. Each class answers GetList with a new
 * array of EnumeratedListItem on every call, so a caller may keep or change the array it got
 * without touching later calls. Values are matched by number. For example, UnitFromListCalculation
 * walks en_Units_List for the entry whose Value equals the unit parameter and shows its
 * Description, or the number itself when Description is null. A unit of 12 finds its entry, while
 * a unit of 3 finds none, and the target's unit is left as it was. Sixteen of the twenty lists
 * hold a single value.
 */
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.EDDDataTypes.ListItem;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    // Each parameter's default is validated against its list (EDDEnumValidationRule), so every
    // list holds at least the defaults of the parameters that use it. Entries carry a text only
    // where the model gives one; the device's other values and texts are not in the model.

    #region Unit lists

    /// <summary>
    /// Shared by the main unit (default 12), the temperature unit (8), the temperature difference
    /// unit (16) and the relay units (1).
    /// </summary>
    class en_Units_List : IEDDEnumeratedListProvider
    {
        /// <summary>
        /// Four entries, one per default of the parameters that share the list. Only the values 1,
        /// 8, 12 and 16 can be matched by the unit calculations.
        /// </summary>
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(1),
                new EnumeratedListItem(8),
                new EnumeratedListItem(12),
                new EnumeratedListItem(16)
            };
        }
    }

    /// <summary>
    /// Holds only the value 1, so it carries just the default of a parameter that starts at 1.
    /// </summary>
    class en_Decimal_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(1)
            };
        }
    }

    #endregion

    #region Output and relay lists

    /// <summary>
    /// Its single entry 0 has no text, so the number itself is all there is to show for it.
    /// </summary>
    class en_AO_Type_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    class en_MeasValue_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    /// <summary>
    /// One untexted entry, 0; any other relay type the device reports has no entry here.
    /// </summary>
    class en_RelayType_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    /// <summary>
    /// Unlike the other relay list, its one entry is 1, not 0.
    /// </summary>
    class en_RelayMode_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(1)
            };
        }
    }

    #endregion

    #region Switch lists

    /// <summary>
    /// Two entries with texts, 0 for Off and 1 for On. These are the texts shown in place of the
    /// numbers.
    /// </summary>
    class en_OffOn_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0, "Off"),
                new EnumeratedListItem(1, "On")
            };
        }
    }

    class en_NoYes_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0, "No"),
                new EnumeratedListItem(1, "Yes")
            };
        }
    }

    /// <summary>
    /// Same values and texts as en_OffOn_List, but kept as its own provider, so editing one list
    /// leaves the other unchanged.
    /// </summary>
    class en_SimuOffOn_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0, "Off"),
                new EnumeratedListItem(1, "On")
            };
        }
    }

    /// <summary>
    /// A single 0 with no text, unlike the texted on/off lists above.
    /// </summary>
    class en_AO_Simu_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    class ManualHold_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    #endregion

    #region Display, sensor and diagnosis lists

    /// <summary>
    /// The only entry is 5, so a parameter using this list defaults to 5.
    /// </summary>
    class en_DisplayVision_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(5)
            };
        }
    }

    /// <summary>
    /// One entry, 2, with no text.
    /// </summary>
    class en_Toggle_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(2)
            };
        }
    }

    class en_SensorType_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    /// <summary>
    /// The values of the only 32-bit enumeration, P_Curr_FC_Diag_Text.
    /// </summary>
    class en_ErrorTexts_List : IEDDEnumeratedListProvider
    {
        /// <summary>
        /// A 32-bit enumeration whose only listed value is 0. Any other code has no entry or text
        /// here.
        /// </summary>
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    class ActStateAmpel_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    #endregion

    #region Up/download lists

    /// <summary>
    /// The one value is kept as given. It must match the status parameter's default.
    /// </summary>
    class UDL_Status_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(33111)
            };
        }
    }

    /// <summary>
    /// Like UDL_Status_List, a single untexted value that must match its parameter's default.
    /// </summary>
    class UDL_OperationCode_List : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(33114)
            };
        }
    }

    /// <summary>
    /// A bit list: each value is one flag, so the default 1 is bit 0.
    /// </summary>
    class UDLFeature_BitList : IEDDEnumeratedListProvider
    {
        /// <summary>
        /// Only bit 0 is listed. A combination of bits is not among the entries.
        /// </summary>
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(1)
            };
        }
    }

    /// <summary>
    /// One entry, 0, with no text, like most lists in this file.
    /// </summary>
    class DownloadDataset_ENUM16 : IEDDEnumeratedListProvider
    {
        public EnumeratedListItem[] GetList()
        {
            return new EnumeratedListItem[]
            {
                new EnumeratedListItem(0)
            };
        }
    }

    #endregion
}
