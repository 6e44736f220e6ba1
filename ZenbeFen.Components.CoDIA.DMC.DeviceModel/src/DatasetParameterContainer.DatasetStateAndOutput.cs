/*
 * Declares, for the partial DatasetParameterContainer, the decorator attributes that describe each
 * parameter: defaults, validation rules, enumeration lists, labels and help texts, communication
 * settings, units, and dependencies on other parameters. Each private static method allocates an
 * array sized to the number of attributes it fills and returns it. The methods read no fields and
 * share no state, so their order of calls does not matter. Several parameters name others by path
 * strings of the form "$.Parameters.Name", which tie their post-edit actions, checks, unit lists
 * and refreshes to those parameters. The container itself only forwards its AttributesProvider to
 * DataObjectContainerBase.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    using global::CoDIA.Extension.EDDDataTypes;
    using global::CoDIA.Extension.Frameworks.DataObjects.Attributes;
    using global::CoDIA.Extension.Frameworks.DataObjects.Constraints;
    using global::CoDIA.Extension.Frameworks.DataObjects.Framework;
    using global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes;
    using global::CoDIA.Extension.Frameworks.DataObjects.Rules;
    using global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies;
    
    
    /// <summary>
    /// begin auto generated class DatasetParameterContainer
    /// </summary>
    public partial class DatasetParameterContainer : DataObjectContainerBase
    {
        /// <summary>
        /// Adds no behaviour of its own: the given AttributesProvider goes straight to
        /// DataObjectContainerBase.
        /// </summary>
        public DatasetParameterContainer(AttributesProvider myAttributes) : 
                base(myAttributes)
        {
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] Tag_Attributes()
        {
            // The array length must equal the number of slots filled below, and the same holds in
            // every method here. Adding an attribute without raising the length throws
            // IndexOutOfRangeException. Removing one without lowering it leaves a null entry in
            // the returned array.
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[9];
            // The default "DefaultTag" has 10 characters, inside the 1 to 36 range of the pattern
            // on the next line, so the initial tag fits its own validation pattern.
            result[0] = new ConstantStringDefaultAttribute("DefaultTag");
            // For this pattern to match, a string needs at least one character other than a
            // newline, so an empty tag cannot satisfy it. The upper bound of 36 repeats the size
            // given to EDDStringSizeAttribute in slot 8, and the two numbers should change
            // together.
            result[1] = new ConstantStringValidationRegexAttribute(".{1,36}");
            // StringRegexValidationMatchRule is the constraint type listed alongside the pattern
            // in the previous slot. The pattern attribute and this constraint entry are separate
            // array slots.
            result[2] = new ConstraintAttribute(typeof(StringRegexValidationMatchRule));
            result[3] = new ConstantLabelAttribute("DeviceModelResources", "Tag", "d9041177-1b95-4aca-ba2d-94e028df38ee", "Tag", "DTM Tag");
            result[4] = new ConstantHelpAttribute("DeviceModelResources", "TagHelp", "a037f054-bfff-44b4-be76-dfa24215175a", "This is the device tag", "Tag of business object");
            result[5] = new ConstantEDDVariableClassAttribute(VariableClass.Device);
            result[6] = new ConstantEDDVariableStyleAttribute("userspecific style");
            result[7] = new CommunicationConfigCDIReadWriteAttribute(3, 20, 0);
            result[8] = new EDDStringSizeAttribute(36);
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] LocalUserLevel_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[4];
            // LocalUserLevel and LocalPresetIsExecuted both pass true, true and are tagged
            // VariableClass.Local. They carry no CommunicationConfigCDIReadWriteAttribute, unlike
            // the Device-class parameters further down.
            result[0] = new DeviceReadableWritableAttribute(true, true);
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Local);
            result[2] = new ConstantI32DefaultAttribute(32959);
            // NoConstraintsAttribute stands where other parameters list a ConstraintAttribute, so
            // no min/max or enumeration rule type is attached to this I32 parameter.
            result[3] = new NoConstraintsAttribute();
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] LocalPresetIsExecuted_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[5];
            result[0] = new DeviceReadableWritableAttribute(true, true);
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Local);
            result[2] = new ConstantU8DefaultAttribute(0);
            result[3] = new NoConstraintsAttribute();
            // The only dependency here is a visibility class given without parameter paths, so
            // this array names no other parameter that it reacts to.
            result[4] = new DependencyAttribute(typeof(LocalPresetIsExecuted_Visibility));
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] CountDownloadParameter_Attributes()
        {
            // CountDownloadParameter and CountUploadParameter are built the same way and differ
            // only in their U16 default, 45 against 60.
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[3];
            result[0] = new NoConstraintsAttribute();
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Local);
            result[2] = new ConstantU16DefaultAttribute(45);
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] CountUploadParameter_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[3];
            result[0] = new NoConstraintsAttribute();
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Local);
            result[2] = new ConstantU16DefaultAttribute(60);
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] STD_UDLStatus_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[3];
            result[0] = new ConstantU16DefaultAttribute(33111);
            // The list type UDL_Status_List is paired with EDDEnumValidationRule in the next slot.
            // STD_UDLOperationCode below follows the same three-slot pattern but uses
            // DynamicEDDEnumeratedListAttribute instead of the constant variant.
            result[1] = new ConstantEDDEnumeratedListAttribute(typeof(UDL_Status_List));
            result[2] = new ConstraintAttribute(typeof(EDDEnumValidationRule));
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] STD_UDLOperationCode_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[3];
            result[0] = new ConstantU16DefaultAttribute(33114);
            result[1] = new DynamicEDDEnumeratedListAttribute(typeof(UDL_OperationCode_List));
            result[2] = new ConstraintAttribute(typeof(EDDEnumValidationRule));
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] STD_UDLFeature_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[3];
            result[0] = new ConstantU16DefaultAttribute(1);
            // A bit-enumerated list goes with EDDBitEnumValidationRule, just as the plain lists in
            // this file go with EDDEnumValidationRule. The default here is 1.
            result[1] = new ConstantEDDBitEnumeratedListAttribute(typeof(UDLFeature_BitList));
            result[2] = new ConstraintAttribute(typeof(EDDBitEnumValidationRule));
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] UpDownloadDatasetParameter_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[5];
            result[0] = new NoConstraintsAttribute();
            // The second argument is false here, where LocalUserLevel and LocalPresetIsExecuted
            // pass true for both.
            result[1] = new DeviceReadableWritableAttribute(true, false);
            result[2] = new ConstantU16DefaultAttribute(0);
            // The default 0 and the DownloadDataset_ENUM16 list sit side by side, and slot 4 adds
            // EDDEnumValidationRule for that list.
            result[3] = new ConstantEDDEnumeratedListAttribute(typeof(DownloadDataset_ENUM16));
            result[4] = new ConstraintAttribute(typeof(EDDEnumValidationRule));
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] ActDispSymbols_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[8];
            result[0] = new CommunicationConfigCDIReadWriteAttribute(7, 208, 0);
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Device);
            // ActDispSymbols is a U8 parameter whose default 0 goes with U8MinMaxRule. No min or
            // max attribute appears in this array.
            result[2] = new ValueLengthConstraint(2);
            result[3] = new ConstantU8DefaultAttribute(0);
            result[4] = new ConstraintAttribute(typeof(U8MinMaxRule));
            result[5] = new ConstantHelpAttribute("DeviceModelResources", "1000204", "706f601b-ad64-4608-8133-cbfa2ea42db2", "x", "1000204");
            result[6] = new ConstantLabelAttribute("DeviceModelResources", "1000203", "0d268d9f-f48c-44bf-b2c2-db2f506b1785", "ActDispSymbols", "1000203");
            // Online_Visibility is shared by ActDispSymbols, ActState and AI_Damping.
            // ActStateAmpel uses its own P_ActStateAmpel_Visibility instead.
            result[7] = new DependencyAttribute(typeof(Online_Visibility));
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] ActState_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[8];
            result[0] = new CommunicationConfigCDIReadWriteAttribute(7, 206, 0);
            // VariableClass values are combined with bitwise OR, so this parameter carries both
            // Device and Diagnosis. ActStateAmpel uses the same pair.
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Device | VariableClass.Diagnosis);
            result[2] = new ValueLengthConstraint(5);
            result[3] = new ConstantU32DefaultAttribute(0);
            result[4] = new ConstraintAttribute(typeof(U32MinMaxRule));
            result[5] = new ConstantHelpAttribute("DeviceModelResources", "1000200", "706f601b-ad64-4608-8133-cbfa2ea42db2", "x", "1000200");
            result[6] = new ConstantLabelAttribute("DeviceModelResources", "1000199", "c6f78845-e47a-4c52-abfc-fbb5a54f783a", "ActStatus", "1000199");
            result[7] = new DependencyAttribute(typeof(Online_Visibility));
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] ActStateAmpel_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[8];
            result[0] = new CommunicationConfigCDIReadWriteAttribute(7, 207, 0);
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Device | VariableClass.Diagnosis);
            result[2] = new ConstantU16DefaultAttribute(0);
            // Like STD_UDLOperationCode, this uses the dynamic list attribute, paired with
            // EDDEnumValidationRule in the next slot.
            result[3] = new DynamicEDDEnumeratedListAttribute(typeof(ActStateAmpel_List));
            result[4] = new ConstraintAttribute(typeof(EDDEnumValidationRule));
            result[5] = new ConstantHelpAttribute("DeviceModelResources", "1000202", "706f601b-ad64-4608-8133-cbfa2ea42db2", "x", "1000202");
            result[6] = new ConstantLabelAttribute("DeviceModelResources", "3304", "d0884851-7451-4edd-ad19-af55836b4f62", "Gerätestatus", "3304");
            result[7] = new DependencyAttribute(typeof(P_ActStateAmpel_Visibility));
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] AI_Damping_Attributes()
        {
            // There are 14 slots because this parameter adds explicit bounds, a unit, a post-edit
            // action, a second constraint and a refresh list to the usual communication, class,
            // length, default, help, label and visibility entries.
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[14];
            result[0] = new CommunicationConfigCDIReadWriteAttribute(2, 7, 0);
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Device);
            result[2] = new ValueLengthConstraint(2);
            result[3] = new ConstantU16DefaultAttribute(0);
            // The bounds 0 and 60 in this slot and the next go with U16MinMaxRule in slot 6. The
            // default of 0 sits at the lower end of that range, and 61 would be one past the upper
            // end.
            result[4] = new ConstantU16MinAttribute(0);
            result[5] = new ConstantU16MaxAttribute(60);
            result[6] = new ConstraintAttribute(typeof(U16MinMaxRule));
            // AI_Damping has a constant unit "s". The AOUT range parameters below use
            // DynamicUnitAttribute with a computed unit list instead.
            result[7] = new ConstantUnitAttribute("DeviceModelResources", "1000218", "2f5be769-b48f-4de4-a474-4f9db70d0db3", "s", "-1");
            result[8] = new ConstantHelpAttribute("DeviceModelResources", "4546", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Dämpfung Hauptmesswert", "4546");
            result[9] = new ConstantLabelAttribute("DeviceModelResources", "4546", "2fa1fcc2-2598-4bf3-9a31-4c0f31a81c69", "Dämpfung Hauptmesswert", "4546");
            result[10] = new DependencyAttribute(typeof(Online_Visibility));
            // Ties the post-edit action to P_IN_Damping by path. The same path appears again in
            // the RefreshParametersAttribute at slot 13, so renaming that parameter means changing
            // both strings.
            result[11] = new DependencyAttribute(typeof(P_AI_Damping_PostEditAction), new string[] {
                        "$.Parameters.P_IN_Damping"});
            // This array lists two ConstraintAttribute entries, U16MinMaxRule in slot 6 and
            // P_AI_Damping_Check here.
            result[12] = new ConstraintAttribute(typeof(P_AI_Damping_Check));
            result[13] = new RefreshParametersAttribute(new string[] {
                        "$.Parameters.P_IN_Damping"});
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] AOUT_LowerRange1_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[12];
            result[0] = new CommunicationConfigCDIReadWriteAttribute(2, 71, 0);
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Device);
            result[2] = new ValueLengthConstraint(8);
            result[3] = new ConstantKFloat32DefaultAttribute(0, 0);
            result[4] = new ConstraintAttribute(typeof(KFloat32MinMaxRule));
            // The unit enumeration is computed by CalculateKFloatUnitEnumList from P_IN_MainUnit,
            // and slot 6 declares the unit as dynamic rather than constant.
            result[5] = new DependencyAttribute(typeof(CalculateKFloatUnitEnumList), new string[] {
                        "$.Parameters.P_IN_MainUnit"});
            result[6] = new DynamicUnitAttribute();
            result[7] = new ConstantHelpAttribute("DeviceModelResources", "3137", "26a58eda-0b7b-4617-ae00-8dcaf8a421b1", "Untere Bereichsgrenze", "3137");
            result[8] = new ConstantLabelAttribute("DeviceModelResources", "4542", "869c1e50-c94a-4ebe-84cd-352202716fd3", "Ausgang 1 0/4 mA Wert", "4542");
            result[9] = new DependencyAttribute(typeof(P_AOUT_LowerRange1_PostEditAction), new string[] {
                        "$.Parameters.P_MiR_LowerRange1"});
            // P_MiR_LowerRange1_Check is given P_IN_MainUnit, the same path that feeds the unit
            // list in slot 5, so the check and the unit are tied to one parameter.
            result[10] = new ConstraintAttribute(typeof(P_MiR_LowerRange1_Check), new string[] {
                        "$.Parameters.P_IN_MainUnit"});
            // The five paths are the upper range of output 1 and the DI and MiR lower and upper
            // ranges with suffix 1. AOUT_LowerRange2 lists the same names with suffix 2.
            result[11] = new RefreshParametersAttribute(new string[] {
                        "$.Parameters.P_AOUT_UpperRange1",
                        "$.Parameters.P_DI_LowerRange1",
                        "$.Parameters.P_DI_UpperRange1",
                        "$.Parameters.P_MiR_LowerRange1",
                        "$.Parameters.P_MiR_UpperRange1"});
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] AOUT_LowerRange2_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[14];
            result[0] = new CommunicationConfigCDIReadWriteAttribute(2, 73, 0);
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Device);
            // AOUT_LowerRange2 uses a plain float with length 7 and explicit format attributes,
            // where AOUT_LowerRange1 uses a KFloat32 with length 8 and no format attributes.
            result[2] = new ValueLengthConstraint(7);
            result[3] = new ConstantFloatDefaultAttribute(0);
            // "7.2f" is printf-style: at least 7 characters wide with two decimals. For example,
            // 3.5 is written as "   3.50" and -12.345 as " -12.35".
            result[4] = new ConstantEDDDisplayFormatAttribute("7.2f");
            result[5] = new ConstantEDDEditFormatAttribute("7.2f");
            result[6] = new ConstraintAttribute(typeof(FloatMinMaxRule));
            // The unit list comes from P_SYSTEM_TempUnit here, and the check in slot 12 receives
            // the same path. Output 1 uses P_IN_MainUnit instead.
            result[7] = new DependencyAttribute(typeof(CalculateUnitEnumListFloat), new string[] {
                        "$.Parameters.P_SYSTEM_TempUnit"});
            result[8] = new DynamicUnitAttribute();
            result[9] = new ConstantHelpAttribute("DeviceModelResources", "3137", "26a58eda-0b7b-4617-ae00-8dcaf8a421b1", "Untere Bereichsgrenze", "3137");
            result[10] = new ConstantLabelAttribute("DeviceModelResources", "4544", "5dd53c80-f15a-4a18-bdc7-2861816e8b89", "Ausgang 2 0/4 mA Wert", "4544");
            result[11] = new DependencyAttribute(typeof(P_AOUT_LowerRange2_PostEditAction), new string[] {
                        "$.Parameters.P_MiR_LowerRange2"});
            result[12] = new ConstraintAttribute(typeof(P_MiR_LowerRange2_Check), new string[] {
                        "$.Parameters.P_SYSTEM_TempUnit"});
            result[13] = new RefreshParametersAttribute(new string[] {
                        "$.Parameters.P_AOUT_UpperRange2",
                        "$.Parameters.P_DI_LowerRange2",
                        "$.Parameters.P_DI_UpperRange2",
                        "$.Parameters.P_MiR_LowerRange2",
                        "$.Parameters.P_MiR_UpperRange2"});
            return result;
        }
        
        /// <summary>Method for assignment of decorator attributes</summary>
        private static DataObjectDecoratorAttributeBase[] AOUT_SignalRange_Attributes()
        {
            DataObjectDecoratorAttributeBase[] result = new DataObjectDecoratorAttributeBase[8];
            result[0] = new CommunicationConfigCDIReadWriteAttribute(2, 70, 0);
            result[1] = new ConstantEDDVariableClassAttribute(VariableClass.Device);
            result[2] = new ConstantU16DefaultAttribute(0);
            // The current output range uses a dynamic en_AO_Type_List with default 0, checked by
            // EDDEnumValidationRule in the next slot.
            result[3] = new DynamicEDDEnumeratedListAttribute(typeof(en_AO_Type_List));
            result[4] = new ConstraintAttribute(typeof(EDDEnumValidationRule));
            result[5] = new ConstantHelpAttribute("DeviceModelResources", "3145", "85de27a8-ba33-444a-9e57-dec3525946b1", "Bereich des Eingangssignals", "3145");
            result[6] = new ConstantLabelAttribute("DeviceModelResources", "4541", "10405efa-001a-4fd7-b85d-0b37d1e5beb9", "Stromausgangsbereich", "4541");
            // The post-edit action is tied to P_MiR_SignalRange. Unlike the two lower-range
            // parameters above, this array has no RefreshParametersAttribute and no extra
            // constraint.
            result[7] = new DependencyAttribute(typeof(P_AOUT_SignalRange_PostEditAction), new string[] {
                        "$.Parameters.P_MiR_SignalRange"});
            return result;
        }
    }
}
