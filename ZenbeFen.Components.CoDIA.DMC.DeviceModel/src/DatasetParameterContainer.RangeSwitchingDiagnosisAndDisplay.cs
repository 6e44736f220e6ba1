/*
 * Defines, as static methods of the partial DatasetParameterContainer, the decorator attribute
 * sets for three analog-range parameters, six diagnosis-history strings and three display
 * settings. Each method builds and returns a new array on every call. An array combines a CDI
 * read/write address triple, a variable class, a default value, validation constraints and help
 * and label resource references, and some arrays also carry dependencies and refresh lists. The
 * range parameters take their unit from another parameter through a DependencyAttribute path
 * string. They also name the sibling range parameters to refresh when their value changes. The
 * methods share no state and need no call order.
 */
using CoDIA.Extension.Frameworks.DataObjects.Framework;
using CoDIA.Extension.Frameworks.DataObjects;
using CoDIA.Extension.Frameworks.DataObjects.Attributes;
using CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI;
using CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes;
using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
using CoDIA.Extension.Frameworks.EDDDataObjects;
using CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
using CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies;
using CoDIA.Extension.EDDDataTypes;
using CoDIA.Extension.Frameworks.DataObjects.Rules;
using CoDIA.Extension.Frameworks.DataObjects.Constraints;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    public partial class DatasetParameterContainer : DataObjectContainerBase
    {
        #region parameters
        /// <summary>
        /// Builds the decorators for DI_LowerRange2, a seven-character float with a default of 0.0
        /// and two decimals in both its display and edit formats. Its unit list is recalculated
        /// from $.Parameters.P_SYSTEM_TempUnit. Two constraints apply: the generic FloatMinMaxRule,
        /// and P_MiR_LowerRange2_Check, which is also given the unit path.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DI_LowerRange2_Attributes()
        {
            // The refresh list names the other suffix-2 range parameters but not DI_LowerRange2
            // itself. A parameter added to this group therefore has to be listed in each sibling's
            // RefreshParametersAttribute as well.
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(2, 42, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.DisplayValue),
                new ValueLengthConstraint(7),
                new ConstantFloatDefaultAttribute(0.0f),
                new ConstantEDDDisplayFormatAttribute("7.2f"),
                new ConstantEDDEditFormatAttribute("7.2f"),
                new ConstraintAttribute(typeof(FloatMinMaxRule)),
                new DependencyAttribute(typeof(CalculateUnitEnumListFloat), "$.Parameters.P_SYSTEM_TempUnit"),
                new DynamicUnitAttribute(),
                new ConstantHelpAttribute("DeviceModelResources", "3137", "26a58eda-0b7b-4617-ae00-8dcaf8a421b1", "Untere Bereichsgrenze", "3137"),
                new ConstantLabelAttribute("DeviceModelResources", "4544", "5dd53c80-f15a-4a18-bdc7-2861816e8b89", "Ausgang 2 0/4 mA Wert", "4544"),
                new ConstraintAttribute(typeof(P_MiR_LowerRange2_Check), "$.Parameters.P_SYSTEM_TempUnit"),
                new RefreshParametersAttribute("$.Parameters.P_AOUT_LowerRange2", "$.Parameters.P_AOUT_UpperRange2", "$.Parameters.P_DI_UpperRange2", "$.Parameters.P_MiR_LowerRange2", "$.Parameters.P_MiR_UpperRange2")
            };
        }

        /// <summary>
        /// Builds the decorators for DI_UpperRange1, which is set up differently from the suffix-2
        /// pair. It is a KFloat32 value of length eight with default (0.12f, 0), checked by
        /// KFloat32MinMaxRule, with no display or edit format. It takes its unit list from
        /// $.Parameters.P_IN_MainUnit rather than P_SYSTEM_TempUnit.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DI_UpperRange1_Attributes()
        {
            // Its cross-check is P_MiR_LowerRange1_Check, fed with the main unit path. Its refresh
            // list covers the five other suffix-1 range parameters, including DI_LowerRange1 and
            // excluding itself.
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(2, 41, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.DisplayValue),
                new ValueLengthConstraint(8),
                new ConstantKFloat32DefaultAttribute(0.12f, 0),
                new ConstraintAttribute(typeof(KFloat32MinMaxRule)),
                new DependencyAttribute(typeof(CalculateKFloatUnitEnumList), "$.Parameters.P_IN_MainUnit"),
                new DynamicUnitAttribute(),
                new ConstantHelpAttribute("DeviceModelResources", "3138", "5dc93d84-2736-4710-a262-2cc070cabc54", "Obere Bereichsgrenze", "3138"),
                new ConstantLabelAttribute("DeviceModelResources", "4543", "e46a6766-0c81-482d-a042-b35e2264489c", "Ausgang 1 20 mA Wert", "4543"),
                new ConstraintAttribute(typeof(P_MiR_LowerRange1_Check), "$.Parameters.P_IN_MainUnit"),
                new RefreshParametersAttribute("$.Parameters.P_AOUT_LowerRange1", "$.Parameters.P_AOUT_UpperRange1", "$.Parameters.P_DI_LowerRange1", "$.Parameters.P_MiR_LowerRange1", "$.Parameters.P_MiR_UpperRange1")
            };
        }

        /// <summary>
        /// Builds the decorators for DI_UpperRange2. It matches DI_LowerRange2 in length, display
        /// and edit format, unit dependency and constraint types. Only the CDI address, the
        /// default, the help and label resources and one refresh entry differ.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DI_UpperRange2_Attributes()
        {
            // With defaults of 0 and 100, the suffix-2 pair starts as a 0 to 100 range in whatever
            // unit P_SYSTEM_TempUnit selects. It uses the same P_MiR_LowerRange2_Check as the
            // lower bound. Its refresh list swaps DI_UpperRange2 for DI_LowerRange2, so that
            // neither parameter lists itself.
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(2, 43, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.DisplayValue),
                new ValueLengthConstraint(7),
                new ConstantFloatDefaultAttribute(100f),
                new ConstantEDDDisplayFormatAttribute("7.2f"),
                new ConstantEDDEditFormatAttribute("7.2f"),
                new ConstraintAttribute(typeof(FloatMinMaxRule)),
                new DependencyAttribute(typeof(CalculateUnitEnumListFloat), "$.Parameters.P_SYSTEM_TempUnit"),
                new DynamicUnitAttribute(),
                new ConstantHelpAttribute("DeviceModelResources", "3138", "5dc93d84-2736-4710-a262-2cc070cabc54", "Obere Bereichsgrenze", "3138"),
                new ConstantLabelAttribute("DeviceModelResources", "4545", "0019c0a8-dcb5-4ae2-91b1-517d04abac76", "Ausgang 2 20 mA value", "4545"),
                new ConstraintAttribute(typeof(P_MiR_LowerRange2_Check), "$.Parameters.P_SYSTEM_TempUnit"),
                new RefreshParametersAttribute("$.Parameters.P_AOUT_LowerRange2", "$.Parameters.P_AOUT_UpperRange2", "$.Parameters.P_DI_LowerRange2", "$.Parameters.P_MiR_LowerRange2", "$.Parameters.P_MiR_UpperRange2")
            };
        }

        /// <summary>
        /// Builds the decorators for Diag_01, the first of six string parameters with one shared
        /// layout. Each is a 20-character string display value, empty by default, validated by
        /// StringRegexValidationMatchRule against a character-class pattern, with a shared help
        /// resource and its own label. Diag_02 to Diag_06 repeat this array, changing only the CDI
        /// address, the label resource and the visibility dependency.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] Diag_01_Attributes()
        {
            // The pattern allows 0 to 20 characters from a fixed set of letters, digits, space and
            // symbols such as µ, °, ², ³ and %, so the empty default fits it.
            // EDDStringSizeAttribute and the {0,20} quantifier both hold the 20-character limit,
            // so they have to be changed together.
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(7, 90, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.StringVariable | VariableClass.DisplayValue),
                new EDDStringSizeAttribute(20),
                new ConstantStringDefaultAttribute(""),
				new ConstantStringValidationRegexAttribute(@"[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\-\+\*\(\)/.:°²³%<>@]{0,20}"),
                new ConstraintAttribute(typeof(StringRegexValidationMatchRule)),
                new ConstantHelpAttribute("DeviceModelResources", "3247", "570cf816-7dc0-40ee-b46e-bef3c0dfae13", "Vergangene Diagnosemeldungen", "3247"),
                new ConstantLabelAttribute("DeviceModelResources", "4610", "580bf9ae-9dd6-45f4-87db-e542de77993e", "Diagnose 1", "4610"),
                new DependencyAttribute(typeof(P_Diag_01_Visibility))
            };
        }

        /// <summary>
        /// Same layout as Diag_01. Diag_01 sits at (7, 90, 0), while Diag_02 to Diag_06 run from 30
        /// to 70 in steps of 10. The address therefore cannot be computed from the diagnosis number
        /// and must be read from each array.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] Diag_02_Attributes()
        {
            // The regex literal is repeated word for word in all six diagnosis arrays, so changing
            // the allowed characters means editing every copy.
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(7, 30, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.StringVariable | VariableClass.DisplayValue),
                new EDDStringSizeAttribute(20),
                new ConstantStringDefaultAttribute(""),
				new ConstantStringValidationRegexAttribute(@"[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\-\+\*\(\)/.:°²³%<>@]{0,20}"),
                new ConstraintAttribute(typeof(StringRegexValidationMatchRule)),
                new ConstantHelpAttribute("DeviceModelResources", "3247", "570cf816-7dc0-40ee-b46e-bef3c0dfae13", "Vergangene Diagnosemeldungen", "3247"),
                new ConstantLabelAttribute("DeviceModelResources", "3248", "a4e36fcc-2356-4f4a-95c9-3f23deb547b5", "Diagnose 2", "3248"),
                new DependencyAttribute(typeof(P_Diag_02_Visibility))
            };
        }

        /// <summary>
        /// Third diagnosis string, at (7, 40, 0), with its visibility taken from
        /// P_Diag_03_Visibility.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] Diag_03_Attributes()
        {
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(7, 40, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.StringVariable | VariableClass.DisplayValue),
                new EDDStringSizeAttribute(20),
                new ConstantStringDefaultAttribute(""),
				new ConstantStringValidationRegexAttribute(@"[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\-\+\*\(\)/.:°²³%<>@]{0,20}"),
                new ConstraintAttribute(typeof(StringRegexValidationMatchRule)),
                new ConstantHelpAttribute("DeviceModelResources", "3247", "570cf816-7dc0-40ee-b46e-bef3c0dfae13", "Vergangene Diagnosemeldungen", "3247"),
                new ConstantLabelAttribute("DeviceModelResources", "3249", "4b80e647-416c-49ca-a21f-03960be26d19", "Diagnose 3", "3249"),
                new DependencyAttribute(typeof(P_Diag_03_Visibility))
            };
        }

        /// <summary>
        /// Fourth diagnosis string, at (7, 50, 0). Help resource 3247 is shared by all six
        /// diagnosis entries, while each label resource is distinct.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] Diag_04_Attributes()
        {
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(7, 50, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.StringVariable | VariableClass.DisplayValue),
                new EDDStringSizeAttribute(20),
                new ConstantStringDefaultAttribute(""),
				new ConstantStringValidationRegexAttribute(@"[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\-\+\*\(\)/.:°²³%<>@]{0,20}"),
                new ConstraintAttribute(typeof(StringRegexValidationMatchRule)),
                new ConstantHelpAttribute("DeviceModelResources", "3247", "570cf816-7dc0-40ee-b46e-bef3c0dfae13", "Vergangene Diagnosemeldungen", "3247"),
                new ConstantLabelAttribute("DeviceModelResources", "3250", "23e5691b-d5f5-4cc6-9bf8-3cb7335dca3b", "Diagnose 4", "3250"),
                new DependencyAttribute(typeof(P_Diag_04_Visibility))
            };
        }

        /// <summary>
        /// Fifth diagnosis string, at (7, 60, 0), with its visibility taken from
        /// P_Diag_05_Visibility.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] Diag_05_Attributes()
        {
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(7, 60, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.StringVariable | VariableClass.DisplayValue),
                new EDDStringSizeAttribute(20),
                new ConstantStringDefaultAttribute(""),
				new ConstantStringValidationRegexAttribute(@"[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\-\+\*\(\)/.:°²³%<>@]{0,20}"),
                new ConstraintAttribute(typeof(StringRegexValidationMatchRule)),
                new ConstantHelpAttribute("DeviceModelResources", "3247", "570cf816-7dc0-40ee-b46e-bef3c0dfae13", "Vergangene Diagnosemeldungen", "3247"),
                new ConstantLabelAttribute("DeviceModelResources", "3251", "88d4663b-127c-4b8a-98e0-f6e724fd1c96", "Diagnose 5", "3251"),
                new DependencyAttribute(typeof(P_Diag_05_Visibility))
            };
        }

        /// <summary>
        /// Last diagnosis string, at (7, 70, 0). Like the other diagnosis entries, its
        /// DependencyAttribute passes only a type and no parameter path, unlike the range
        /// parameters.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] Diag_06_Attributes()
        {
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(7, 70, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.StringVariable | VariableClass.DisplayValue),
                new EDDStringSizeAttribute(20),
                new ConstantStringDefaultAttribute(""),
				new ConstantStringValidationRegexAttribute(@"[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\-\+\*\(\)/.:°²³%<>@]{0,20}"),
                new ConstraintAttribute(typeof(StringRegexValidationMatchRule)),
                new ConstantHelpAttribute("DeviceModelResources", "3247", "570cf816-7dc0-40ee-b46e-bef3c0dfae13", "Vergangene Diagnosemeldungen", "3247"),
                new ConstantLabelAttribute("DeviceModelResources", "3252", "bd575f36-ea70-4ea6-b52b-0bf6fe9be7f9", "Diagnose 6", "3252"),
                new DependencyAttribute(typeof(P_Diag_06_Visibility))
            };
        }

        /// <summary>
        /// Builds the decorators for DispBrightness, an unsigned 16-bit enumerated value with
        /// default 5. Its allowed entries come from en_DisplayVision_List and are checked by
        /// EDDEnumValidationRule.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DispBrightness_Attributes()
        {
            // Of the three display settings here, brightness is the only one with a
            // DependencyAttribute, here on Online_Visibility. Contrast and toggle carry no
            // dependency at all.
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(1, 6, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.DisplayValue),
                new ConstantU16DefaultAttribute(5),
                new DynamicEDDEnumeratedListAttribute(typeof(en_DisplayVision_List)),
                new ConstraintAttribute(typeof(EDDEnumValidationRule)),
                new ConstantHelpAttribute("DeviceModelResources", "2291", "18d8800d-6aa5-47fa-8fbb-e275ef1940c6", "Helligkeit anpassen", "2291"),
                new ConstantLabelAttribute("DeviceModelResources", "3124", "2a13e8fa-d26d-4199-b82e-6ba8bd58c964", "Helligkeit", "3124"),
                new DependencyAttribute(typeof(Online_Visibility))
            };
        }

        /// <summary>
        /// Builds the decorators for DispContrast, which shares with DispBrightness the enumerated
        /// list type, the default of 5 and the validation rule. It has no dependency attribute. Its
        /// CDI address (1, 5, 0) sits just below brightness at (1, 6, 0).
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DispContrast_Attributes()
        {
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(1, 5, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.DisplayValue),
                new ConstantU16DefaultAttribute(5),
                new DynamicEDDEnumeratedListAttribute(typeof(en_DisplayVision_List)),
                new ConstraintAttribute(typeof(EDDEnumValidationRule)),
                new ConstantHelpAttribute("DeviceModelResources", "1321", "c31c10a7-b905-427d-9573-ac5fe859eef7", "Kontrast anpassen", "1321"),
                new ConstantLabelAttribute("DeviceModelResources", "3123", "60554aa9-1e8c-46e0-be6f-9362889277c2", "Kontrast", "3123")
            };
        }

        /// <summary>
        /// Builds the decorators for DispToggle, a U16 enumerated value with default 2, drawn from
        /// en_Toggle_List and validated by EDDEnumValidationRule. Its address (1, 7, 0) follows
        /// brightness, and like contrast it has no dependency.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DispToggle_Attributes()
        {
            return new DataObjectDecoratorAttributeBase[]
            {
                new CommunicationConfigCDIReadWriteAttribute(1, 7, 0),
                new ConstantEDDVariableClassAttribute(VariableClass.DisplayValue),
                new ConstantU16DefaultAttribute(2),
                new DynamicEDDEnumeratedListAttribute(typeof(en_Toggle_List)),
                new ConstraintAttribute(typeof(EDDEnumValidationRule)),
                new ConstantHelpAttribute("DeviceModelResources", "3132", "9b67e904-c960-4b60-8b1a-b7dd125de465", "Umschaltzeit zwischen den Kanalanzeigen", "3132"),
                new ConstantLabelAttribute("DeviceModelResources", "3125", "22c64b3f-1688-4493-83b4-2fa1a2c710a9", "Alternating time", "3125")
            };
        }
        #endregion
    }
}
