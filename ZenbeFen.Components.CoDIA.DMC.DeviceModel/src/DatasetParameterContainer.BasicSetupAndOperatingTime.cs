/*
 * Builds, for this part of the DatasetParameterContainer partial class, the decorator attribute
 * arrays that describe single device parameters: a communication triple, variable class, default
 * value, length or string size, display and edit format, validation constraint, unit, help and
 * label resources, and dependency or refresh links to other parameters. Each method is static,
 * takes no input, touches no shared state and allocates a new array on every call, so the order in
 * which they are called does not matter. The parameters fall into analog-output range settings
 * (MiR_*) tied to P_AOUT_* and unit parameters, operating-time counters (OPTIME_*) linked to
 * P_OPTime_SensorType, and a recent-diagnosis text.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	using global::CoDIA.Extension.EDDDataTypes;
	using global::CoDIA.Extension.Frameworks.DataObjects.Framework;
	using global::CoDIA.Extension.Frameworks.DataObjects.Attributes;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
	using global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes;
	using global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
	using global::CoDIA.Extension.Frameworks.DataObjects.Rules;
	using global::CoDIA.Extension.Frameworks.DataObjects.Constraints;
	
	
	public partial class DatasetParameterContainer : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase
	{
		
		/// <summary>
		/// Describes an enumerated 16-bit parameter with default 0. The allowed values come from
		/// en_AO_Type_List, and EDDEnumValidationRule checks them. A post-edit action is tied to
		/// P_AOUT_SignalRange, and the same path is listed for refresh, so the output range
		/// parameter is both acted on and re-read.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] MiR_SignalRange_Attributes()
		{
			// The array length must equal the number of slots filled below. Adding an attribute
			// without growing the array throws IndexOutOfRangeException, and a length that is too
			// large leaves null entries at the end.
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[9];
			// Within the MiR group every parameter passes 2 as the first argument and 0 as the
			// third, while the second argument differs per parameter. A new parameter needs its
			// own value there.
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(2)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ConstantU16DefaultAttribute(((ushort)(0)));
			attributes[3] = new DynamicEDDEnumeratedListAttribute(typeof(en_AO_Type_List));
			attributes[4] = new ConstraintAttribute(typeof(EDDEnumValidationRule));
			attributes[5] = new ConstantHelpAttribute("DeviceModelResources", "3145", "85de27a8-ba33-444a-9e57-dec3525946b1", "Bereich des Eingangssignals", "3145");
			attributes[6] = new ConstantLabelAttribute("DeviceModelResources", "4541", "10405efa-001a-4fd7-b85d-0b37d1e5beb9", "Stromausgangsbereich", "4541");
			attributes[7] = new DependencyAttribute(typeof(P_MiR_SignalRange_PostEditAction), "$.Parameters.P_AOUT_SignalRange");
			attributes[8] = new RefreshParametersAttribute("$.Parameters.P_AOUT_SignalRange");
			return attributes;
		}
		
		/// <summary>
		/// Describes a KFloat32 value of length 8 whose unit is not fixed.
		/// CalculateKFloatUnitEnumList depends on P_IN_MainUnit, and DynamicUnitAttribute lets the
		/// shown unit follow that parameter. Two constraints apply: the generic KFloat32MinMaxRule
		/// and a check rule type that is also re-evaluated against P_IN_MainUnit.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] MiR_UpperRange1_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[12];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(4)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ValueLengthConstraint(((uint)(8)));
			// The KFloat32 default takes a second byte argument next to the float. The same type
			// pairing has to be kept if the default changes, because this parameter uses the
			// KFloat32 rule family rather than the plain float one.
			attributes[3] = new ConstantKFloat32DefaultAttribute(0.12f, ((byte)(0)));
			attributes[4] = new ConstraintAttribute(typeof(KFloat32MinMaxRule));
			attributes[5] = new DependencyAttribute(typeof(CalculateKFloatUnitEnumList), "$.Parameters.P_IN_MainUnit");
			attributes[6] = new DynamicUnitAttribute();
			attributes[7] = new ConstantHelpAttribute("DeviceModelResources", "3138", "5dc93d84-2736-4710-a262-2cc070cabc54", "Obere Bereichsgrenze", "3138");
			attributes[8] = new ConstantLabelAttribute("DeviceModelResources", "4543", "e46a6766-0c81-482d-a042-b35e2264489c", "Ausgang 1 20 mA Wert", "4543");
			attributes[9] = new DependencyAttribute(typeof(P_MiR_UpperRange1_PostEditAction), "$.Parameters.P_AOUT_UpperRange1");
			attributes[10] = new ConstraintAttribute(typeof(P_MiR_LowerRange1_Check), "$.Parameters.P_IN_MainUnit");
			// Five related range parameters are re-read after this one changes: both AOUT limits,
			// both DI limits and the matching MiR lower limit. A parameter added to that relation
			// has to be added to this list as well, or it shows a stale value.
			attributes[11] = new RefreshParametersAttribute(new string[] {
                        "$.Parameters.P_AOUT_LowerRange1",
                        "$.Parameters.P_AOUT_UpperRange1",
                        "$.Parameters.P_DI_LowerRange1",
                        "$.Parameters.P_DI_UpperRange1",
                        "$.Parameters.P_MiR_LowerRange1"});
			return attributes;
		}
		
		/// <summary>
		/// Mirrors the first upper range but uses a plain float instead of KFloat32. Its unit list
		/// is derived from P_SYSTEM_TempUnit rather than P_IN_MainUnit, and it refreshes the
		/// channel-2 counterparts of the AOUT, DI and MiR limits.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] MiR_UpperRange2_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[14];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(6)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			// The length 7 equals the width in the "7.2f" formats below. For example, the default
			// 100 formats as " 100.00", which is seven characters with two decimals. Widening the
			// format without raising this length, or the reverse, breaks the match.
			attributes[2] = new ValueLengthConstraint(((uint)(7)));
			attributes[3] = new ConstantFloatDefaultAttribute(100f);
			attributes[4] = new ConstantEDDDisplayFormatAttribute("7.2f");
			attributes[5] = new ConstantEDDEditFormatAttribute("7.2f");
			attributes[6] = new ConstraintAttribute(typeof(FloatMinMaxRule));
			// The unit list is recalculated whenever P_SYSTEM_TempUnit changes.
			// DynamicUnitAttribute then shows the resulting unit, and a separate check rule is
			// keyed to the same path.
			attributes[7] = new DependencyAttribute(typeof(CalculateUnitEnumListFloat), "$.Parameters.P_SYSTEM_TempUnit");
			attributes[8] = new DynamicUnitAttribute();
			attributes[9] = new ConstantHelpAttribute("DeviceModelResources", "3138", "5dc93d84-2736-4710-a262-2cc070cabc54", "Obere Bereichsgrenze", "3138");
			attributes[10] = new ConstantLabelAttribute("DeviceModelResources", "4545", "0019c0a8-dcb5-4ae2-91b1-517d04abac76", "Ausgang 2 20 mA value", "4545");
			attributes[11] = new DependencyAttribute(typeof(P_MiR_UpperRange2_PostEditAction), "$.Parameters.P_AOUT_UpperRange2");
			attributes[12] = new ConstraintAttribute(typeof(P_MiR_LowerRange2_Check), "$.Parameters.P_SYSTEM_TempUnit");
			attributes[13] = new RefreshParametersAttribute(new string[] {
                        "$.Parameters.P_AOUT_LowerRange2",
                        "$.Parameters.P_AOUT_UpperRange2",
                        "$.Parameters.P_DI_LowerRange2",
                        "$.Parameters.P_DI_UpperRange2",
                        "$.Parameters.P_MiR_LowerRange2"});
			return attributes;
		}
		
		/// <summary>
		/// Describes an enumerated 16-bit sensor type with default 0, validated against
		/// en_SensorType_List. The help and label share one resource key. Several operating-time
		/// counters below list this parameter's path in their dependency attribute.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] OPTime_SensorType_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[8];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(17)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ConstantU16DefaultAttribute(((ushort)(0)));
			attributes[3] = new DynamicEDDEnumeratedListAttribute(typeof(en_SensorType_List));
			attributes[4] = new ConstraintAttribute(typeof(EDDEnumValidationRule));
			attributes[5] = new ConstantHelpAttribute("DeviceModelResources", "4612", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Sensortyp", "4612");
			attributes[6] = new ConstantLabelAttribute("DeviceModelResources", "4612", "15ff3dcd-9f18-446c-a3b7-580921f25702", "Sensortyp", "4612");
			// No parameter path is given, so only the rule type itself is attached here. Unlike
			// the other dependencies, nothing links it to a named source parameter.
			attributes[7] = new DependencyAttribute(typeof(P_OPTime_SensorType_Visibility));
			return attributes;
		}
		
		/// <summary>
		/// Describes a 16-bit counter with default 0 and a U16MinMaxRule constraint. The length of
		/// 5 fits the largest ushort, 65535, which has five digits.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] OPTIME_SterilCount_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[8];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(14)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ValueLengthConstraint(((uint)(5)));
			attributes[3] = new ConstantU16DefaultAttribute(((ushort)(0)));
			attributes[4] = new ConstraintAttribute(typeof(U16MinMaxRule));
			attributes[5] = new ConstantHelpAttribute("DeviceModelResources", "4617", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Sterilisierungszähler", "4617");
			attributes[6] = new ConstantLabelAttribute("DeviceModelResources", "4617", "0d85e323-9e0d-4391-acfc-6058c247f597", "Sterilisierungszähler", "4617");
			attributes[7] = new DependencyAttribute(typeof(P_OPTIME_Time_Visibility));
			return attributes;
		}
		
		/// <summary>
		/// Describes a float hour total with default 0. Its unit comes from a constant resource
		/// with the fallback text "h", not from a unit parameter, so the unit stays fixed when
		/// other parameters change.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] OPTIME_Time_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[11];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(10)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ValueLengthConstraint(((uint)(8)));
			attributes[3] = new ConstantFloatDefaultAttribute(0f);
			// A width of 8 with two decimals fits values up to 99999.99. For example, 12345.67
			// formats as "12345.67", exactly eight characters, which matches the length constraint
			// of 8 above.
			attributes[4] = new ConstantEDDDisplayFormatAttribute("8.2f");
			attributes[5] = new ConstantEDDEditFormatAttribute("8.2f");
			attributes[6] = new ConstraintAttribute(typeof(FloatMinMaxRule));
			attributes[7] = new ConstantUnitAttribute("DeviceModelResources", "1000337", "5c63b130-30dd-4b60-bbb9-7e598178f64b", "h", "-1");
			attributes[8] = new ConstantHelpAttribute("DeviceModelResources", "4574", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Gesamte Betriebsstunden", "4574");
			attributes[9] = new ConstantLabelAttribute("DeviceModelResources", "4574", "d2d30945-3dd7-40f7-9189-529cc16ce500", "Gesamte Betriebsstunden", "4574");
			attributes[10] = new DependencyAttribute(typeof(P_OPTIME_Time_Visibility));
			return attributes;
		}
		
		/// <summary>
		/// This is one of four threshold counters (&gt; 5, &gt; 30, &gt; 40 and &gt; 80 °C). They
		/// share the same float layout, "8.2f" format, hour unit and FloatMinMaxRule, and differ in
		/// the second communication argument, the resource keys and the visibility rule type.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] OPTIME_TimeOver_30C_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[11];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(16)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ValueLengthConstraint(((uint)(8)));
			attributes[3] = new ConstantFloatDefaultAttribute(0f);
			attributes[4] = new ConstantEDDDisplayFormatAttribute("8.2f");
			attributes[5] = new ConstantEDDEditFormatAttribute("8.2f");
			attributes[6] = new ConstraintAttribute(typeof(FloatMinMaxRule));
			attributes[7] = new ConstantUnitAttribute("DeviceModelResources", "1000349", "5c63b130-30dd-4b60-bbb9-7e598178f64b", "h", "-1");
			attributes[8] = new ConstantHelpAttribute("DeviceModelResources", "4616", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Betriebsstunden bei > 30 °C", "4616");
			attributes[9] = new ConstantLabelAttribute("DeviceModelResources", "4616", "548aa7af-27fa-4bdb-a054-a5e49324bc2e", "Betriebsstunden bei > 30 °C", "4616");
			// The visibility rule is tied to P_OPTime_SensorType. Changing the sensor type re-runs
			// it for this counter.
			attributes[10] = new DependencyAttribute(typeof(P_OPTIME_TimeOver_5C_Visibility), "$.Parameters.P_OPTime_SensorType");
			return attributes;
		}
		
		/// <summary>
		/// Uses the same layout as the other threshold counters. Only the communication argument,
		/// unit and help resource keys, label and visibility rule type are specific to it.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] OPTIME_TimeOver_40C_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[11];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(11)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ValueLengthConstraint(((uint)(8)));
			attributes[3] = new ConstantFloatDefaultAttribute(0f);
			attributes[4] = new ConstantEDDDisplayFormatAttribute("8.2f");
			attributes[5] = new ConstantEDDEditFormatAttribute("8.2f");
			attributes[6] = new ConstraintAttribute(typeof(FloatMinMaxRule));
			attributes[7] = new ConstantUnitAttribute("DeviceModelResources", "1000340", "5c63b130-30dd-4b60-bbb9-7e598178f64b", "h", "-1");
			attributes[8] = new ConstantHelpAttribute("DeviceModelResources", "4613", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Betriebsstunden bei > 40 °C", "4613");
			attributes[9] = new ConstantLabelAttribute("DeviceModelResources", "4613", "17db5991-5578-4b85-a13d-9fe8643fce61", "Betriebsstunden bei > 40 °C", "4613");
			attributes[10] = new DependencyAttribute(typeof(P_OPTIME_TimeOver_40C_Visibility), "$.Parameters.P_OPTime_SensorType");
			return attributes;
		}
		
		/// <summary>
		/// Follows the same pattern. A change to the shared float format or length should be made
		/// in all four threshold methods and in OPTIME_Time together, since they repeat it
		/// literally.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] OPTIME_TimeOver_5C_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[11];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(15)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ValueLengthConstraint(((uint)(8)));
			attributes[3] = new ConstantFloatDefaultAttribute(0f);
			attributes[4] = new ConstantEDDDisplayFormatAttribute("8.2f");
			attributes[5] = new ConstantEDDEditFormatAttribute("8.2f");
			attributes[6] = new ConstraintAttribute(typeof(FloatMinMaxRule));
			attributes[7] = new ConstantUnitAttribute("DeviceModelResources", "1000346", "5c63b130-30dd-4b60-bbb9-7e598178f64b", "h", "-1");
			attributes[8] = new ConstantHelpAttribute("DeviceModelResources", "4615", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Betriebsstunden bei > 5 °C", "4615");
			attributes[9] = new ConstantLabelAttribute("DeviceModelResources", "4615", "b2d3c328-fa95-43c5-acfd-ef36fce37fd7", "Betriebsstunden bei > 5 °C", "4615");
			attributes[10] = new DependencyAttribute(typeof(P_OPTIME_TimeOver_5C_Visibility), "$.Parameters.P_OPTime_SensorType");
			return attributes;
		}
		
		/// <summary>
		/// This is the last threshold counter. Its visibility rule is also keyed to
		/// P_OPTime_SensorType, like the other three.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] OPTIME_TimeOver_80C_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[11];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(8)), ((ushort)(12)), ((byte)(0)));
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read);
			attributes[2] = new ValueLengthConstraint(((uint)(8)));
			attributes[3] = new ConstantFloatDefaultAttribute(0f);
			attributes[4] = new ConstantEDDDisplayFormatAttribute("8.2f");
			attributes[5] = new ConstantEDDEditFormatAttribute("8.2f");
			attributes[6] = new ConstraintAttribute(typeof(FloatMinMaxRule));
			attributes[7] = new ConstantUnitAttribute("DeviceModelResources", "1000343", "5c63b130-30dd-4b60-bbb9-7e598178f64b", "h", "-1");
			attributes[8] = new ConstantHelpAttribute("DeviceModelResources", "4614", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Betriebsstunden bei > 80 °C", "4614");
			attributes[9] = new ConstantLabelAttribute("DeviceModelResources", "4614", "c849cd72-1c96-4085-979d-abff5bda473a", "Betriebsstunden bei > 80 °C", "4614");
			attributes[10] = new DependencyAttribute(typeof(P_OPTIME_TimeOver_40C_Visibility), "$.Parameters.P_OPTime_SensorType");
			return attributes;
		}
		
		/// <summary>
		/// Describes a text of at most 20 characters with a constant empty default. It is validated
		/// by a regex through StringRegexValidationMatchRule, and its visibility comes from
		/// P_Curr_Diag_Visibility.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] Recent_Diag_Attributes()
		{
			DataObjectDecoratorAttributeBase[] attributes = new DataObjectDecoratorAttributeBase[9];
			attributes[0] = new CommunicationConfigCDIReadWriteAttribute(((ushort)(7)), ((ushort)(20)), ((byte)(0)));
			// Unlike every other parameter here, which uses Read alone, this one combines two
			// variable class flags with a bitwise OR.
			attributes[1] = new ConstantEDDVariableClassAttribute(VariableClass.Read | VariableClass.Dynamic);
			// The size of 20 matches the {0,20} quantifier in the regex below. A 21-character
			// value is outside both limits, so both places must be raised together if the size
			// grows.
			attributes[2] = new EDDStringSizeAttribute(((uint)(20)));
			attributes[3] = new ConstantStringDefaultAttribute(@"");
			// The character class lists the allowed letters, digits, space and a set of symbols.
			// Characters such as "-", "+", "*", "(" and ")" are escaped because the C# literal
			// doubles the backslash, which leaves a single backslash in the regex.
			attributes[4] = new ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(" +
                    "\\)/.:°²³%<>@]{0,20}");
			attributes[5] = new ConstraintAttribute(typeof(StringRegexValidationMatchRule));
			attributes[6] = new ConstantHelpAttribute("DeviceModelResources", "3056", "326b7bda-6dd4-4238-89f2-c6e4bb1a950d", "Letzte Diagnose", "3056");
			attributes[7] = new ConstantLabelAttribute("DeviceModelResources", "2485", "7d82d2be-5d3b-49b4-b0e2-3a0b251d3408", "Letzte Diagnosemeldung", "2485");
			attributes[8] = new DependencyAttribute(typeof(P_Curr_Diag_Visibility));
			return attributes;
		}
	}
}
