using CoDIA.Extension.EDDDataTypes.ListItem;
using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    #region Unit calculations

    /// <summary>
    /// The value is shown in the unit chosen at the rule's one path (DynamicUnitAttribute then
    /// shows it): the entry of en_Units_List, by its text, or by its number where the list gives
    /// no text.
    /// </summary>
    abstract class UnitFromListCalculation : DeviceAttributeDependency
    {
        public override void DoCalculate(CalcInfo calcInfo)
        {
            ushort unit = ((EDDEnumerated16DataObject)calcInfo.Inputs[0]).Value;
            foreach (EnumeratedListItem item in new en_Units_List().GetList())
            {
                if (item.Value == unit)
                {
                    calcInfo.Target.Unit = item.Description ?? unit.ToString();
                }
            }
        }
    }

    /// <summary>
    /// For the range 1 limits, whose unit is the main unit, and for a relay's switch points and
    /// hysteresis, whose unit is that relay's unit.
    /// </summary>
    class CalculateKFloatUnitEnumList : UnitFromListCalculation
    {
    }

    /// <summary>
    /// For the range 2 limits and the temperature limits, whose unit is the temperature unit.
    /// </summary>
    class CalculateUnitEnumListFloat : UnitFromListCalculation
    {
    }

    #endregion

    #region Calculations whose logic the model does not state

    // The model gives no inputs and no logic for the relay menu's list, so it keeps the
    // framework's default and changes nothing; the list itself names the relay by "{0}".
    class M_SETUP_EXTSETUP_RELAY_CalculateList : DeviceAttributeDependency
    {
    }

    #endregion
}
