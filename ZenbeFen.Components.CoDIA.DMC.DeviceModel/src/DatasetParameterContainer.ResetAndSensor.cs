/*
 * Builds, for each device parameter, an array of framework decorator attributes. The array gives
 * the parameter a CDI read/write address, an EDD variable class, a default, its value shape and
 * validation rule, help and label texts, and, in all but two cases, a dependency type. Every
 * method is a private static factory with no shared state: it allocates an array of exact length,
 * fills each slot in index order and returns it, so each call yields new attribute instances.
 * Three shapes recur: 16-bit selections checked against an enumerated list, strings bounded by a
 * size and a regex, and floats bounded by a length, a format and a min/max rule.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel {
    
    
    public partial class DatasetParameterContainer : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase {
        
        /// <summary>
        /// Describes an unsigned 16-bit selection whose choices come from en_NoYes_List, with a
        /// default of 0. Unlike ResetDevice_Attributes, which has the same enum-list shape and
        /// label text, it also carries P_Reset_PostEditAction as a dependency type, so it needs
        /// eight slots instead of seven. Being private, it can only be called from code inside
        /// DatasetParameterContainer.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] Reset_Attributes()
        {
            // The array length must equal the number of slots filled below. Adding an attribute
            // without raising the length throws IndexOutOfRangeException at the new index. Raising
            // the length without filling the extra slot leaves a null entry at the end of the
            // returned array.
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[8];


            // The two ushort values and the byte are passed through unchanged. Every method here
            // passes a byte of 0, and no two methods in this class part share the same pair of
            // ushort values; this one uses 2 and 60.
            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(60)), ((byte)(0)));

            // Every method here marks its parameter with VariableClass.Simple, whatever its data
            // type.
            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            // Slots 2 to 4 belong together: a U16 default, the list type that supplies the
            // choices, and a rule type that validates against an EDD enumeration. Changing the
            // list type means checking that 0 is still one of its entries.
            return_v[2] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(0)));

            return_v[3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.DynamicEDDEnumeratedListAttribute(typeof(en_NoYes_List));

            // The constraint is registered by type, not as an instance, so any settings the rule
            // needs must come from the other attributes in this array.
            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule));

            // Help and label attributes share one constructor shape: the resource set name
            // DeviceModelResources, a number string, an identifier string, a literal text, and the
            // same number string again. Here the help uses 3243 and the label uses 4569, so the
            // two texts are separate entries.
            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3243", "e4dafc23-3a61-4837-865e-08a5396004ef", "Zurücksetzen der Parameter auf ein definiertes Setup. Benutzerdefinierte Einstellung stellt das zuvor gesicherte Setup wieder her. Werkseinstellung setzt das Gerät auf Standardeinstellung zurück.", "3243");

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4569", "3588bcf3-ac41-47b3-8394-6993067e6d1c", "Bitte bestätigen", "4569");

            // The post-edit dependency is the only attribute Reset_Attributes has beyond the seven
            // slots of ResetDevice_Attributes. Removing it means shrinking the array to seven.
            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Reset_PostEditAction));

            return return_v;
        }
        
        /// <summary>
        /// Builds the same 16-bit selection shape as Reset_Attributes, also over en_NoYes_List with
        /// default 0 and EDDEnumValidationRule. It has no dependency attribute, which is why the
        /// array stops at seven entries.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] ResetDevice_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[7];


            // Uses the pair 9 and 99; SERVICECODE_Attributes is the only other method here whose
            // first ushort is 9.
            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(9)), ((ushort)(99)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            return_v[2] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(0)));

            return_v[3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.DynamicEDDEnumeratedListAttribute(typeof(en_NoYes_List));

            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule));

            // Help and label both carry the number 4569 and the same literal text. The label's
            // identifier string is the one Reset_Attributes passes for its own label, so the two
            // parameters receive identical label arguments.
            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4569", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Bitte bestätigen", "4569");

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4569", "3588bcf3-ac41-47b3-8394-6993067e6d1c", "Bitte bestätigen", "4569");

            return return_v;
        }
        
        /// <summary>
        /// Describes a string parameter of at most 18 characters with an empty default.
        /// StringRegexValidationMatchRule is attached as its constraint, and the pattern it checks
        /// against comes from the regex attribute in slot 4 of this same array. Visibility is
        /// governed by the type in the last slot.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENS_DeviceOrderIden_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[9];


            // All SENS_ and SENSSPEC_ methods, and SIMU_AO1, pass 8 as the first ushort and differ
            // only in the second one; here it is 1.
            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(1)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            // The string size must be kept in step with the regex quantifier two slots below. In
            // every string method in this class part the upper bound of the quantifier equals the
            // EDDStringSize value: 18, 16, 8, 8 and 11.
            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(18);

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");

            // The character class admits ASCII letters, digits, space and a fixed set of symbols
            // that includes µ, °, ², ³, % and @. For example, "TAG-01/A" consists of eight
            // admitted characters. The {0,18} quantifier repeats the size from slot 2.
            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,18}");

            // This rule type is what applies the pattern from slot 4. Dropping either slot leaves
            // the other without effect in this array.
            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3059", "3b7f044c-952e-43d6-a5f6-e91f02007943", "Bestellkennung", "3059");

            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "1987", "f04210ba-9a17-4c34-9400-ca83fa91ef36", "Bestellcode", "1987");

            // SENS_DeviceTag_Attributes and SENS_SerialNo_Attributes pass this same
            // P_SENS_DeviceOrderIden_Visibility type. A change to that type therefore affects all
            // three parameters.
            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_SENS_DeviceOrderIden_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// Same string shape as SENS_DeviceOrderIden_Attributes, with the same character class, an
        /// empty default and the same visibility dependency type, but limited to 16 characters. The
        /// second ushort is 3.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENS_DeviceTag_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[9];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(3)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            // The size 16 matches the {0,16} quantifier in slot 4.
            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(16);

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");

            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,16}");

            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));

            // The help and label both use the number 4547 and the same literal text, but they pass
            // different identifier strings.
            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4547", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Messstellenbezeichnung", "4547");

            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4547", "6a019176-7d9d-4cde-8bdd-93cf2ae9bb22", "Messstellenbezeichnung", "4547");

            // The visibility type is the one declared for the order identifier, not a tag-specific
            // one.
            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_SENS_DeviceOrderIden_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// Describes an 8-character string with an empty default, validated by the same regex rule
        /// as the other SENS_ strings. Its visibility comes from P_SENS_FirmwareVersion_Visibility,
        /// which SENS_HwVersion_Attributes shares. The second ushort is 4.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENS_FirmwareVersion_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[9];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(4)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            // The size 8 matches the {0,8} quantifier in slot 4.
            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(8);

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");

            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,8}");

            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "1986", "c756c291-5009-40e1-aff5-f74c2b0a6f66", "Firmware version", "1986");

            // The label reuses the help's number 1986 and identifier string; only the literal text
            // differs, and only in letter case.
            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "1986", "c756c291-5009-40e1-aff5-f74c2b0a6f66", "Firmware Version", "1986");

            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_SENS_FirmwareVersion_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// Same shape as SENS_FirmwareVersion_Attributes: an 8-character limit, an empty default,
        /// the same regex and the same visibility dependency type. Only the second ushort differs
        /// (5), along with the help and label texts.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENS_HwVersion_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[9];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(5)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(8);

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");

            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,8}");

            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4572", "fbd2d80a-325d-46b9-9a36-ae49e0a7f23c", "Hardware Version", "4572");

            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4572", "fbd2d80a-325d-46b9-9a36-ae49e0a7f23c", "Hardware Version", "4572");

            // This is the firmware visibility type, so both version parameters share one
            // visibility rule.
            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_SENS_FirmwareVersion_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// Describes an 11-character string with an empty default and the shared regex character
        /// class. Its visibility reuses P_SENS_DeviceOrderIden_Visibility, and its second ushort is
        /// 2.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENS_SerialNo_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[9];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(2)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            // The size 11 matches the {0,11} quantifier in slot 4.
            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(11);

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");

            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,11}");

            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3254", "97756855-7eb8-4c65-91db-3d341327f0cc", "Seriennummer", "3254");

            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "3254", "97756855-7eb8-4c65-91db-3d341327f0cc", "Seriennummer", "3254");

            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_SENS_DeviceOrderIden_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// Describes a float with default 7, a length limit of 5, display and edit formats "5.1f",
        /// and FloatMinMaxRule as its constraint. The unit is fixed to hPa rather than computed. It
        /// mirrors SENSSPEC_MinO2_Attributes slot for slot, except for the second ushort (30 here,
        /// 31 there) and the texts.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENSSPEC_MaxO2_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[11];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(30)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            // The length 5 equals the field width in the "5.1f" formats below. Read printf-style,
            // that format has width 5 and one decimal, so the default 7 renders as "  7.0".
            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(5)));

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(7F);

            // Display and edit formats are kept identical, so a value is edited in the same form
            // it is shown in.
            return_v[4] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("5.1f");

            return_v[5] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("5.1f");

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule));

            // ConstantUnitAttribute fixes the unit text to hPa. The temperature entries instead
            // use DynamicUnitAttribute together with a unit dependency.
            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000371", "6f2df8f5-7f12-453e-b150-20f0a729b080", "hPa", "-1");

            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4622", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Maximum Sauerstoffwert", "4622");

            return_v[9] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4622", "bd2c8ffe-d8e5-4332-8976-ca4c67e606ab", "Maximum Sauerstoffwert", "4622");

            // P_CALINFO_Count_Visibility is also the visibility type of SENSSPEC_MinO2_Attributes,
            // so both oxygen limits share it.
            return_v[10] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_CALINFO_Count_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// Describes a float with default 0, a length limit of 8, formats "8.2f" and
        /// FloatMinMaxRule. Its unit is left dynamic and is tied by a dependency to the
        /// temperature-unit parameter path. This takes twelve slots, one more than the oxygen
        /// entries. It mirrors SENSSPEC_MinTemp_Attributes except for the second ushort (32 here,
        /// 33 there) and the texts.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENSSPEC_MaxTemp_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[12];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(32)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            // The length 8 equals the width in "8.2f". Read printf-style, the default 0 renders as
            // "    0.00": eight characters with two decimals.
            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(8)));

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(0F);

            return_v[4] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("8.2f");

            return_v[5] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("8.2f");

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule));

            // CalculateUnitEnumListFloat is registered with the path string
            // "$.Parameters.P_SYSTEM_TempUnit" as its input. The next slot declares the unit as
            // dynamic instead of constant, so these two slots go together. Removing one leaves a
            // dynamic unit with no source, or a source with no dynamic unit.
            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(CalculateUnitEnumListFloat), new string[] {
                        "$.Parameters.P_SYSTEM_TempUnit"});

            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.DynamicUnitAttribute();

            return_v[9] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4586", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Maximum Temperatur", "4586");

            return_v[10] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4586", "09894eff-60e6-4009-ac0a-74c29418d606", "Maximum Temperatur", "4586");

            // Visibility uses P_SENSSPEC_MinTemp_Visibility, the same type that
            // SENSSPEC_MinTemp_Attributes uses, so both temperature limits share one visibility
            // dependency type.
            return_v[11] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_SENSSPEC_MinTemp_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// The oxygen counterpart of SENSSPEC_MaxO2_Attributes: a float with default 7, length 5,
        /// "5.1f" formats, FloatMinMaxRule, a constant hPa unit and P_CALINFO_Count_Visibility. The
        /// second ushort is 31.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENSSPEC_MinO2_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[11];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(31)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(5)));

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(7F);

            return_v[4] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("5.1f");

            return_v[5] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("5.1f");

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule));

            // Same unit text and identifier string as in SENSSPEC_MaxO2_Attributes, but with the
            // number 1000368 instead of 1000371. The trailing "-1" is passed the same way in both.
            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000368", "6f2df8f5-7f12-453e-b150-20f0a729b080", "hPa", "-1");

            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4621", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Minimum Sauerstoffwert", "4621");

            return_v[9] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4621", "791f6bef-e0be-40dd-ab81-9bccf7ce8ad3", "Minimum Sauerstoffwert", "4621");

            return_v[10] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_CALINFO_Count_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// The lower temperature counterpart of SENSSPEC_MaxTemp_Attributes: a float with default
        /// 0, length 8, "8.2f" formats and FloatMinMaxRule. Its dynamic unit depends on the same
        /// temperature-unit path. The second ushort is 33.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SENSSPEC_MinTemp_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[12];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(33)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(8)));

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantFloatDefaultAttribute(0F);

            return_v[4] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDDisplayFormatAttribute("8.2f");

            return_v[5] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDEditFormatAttribute("8.2f");

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.FloatMinMaxRule));

            // As in SENSSPEC_MaxTemp_Attributes, the unit dependency and the DynamicUnitAttribute
            // in the next slot must stay paired.
            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(CalculateUnitEnumListFloat), new string[] {
                        "$.Parameters.P_SYSTEM_TempUnit"});

            return_v[8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.DynamicUnitAttribute();

            return_v[9] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4585", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Minimum Temperatur", "4585");

            return_v[10] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4585", "24d9a93b-886f-4d00-8145-768e1b4b48f9", "Minimum Temperatur", "4585");

            return_v[11] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_SENSSPEC_MinTemp_Visibility));

            return return_v;
        }
        
        /// <summary>
        /// Describes an unsigned 16-bit value with default 0, a length limit of 4 and
        /// U16MinMaxRule. It is the only U16 entry here checked by a min/max rule rather than an
        /// enumerated list. It has no dependency attribute and instead ends with a user-level
        /// validity attribute.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SERVICECODE_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[8];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(9)), ((ushort)(1)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            // The length limit of 4 is the only value-length constraint on a U16 parameter in this
            // class part.
            return_v[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(4)));

            return_v[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(0)));

            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.U16MinMaxRule));

            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "1000386", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Service code", "1000386");

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "1000386", "abef4a2d-fd49-4e97-a682-f7281105aec6", "Service code", "1000386");

            // Links validity to the parameter at path "$.Parameters.LocalUserLevel", with the
            // number 33064 passed unchanged. This attribute takes the slot that a dependency type
            // fills in most other methods here.
            return_v[7] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.UserLevelValidityAttribute(33064, "$.Parameters.LocalUserLevel");

            return return_v;
        }
        
        /// <summary>
        /// Describes a 16-bit selection whose choices come from en_AO_Simu_List, with default 0 and
        /// EDDEnumValidationRule as its constraint. Visibility is governed by Online_Visibility.
        /// The second ushort is 50.
        /// </summary>
        private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] SIMU_AO1_Attributes()
        {
            global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] return_v = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[8];


            return_v[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(50)), ((byte)(0)));

            return_v[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.Simple);

            return_v[2] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(0)));

            // Slots 2 to 4 work together as in Reset_Attributes. If the list type changes, 0 still
            // has to be one of the entries it supplies.
            return_v[3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.DynamicEDDEnumeratedListAttribute(typeof(en_AO_Simu_List));

            return_v[4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule));

            // Help and label use different numbers here (3256 and 4587), so they point at separate
            // texts.
            return_v[5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3256", "b03bbfdc-7ff4-4d30-847f-e0ebed901b3c", "Simulation des Analogausgangs aktivieren und zu simulierenden Wert wählen", "3256");

            return_v[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4587", "92710084-6091-4868-a7d4-470a21be9abe", "Analogausgang 1", "4587");

            // Online_Visibility appears only in this method within this class part; every other
            // visibility type here is named after a P_ parameter.
            return_v[7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(Online_Visibility));

            return return_v;
        }
    }
}
