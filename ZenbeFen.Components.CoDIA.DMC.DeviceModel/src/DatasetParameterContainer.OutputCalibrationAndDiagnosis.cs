/*
 * Each private static factory below takes no input, allocates a new array and fills it with one
 * parameter's attributes: a CDI read/write setting built from three integers, an EDD variable
 * class, a length or string-size limit, a default, validation rules, unit, help and label
 * resources. Parameters refer to each other only through "$.Parameters.…" path strings in
 * DependencyAttribute, ConstraintAttribute and RefreshParametersAttribute, so renaming a parameter
 * means updating every string that names it. The factories share no state, so they can be called
 * in any order and as often as needed.
 */
using System.Xml.Serialization;

using CoDIA.Basic;
using CoDIA.Basic.ProtocolSpecific.CDI.DataTypes;

using CoDIA.Extension.Services;
using CoDIA.Extension.EDDDataTypes;
using CoDIA.Extension.Frameworks.DataObjects.Framework;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    /// <summary>
    /// Class representing ParameterContainer configured in the DeviceModelDataset.
    /// </summary>

    public partial class DatasetParameterContainer : DataObjectContainerBase
    {
#pragma warning disable
        
        #region DataObjectDecoratorAttributes and Resources from the Dataset

        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject AOUT_UpperRange1.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject AOUT_UpperRange1.</returns>
        private static DataObjectDecoratorAttributeBase[] AOUT_UpperRange1_Attributes()
        {
            // Attributes for the first upper range. The value is a KFloat32 whose default pairs
            // 0.12f with a second argument 0, and it is checked by KFloat32MinMaxRule and by
            // P_MiR_LowerRange1_Check, which is registered against the P_IN_MainUnit path.
            // CalculateKFloatUnitEnumList is tied to that same path and the DynamicUnitAttribute
            // takes no argument, so no unit is fixed here as it is for the calibration parameters.
            // P_AOUT_UpperRange1_PostEditAction is keyed to P_MiR_UpperRange1. The refresh list
            // names five paths from the range-1 group and leaves this parameter out.
            DataObjectDecoratorAttributeBase[] _AOUT_UpperRange1_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(2,72,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(8),
                //ConstantKFloat32DefaultAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantKFloat32DefaultAttribute(0.12f,0),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.KFloat32MinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.KFloat32MinMaxRule)),
                //DependencyAttribute(CalculateKFloatUnitEnumList, P_IN_MainUnit)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(CalculateKFloatUnitEnumList), "$.Parameters.P_IN_MainUnit"),
                //DynamicUnitAttribute(CalculateKFloatUnitEnumList)
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.DynamicUnitAttribute(),
                //ConstantHelpAttribute("DeviceModelResources", "3138", "5dc93d84-2736-4710-a262-2cc070cabc54", "Obere Bereichsgrenze", "3138"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3138", "5dc93d84-2736-4710-a262-2cc070cabc54", "Obere Bereichsgrenze", "3138"),
                //ConstantLabelAttribute("DeviceModelResources", "4543", "e46a6766-0c81-482d-a042-b35e2264489c", "Ausgang 1 20 mA Wert", "4543")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4543", "e46a6766-0c81-482d-a042-b35e2264489c", "Ausgang 1 20 mA Wert", "4543"),
                //DependencyAttribute(P_AOUT_UpperRange1_PostEditAction, P_MiR_UpperRange1)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_AOUT_UpperRange1_PostEditAction), "$.Parameters.P_MiR_UpperRange1"),
                //ConstraintAttribute(P_MiR_LowerRange1_Check, P_IN_MainUnit)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(P_MiR_LowerRange1_Check), "$.Parameters.P_IN_MainUnit"),
                //RefreshParametersAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.RefreshParametersAttribute("$.Parameters.P_AOUT_LowerRange1","$.Parameters.P_DI_LowerRange1","$.Parameters.P_DI_UpperRange1","$.Parameters.P_MiR_LowerRange1","$.Parameters.P_MiR_UpperRange1")
            };
            
            // Each call allocates a new array and new attribute objects, so a caller that changes
            // or reorders the returned array does not affect later calls; the element order is the
            // order of the initializer above.
            return _AOUT_UpperRange1_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject AOUT_UpperRange2.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject AOUT_UpperRange2.</returns>
        private static DataObjectDecoratorAttributeBase[] AOUT_UpperRange2_Attributes()
        {
            // The second upper range differs from the first in more than its CDI values (2,74,0
            // against 2,72,0). It stores a plain float with default 100f under FloatMinMaxRule
            // instead of a KFloat32. Its unit list comes from CalculateUnitEnumListFloat on
            // P_SYSTEM_TempUnit rather than P_IN_MainUnit, and its check is
            // P_MiR_LowerRange2_Check on that same path. Length 7 equals the width in the "7.2f"
            // display and edit formats: read as printf-style, the default 100 prints as " 100.00",
            // exactly seven characters.
            DataObjectDecoratorAttributeBase[] _AOUT_UpperRange2_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(2,74,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(7),
                //ConstantFloatDefaultAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(100f),
                //ConstantEDDDisplayFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("7.2f"),
                //ConstantEDDEditFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("7.2f"),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)),
                //DependencyAttribute(CalculateUnitEnumListFloat, P_SYSTEM_TempUnit)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(CalculateUnitEnumListFloat), "$.Parameters.P_SYSTEM_TempUnit"),
                //DynamicUnitAttribute(CalculateUnitEnumListFloat)
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.DynamicUnitAttribute(),
                //ConstantHelpAttribute("DeviceModelResources", "3138", "5dc93d84-2736-4710-a262-2cc070cabc54", "Obere Bereichsgrenze", "3138")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3138", "5dc93d84-2736-4710-a262-2cc070cabc54", "Obere Bereichsgrenze", "3138"),
                //ConstantLabelAttribute("DeviceModelResources", "4545", "0019c0a8-dcb5-4ae2-91b1-517d04abac76", "Ausgang 2 20 mA value", "4545")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4545", "0019c0a8-dcb5-4ae2-91b1-517d04abac76", "Ausgang 2 20 mA value", "4545"),
                //DependencyAttribute(P_AOUT_UpperRange2_PostEditAction, P_MiR_UpperRange2)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_AOUT_UpperRange2_PostEditAction), "$.Parameters.P_MiR_UpperRange2"),
                //ConstraintAttribute(P_MiR_LowerRange2_Check, P_SYSTEM_TempUnit)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(P_MiR_LowerRange2_Check), "$.Parameters.P_SYSTEM_TempUnit"),
                //RefreshParametersAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.RefreshParametersAttribute("$.Parameters.P_AOUT_LowerRange2","$.Parameters.P_DI_LowerRange2","$.Parameters.P_DI_UpperRange2","$.Parameters.P_MiR_LowerRange2","$.Parameters.P_MiR_UpperRange2")
            };
            
            // The refresh list mirrors the one for AOUT_UpperRange1, with each range-1 path
            // swapped for its range-2 counterpart, so only range-2 parameters are named for
            // refresh after this one changes.
            return _AOUT_UpperRange2_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject CALINFO_Count.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject CALINFO_Count.</returns>
        private static DataObjectDecoratorAttributeBase[] CALINFO_Count_Attributes()
        {
            // Attributes for the calibration counter, an unsigned 32-bit value defaulting to 0 and
            // checked by U32MinMaxRule; unlike DI_Damping, this list has no min or max attribute.
            // Its help and label share resource key 4580 but carry different GUIDs. The
            // DependencyAttribute names P_CALINFO_Count_Visibility with no path argument.
            // DeltaSlope, Slope, TempCalOff and Zeropoint attach the same rule type, so a change
            // to that rule affects all five calibration-info parameters together.
            DataObjectDecoratorAttributeBase[] _CALINFO_Count_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(8,20,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(6),
                //ConstantU32DefaultAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU32DefaultAttribute(0),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.DataObjects.Rules.U32MinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.U32MinMaxRule)),
                //ConstantHelpAttribute("DeviceModelResources", "4580", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Kalibrierzähler", "4580"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4580", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Kalibrierzähler", "4580"),
                //ConstantLabelAttribute("DeviceModelResources", "4580", "40f7e7f9-3409-4560-94c4-7e6f172d9a2e", "Kalibrierzähler", "4580"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4580", "40f7e7f9-3409-4560-94c4-7e6f172d9a2e", "Kalibrierzähler", "4580"),
                //DependencyAttribute(P_CALINFO_Count_Visibility)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_CALINFO_Count_Visibility))
            };
            
            // All five calibration-info factories use the CDI first argument 8 and differ only in
            // the second: 20 here, 21 for Slope, 25 for DeltaSlope, 26 for TempCalOff and 27 for
            // Zeropoint.
            return _CALINFO_Count_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject CALINFO_DeltaSlope.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject CALINFO_DeltaSlope.</returns>
        private static DataObjectDecoratorAttributeBase[] CALINFO_DeltaSlope_Attributes()
        {
            // Attributes for the delta slope, a float defaulting to 0f under FloatMinMaxRule. Its
            // unit is fixed through ConstantUnitAttribute with display text "pA/hPa", the same
            // text and GUID that Slope uses, but under resource key 1000359 rather than 1000356.
            // Length 5 matches the "5.2f" formats. Read as printf-style, 0 prints as " 0.00" and
            // -1.5 as "-1.50", five characters each, while 123.45 already takes six and overruns
            // the length.
            DataObjectDecoratorAttributeBase[] _CALINFO_DeltaSlope_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(8,25,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(5),
                //ConstantFloatDefaultAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(0f),
                //ConstantEDDDisplayFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("5.2f"),
                //ConstantEDDEditFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("5.2f"),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)),
                //ConstantUnitAttribute("DeviceModelResources", "1000359", "f597e371-32a0-4cf4-8eb7-3976b6f5414c", "pA/hPa", "-1"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000359", "f597e371-32a0-4cf4-8eb7-3976b6f5414c", "pA/hPa", "-1"),
                //ConstantHelpAttribute("DeviceModelResources", "4619", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Delta Steilheit", "4619"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4619", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Delta Steilheit", "4619"),
                //ConstantLabelAttribute("DeviceModelResources", "4619", "2f1d14e1-f762-4093-8e1b-279ceb4dd116", "Delta Steilheit", "4619"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4619", "2f1d14e1-f762-4093-8e1b-279ceb4dd116", "Delta Steilheit", "4619"),
                //DependencyAttribute(P_CALINFO_Count_Visibility)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_CALINFO_Count_Visibility))
            };
            
            // The help GUID here is the same one used by the other calibration-info factories and
            // by DI_Damping, while each of their label GUIDs is distinct, so the help entry is
            // shared and the labels are not.
            return _CALINFO_DeltaSlope_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject CALINFO_Slope.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject CALINFO_Slope.</returns>
        private static DataObjectDecoratorAttributeBase[] CALINFO_Slope_Attributes()
        {
            // Slope uses the same layout as DeltaSlope, but with length 7 and "7.2f" formats in
            // place of 5 and "5.2f". Read as printf-style, a value such as 1234.56 prints as
            // exactly seven characters, while five characters are filled exactly by 12.34. The
            // unit text "pA/hPa" is fixed by ConstantUnitAttribute, so no unit dependency is
            // registered, and visibility comes from the shared P_CALINFO_Count_Visibility rule.
            DataObjectDecoratorAttributeBase[] _CALINFO_Slope_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(8,21,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(7),
                //ConstantFloatDefaultAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(0f),
                //ConstantEDDDisplayFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("7.2f"),
                //ConstantEDDEditFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("7.2f"),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)),
                //ConstantUnitAttribute("DeviceModelResources", "1000356", "f597e371-32a0-4cf4-8eb7-3976b6f5414c", "pA/hPa", "-1"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000356", "f597e371-32a0-4cf4-8eb7-3976b6f5414c", "pA/hPa", "-1"),
                //ConstantHelpAttribute("DeviceModelResources", "4618", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Steilheit", "4618"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4618", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Steilheit", "4618"),
                //ConstantLabelAttribute("DeviceModelResources", "4618", "80a14590-33d2-4009-a0f8-513ae594bc4b", "Steilheit", "4618"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4618", "80a14590-33d2-4009-a0f8-513ae594bc4b", "Steilheit", "4618"),
                //DependencyAttribute(P_CALINFO_Count_Visibility)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_CALINFO_Count_Visibility))
            };
            
            // In every float factory here, the ValueLengthConstraint argument equals the leading
            // number of both format strings; changing one without the others leaves them out of
            // step. Each call returns a new array.
            return _CALINFO_Slope_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject CALINFO_TempCalOff.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject CALINFO_TempCalOff.</returns>
        private static DataObjectDecoratorAttributeBase[] CALINFO_TempCalOff_Attributes()
        {
            // Attributes for the temperature calibration offset, a float defaulting to 0f under
            // FloatMinMaxRule, with a fixed unit whose display text is "K". It has the widest
            // format in this class, length 8 with "8.2f", so for example -123.45 prints as "
            // -123.45", eight characters. Its CDI attribute is (8,26,0), between DeltaSlope's 25
            // and Zeropoint's 27. Visibility again comes from P_CALINFO_Count_Visibility.
            DataObjectDecoratorAttributeBase[] _CALINFO_TempCalOff_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(8,26,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(8),
                //ConstantFloatDefaultAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(0f),
                //ConstantEDDDisplayFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("8.2f"),
                //ConstantEDDEditFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("8.2f"),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)),
                //ConstantUnitAttribute("DeviceModelResources", "1000362", "6254ac4f-8887-44b8-9e30-5d48f4cc80d6", "K", "-1"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000362", "6254ac4f-8887-44b8-9e30-5d48f4cc80d6", "K", "-1"),
                //ConstantHelpAttribute("DeviceModelResources", "4581", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Temperaturkalibrierung Offset", "4581"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4581", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Temperaturkalibrierung Offset", "4581"),
                //ConstantLabelAttribute("DeviceModelResources", "4581", "db2ef021-00a7-403f-8b38-5744129701aa", "Temperaturkalibrierung Offset", "4581"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4581", "db2ef021-00a7-403f-8b38-5744129701aa", "Temperaturkalibrierung Offset", "4581"),
                //DependencyAttribute(P_CALINFO_Count_Visibility)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_CALINFO_Count_Visibility))
            };
            
            // Help and label both use resource key 4581 but carry different GUIDs, the same
            // pattern as the other calibration-info factories. Callers get new attribute instances
            // on each call.
            return _CALINFO_TempCalOff_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject CALINFO_Zeropoint.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject CALINFO_Zeropoint.</returns>
        private static DataObjectDecoratorAttributeBase[] CALINFO_Zeropoint_Attributes()
        {
            // Attributes for the zero point, a float defaulting to 0f under FloatMinMaxRule, with
            // fixed unit text "nA" under resource key 1000365. It has the same length-5 "5.2f"
            // layout as DeltaSlope, so 12.34 and -9.99 each fill the five characters exactly.
            // Visibility follows the shared P_CALINFO_Count_Visibility rule, which is registered
            // without a path, unlike the range parameters, whose rules name "$.Parameters.…"
            // paths.
            DataObjectDecoratorAttributeBase[] _CALINFO_Zeropoint_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(8,27,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(5),
                //ConstantFloatDefaultAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(0f),
                //ConstantEDDDisplayFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("5.2f"),
                //ConstantEDDEditFormatAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("5.2f"),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule)),
                //ConstantUnitAttribute("DeviceModelResources", "1000365", "9b0d01fa-84ff-467e-aa20-29f979eeba26", "nA", "-1"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000365", "9b0d01fa-84ff-467e-aa20-29f979eeba26", "nA", "-1"),
                //ConstantHelpAttribute("DeviceModelResources", "4620", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Nullpunkt", "4620"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4620", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Nullpunkt", "4620"),
                //ConstantLabelAttribute("DeviceModelResources", "4620", "a452da5b-8043-4e5a-8255-ae09c08ae9b3", "Nullpunkt", "4620"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4620", "a452da5b-8043-4e5a-8255-ae09c08ae9b3", "Nullpunkt", "4620"),
                //DependencyAttribute(P_CALINFO_Count_Visibility)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_CALINFO_Count_Visibility))
            };
            
            // The CDI attribute (8,27,0) has the highest second argument among the
            // calibration-info factories; the array is freshly built on each call.
            return _CALINFO_Zeropoint_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject Curr_Diag.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject Curr_Diag.</returns>
        private static DataObjectDecoratorAttributeBase[] Curr_Diag_Attributes()
        {
            // Attributes for the current diagnosis string. It uses variable class 4160, where the
            // numeric parameters use 64, and has a string size of 20 and an empty default. The
            // regex limits both the characters and their count: {0,20} agrees with the size of 20,
            // and its lower bound of 0 lets the pattern match the empty default. The C# literal
            // doubles each backslash, so the pattern itself holds \- \+ \* \( \) as in the line
            // comment above. Removing one backslash would either fail to compile or change the
            // character class.
            DataObjectDecoratorAttributeBase[] _Curr_Diag_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(7,10,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)4160),
                //EDDStringSizeAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(20),
                //ConstantStringDefaultAttribute("")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute(""),
                //ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\-\+\*\(\)/.:°²³%<>@]{0,20}")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,20}"),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule)),
                //ConstantHelpAttribute("DeviceModelResources", "3055", "5579fe63-398a-4c7a-bcaa-c9a75ef024de", "Aktuelle Diagnose", "3055"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3055", "5579fe63-398a-4c7a-bcaa-c9a75ef024de", "Aktuelle Diagnose", "3055"),
                //ConstantLabelAttribute("DeviceModelResources", "2483", "63179831-9d9a-46eb-bf66-5f319356f746", "Aktuelle Diagnosemeldung", "2483")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "2483", "63179831-9d9a-46eb-bf66-5f319356f746", "Aktuelle Diagnosemeldung", "2483"),
                //DependencyAttribute(P_Curr_Diag_Visibility)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Curr_Diag_Visibility))
            };
            
            // Help resource 3055 is shared with Curr_FC_Diag_Text, while the labels differ (2483
            // here, 3305 there). P_Curr_Diag_Visibility is a separate rule type from the
            // visibility rule used by Curr_FC_Diag_Text.
            return _Curr_Diag_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject Curr_FC_Diag_Text.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject Curr_FC_Diag_Text.</returns>
        private static DataObjectDecoratorAttributeBase[] Curr_FC_Diag_Text_Attributes()
        {
            // Attributes for the diagnosis text selector: an unsigned 32-bit value defaulting to
            // 0. Its allowed values come from en_ErrorTexts_List through a dynamic enumerated
            // list, and EDDEnumValidationRule checks them. It shares variable class 4160 and the
            // CDI first argument 7 with Curr_Diag, with second argument 12 here and 10 there. No
            // length constraint or unit is set, and the enum rule is its only constraint, so
            // whether the default 0 passes depends on the entries of en_ErrorTexts_List.
            DataObjectDecoratorAttributeBase[] _Curr_FC_Diag_Text_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(7,12,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)4160),
                //ConstantU32DefaultAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU32DefaultAttribute(0),
                //DynamicEDDEnumeratedListAttribute(en_ErrorTexts_List)
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.DynamicEDDEnumeratedListAttribute(typeof(en_ErrorTexts_List)),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule)),
                //ConstantHelpAttribute("DeviceModelResources", "3055", "5579fe63-398a-4c7a-bcaa-c9a75ef024de", "Aktuelle Diagnose", "3055"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3055", "5579fe63-398a-4c7a-bcaa-c9a75ef024de", "Aktuelle Diagnose", "3055"),
                //ConstantLabelAttribute("DeviceModelResources", "3305", "0d8b5a1e-41a7-4336-8109-126db91d6635", "Aktueller Diagnose Text", "3305")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "3305", "0d8b5a1e-41a7-4336-8109-126db91d6635", "Aktueller Diagnose Text", "3305"),
                //DependencyAttribute(P_Curr_FC_Diag_Text_Visibility)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Curr_FC_Diag_Text_Visibility))
            };
            
            // The dependency names P_Curr_FC_Diag_Text_Visibility with no path argument, so it is
            // not bound to another parameter here. Each call returns a new array.
            return _Curr_FC_Diag_Text_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject DI_Damping.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject DI_Damping.</returns>
        private static DataObjectDecoratorAttributeBase[] DI_Damping_Attributes()
        {
            // Attributes for the main-value damping, an unsigned 16-bit value in seconds. Min 0
            // and max 60 sit alongside U16MinMaxRule, and the default 1 lies inside that range.
            // Length 2 matches the largest allowed value, since 60 has two digits. It is the only
            // list in this class without a DependencyAttribute, and it has neither a path-bound
            // constraint nor a refresh list, so nothing here ties it to another parameter.
            DataObjectDecoratorAttributeBase[] _DI_Damping_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(2,44,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(2),
                //ConstantU16DefaultAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(1),
                //ConstantU16MinAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16MinAttribute(0),
                //ConstantU16MaxAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16MaxAttribute(60),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.DataObjects.Rules.U16MinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.U16MinMaxRule)),
                //ConstantUnitAttribute("DeviceModelResources", "1000269", "2f5be769-b48f-4de4-a474-4f9db70d0db3", "s", "-1")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000269", "2f5be769-b48f-4de4-a474-4f9db70d0db3", "s", "-1"),
                //ConstantHelpAttribute("DeviceModelResources", "4546", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Dämpfung Hauptmesswert", "4546")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4546", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Dämpfung Hauptmesswert", "4546"),
                //ConstantLabelAttribute("DeviceModelResources", "4546", "2fa1fcc2-2598-4bf3-9a31-4c0f31a81c69", "Dämpfung Hauptmesswert", "4546")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4546", "2fa1fcc2-2598-4bf3-9a31-4c0f31a81c69", "Dämpfung Hauptmesswert", "4546")
            };
            
            // The help entry uses the same GUID as the calibration-info parameters, while the
            // label GUID is its own. The unit "s" is fixed under resource key 1000269.
            return _DI_Damping_Attributes;
        }
                
        /// <summary>
        /// Creates the DataObjectDecoratorAttributes for the DataObject DI_LowerRange1.
        /// </summary>
        /// <returns>DataObjectDecoratorAttributeBase[] - A new instance of DataObjectDecoratorAttributes for the DataObject DI_LowerRange1.</returns>
        private static DataObjectDecoratorAttributeBase[] DI_LowerRange1_Attributes()
        {
            // Attributes for the first lower range, the counterpart of AOUT_UpperRange1. Both use
            // KFloat32 with length 8 and KFloat32MinMaxRule, CalculateKFloatUnitEnumList on
            // P_IN_MainUnit with a DynamicUnitAttribute, and P_MiR_LowerRange1_Check bound to
            // P_IN_MainUnit. This one defaults to 0f instead of 0.12f, has CDI second argument 40
            // instead of 72, and has no post-edit DependencyAttribute. Its refresh list includes
            // P_AOUT_UpperRange1 and omits itself, so each of the two parameters names the other
            // for refresh.
            DataObjectDecoratorAttributeBase[] _DI_LowerRange1_Attributes = new DataObjectDecoratorAttributeBase[] 
            {
                //CommunicationConfigCDIReadWriteAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(2,40,0),
                //ConstantEDDVariableClassAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute((VariableClass)64),
                //ValueLengthConstraint
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(8),
                //ConstantKFloat32DefaultAttribute
                new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantKFloat32DefaultAttribute(0f,0),
                //ConstraintAttribute(CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.KFloat32MinMaxRule)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.KFloat32MinMaxRule)),
                //DependencyAttribute(CalculateKFloatUnitEnumList, P_IN_MainUnit)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(CalculateKFloatUnitEnumList), "$.Parameters.P_IN_MainUnit"),
                //DynamicUnitAttribute(CalculateKFloatUnitEnumList)
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.DynamicUnitAttribute(),
                //ConstantHelpAttribute("DeviceModelResources", "3137", "26a58eda-0b7b-4617-ae00-8dcaf8a421b1", "Untere Bereichsgrenze", "3137"),
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3137", "26a58eda-0b7b-4617-ae00-8dcaf8a421b1", "Untere Bereichsgrenze", "3137"),
                //ConstantLabelAttribute("DeviceModelResources", "4542", "869c1e50-c94a-4ebe-84cd-352202716fd3", "Ausgang 1 0/4 mA Wert", "4542")
                new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4542", "869c1e50-c94a-4ebe-84cd-352202716fd3", "Ausgang 1 0/4 mA Wert", "4542"),
                //ConstraintAttribute(P_MiR_LowerRange1_Check, P_IN_MainUnit)
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(P_MiR_LowerRange1_Check), "$.Parameters.P_IN_MainUnit"),
                
                //RefreshParametersAttribute
                new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.RefreshParametersAttribute("$.Parameters.P_AOUT_LowerRange1","$.Parameters.P_AOUT_UpperRange1","$.Parameters.P_DI_UpperRange1","$.Parameters.P_MiR_LowerRange1","$.Parameters.P_MiR_UpperRange1")
            };
            
            // Both this parameter and AOUT_UpperRange1 register the same unit and check rule types
            // on the same P_IN_MainUnit path, so a change to either rule reaches both. The array
            // returned is new on every call.
            return _DI_LowerRange1_Attributes;
        }
                
        #endregion
        #pragma warning restore
    }
}
