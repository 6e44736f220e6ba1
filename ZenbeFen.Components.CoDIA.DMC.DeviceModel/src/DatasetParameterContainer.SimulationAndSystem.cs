/*
 * Declares static metadata for a group of device parameters: simulation switches, system settings
 * and live measured values. Each static method builds a new array of decorator attributes for one
 * parameter. The array sets the CDI read/write addressing, the EDD variable class, the default,
 * any enumeration or range constraint, localized label, help and unit text, and the visibility,
 * post-edit or refresh rules. The methods share no state and need no call order, because every
 * call builds fresh attribute instances from constants only.
 */
using CoDIA.Extension.EDDDataTypes;
using CoDIA.Extension.Frameworks.DataObjects.Attributes;
using CoDIA.Extension.Frameworks.DataObjects.Constraints;
using CoDIA.Extension.Frameworks.DataObjects.Framework;
using CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes;
using CoDIA.Extension.Frameworks.DataObjects.Rules;
using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
using CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
using CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies;
using CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.RuleAttributes;

using CoDIA.Frameworks.DeviceApplicationModules.BaseModules.Helpers;

using CoDIA.Frameworks.DeviceApplicationModules.DeviceApplicationModuleBuilder;
using CoDIA.Frameworks.DeviceApplicationModules.DeviceApplicationModuleBuilder.Helpers;
using CoDIA.Services.SupportModules.AspectService.DynamicContext;
using CoDIA.Services.SupportModules.ProjectScope.DataObjects;
using CoDIA.Extension.Frameworks.DataObjects.Framework.Context;


namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	public partial class DatasetParameterContainer : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase
	{
		/// <summary>
		/// Describes a simulation selector that is an enumerated U16 with default 0. Its allowed
		/// values come from en_AO_Simu_List, and EDDEnumValidationRule rejects values outside that
		/// list. Visibility follows Online_Visibility, which it shares with the three live VALUE_
		/// parameters below.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SIMU_AO2_Attributes()
		{
			// The four SIMU_ parameters all use 8 as the first CDI number and differ only in the
			// second (51 to 54), so a new simulation entry has to take an unused second value
			// within that group.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(8), (ushort)(51), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ConstantU16DefaultAttribute((ushort)(0)), 
				new DynamicEDDEnumeratedListAttribute(typeof(en_AO_Simu_List)), 
				new ConstraintAttribute(typeof(EDDEnumValidationRule)), 
				new ConstantHelpAttribute("DeviceModelResources", "3256", "b03bbfdc-7ff4-4d30-847f-e0ebed901b3c", @"Simulation des Analogausgangs aktivieren und zu simulierenden Wert wählen", "3256"), 
				new ConstantLabelAttribute("DeviceModelResources", "4588", "31c04322-abee-4173-bd0a-ec3135f039ee", @"Analogausgang 2", "4588"), 
				new DependencyAttribute(typeof(Online_Visibility)), 
			};
		}

		/// <summary>
		/// Describes an on/off simulation switch for the alarm output. It uses the shared
		/// en_SimuOffOn_List, is enum-validated, defaults to 0 and uses Online_Visibility. The help
		/// and label reuse resource key 4591, so both show the same text.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SIMU_DO_Attributes()
		{
			// The help entry uses the same second identifier as the help entries of several other
			// parameters in this file, while each label carries its own identifier.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(8), (ushort)(54), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ConstantU16DefaultAttribute((ushort)(0)), 
				new DynamicEDDEnumeratedListAttribute(typeof(en_SimuOffOn_List)), 
				new ConstraintAttribute(typeof(EDDEnumValidationRule)), 
				new ConstantHelpAttribute("DeviceModelResources", "4591", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", @"Alarmausgang", "4591"), 
				new ConstantLabelAttribute("DeviceModelResources", "4591", "05dd8851-f27e-46c7-8421-16a8bd0d6d33", @"Alarmausgang", "4591"), 
				new DependencyAttribute(typeof(Online_Visibility)), 
			};
		}

		/// <summary>
		/// Describes the relay 1 simulation switch. It has the same enum, default and validation
		/// setup as the alarm-output switch, but its visibility comes from the dedicated rule
		/// P_SIMU_Relais1_Visibility rather than Online_Visibility.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SIMU_Relais1_Attributes()
		{
			// CDI second number 52 sits between the analog output (51) and relay 2 (53) entries.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(8), (ushort)(52), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ConstantU16DefaultAttribute((ushort)(0)), 
				new DynamicEDDEnumeratedListAttribute(typeof(en_SimuOffOn_List)), 
				new ConstraintAttribute(typeof(EDDEnumValidationRule)), 
				new ConstantHelpAttribute("DeviceModelResources", "4589", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", @"Relais 1", "4589"), 
				new ConstantLabelAttribute("DeviceModelResources", "4589", "1994f610-7728-4f8c-a518-9f4a19a16f62", @"Relais 1", "4589"), 
				new DependencyAttribute(typeof(P_SIMU_Relais1_Visibility)), 
			};
		}

		/// <summary>
		/// Describes the relay 2 simulation switch. It has the same enum, default 0 and enum
		/// validation as relay 1, at CDI second number 53.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SIMU_Relais2_Attributes()
		{
			// The visibility dependency names P_SIMU_Relais1_Visibility, so this parameter is
			// shown or hidden by that rule type.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(8), (ushort)(53), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ConstantU16DefaultAttribute((ushort)(0)), 
				new DynamicEDDEnumeratedListAttribute(typeof(en_SimuOffOn_List)), 
				new ConstraintAttribute(typeof(EDDEnumValidationRule)), 
				new ConstantHelpAttribute("DeviceModelResources", "4590", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", @"Relais 2", "4590"), 
				new ConstantLabelAttribute("DeviceModelResources", "4590", "da330055-5290-4216-a8ff-5783fbe61678", @"Relais 2", "4590"), 
				new DependencyAttribute(typeof(P_SIMU_Relais1_Visibility)), 
			};
		}

		/// <summary>
		/// Describes the access code, a U16 CONFIG parameter with default 0 and a value length of
		/// 4. It declares U16MinMaxRule but sets no min or max attributes of its own. Its
		/// visibility is governed by P_SYSTEM_AccessCode_Visibility.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SYSTEM_AccessCode_Attributes()
		{
			// The SYSTEM_ parameters in this file use 2 as the first CDI number with second
			// numbers 10 to 14, except UnitTempDiff, which uses 7/83.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(2), (ushort)(13), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ValueLengthConstraint(4), 
				new ConstantU16DefaultAttribute((ushort)(0)), 
				new ConstraintAttribute(typeof(U16MinMaxRule)), 
				new ConstantHelpAttribute("DeviceModelResources", "4551", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", @"Zugangscode", "4551"), 
				new ConstantLabelAttribute("DeviceModelResources", "4551", "ffe199f9-cca0-4016-8192-2868a904c7e3", @"Zugangscode", "4551"), 
				new DependencyAttribute(typeof(P_SYSTEM_AccessCode_Visibility)), 
			};
		}

		/// <summary>
		/// Describes the alarm delay in seconds. It is a U16 from 0 to 600, enforced by
		/// U16MinMaxRule, with default 0 and length 3, which is enough for the three digits of 600.
		/// It has no DependencyAttribute, so no visibility rule is attached here.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SYSTEM_AlarmSwitch_Attributes()
		{
			// Example: 600 passes the min/max rule, while 601 exceeds ConstantU16MaxAttribute and
			// is rejected.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(2), (ushort)(12), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ValueLengthConstraint(3), 
				new ConstantU16DefaultAttribute((ushort)(0)), 
				new ConstantU16MinAttribute((ushort)(0)), 
				new ConstantU16MaxAttribute((ushort)(600)), 
				new ConstraintAttribute(typeof(U16MinMaxRule)), 
				new ConstantUnitAttribute("DeviceModelResources", "1000228", "2f5be769-b48f-4de4-a474-4f9db70d0db3", @"s", "-1"), 
				new ConstantHelpAttribute("DeviceModelResources", "1000227", "957d3b8a-e998-48dc-af0b-6f5ffd98ca65", @"Alarm delay switch on", "1000227"), 
				new ConstantLabelAttribute("DeviceModelResources", "4550", "9cabbe7e-dcda-422a-8862-cec26c60309e", @"Alarm Verzögerungszeit", "4550"), 
			};
		}

		/// <summary>
		/// Describes the hold time in seconds. It has the same 0 to 600 range, default 0, length 3
		/// and unit setup as the alarm delay, but sits at CDI 2/11 and also has no visibility
		/// dependency.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SYSTEM_HoldRelease_Attributes()
		{
			// The unit attribute ends in "-1" where help and label repeat their own key, here and
			// in every other ConstantUnitAttribute in this file.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(2), (ushort)(11), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ValueLengthConstraint(3), 
				new ConstantU16DefaultAttribute((ushort)(0)), 
				new ConstantU16MinAttribute((ushort)(0)), 
				new ConstantU16MaxAttribute((ushort)(600)), 
				new ConstraintAttribute(typeof(U16MinMaxRule)), 
				new ConstantUnitAttribute("DeviceModelResources", "1000225", "2f5be769-b48f-4de4-a474-4f9db70d0db3", @"s", "-1"), 
				new ConstantHelpAttribute("DeviceModelResources", "4549", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", @"Hold Nachwirkzeit", "4549"), 
				new ConstantLabelAttribute("DeviceModelResources", "4549", "b17c60ce-5afb-4afd-bc92-b36a558d69cf", @"Hold Nachwirkzeit", "4549"), 
			};
		}

		/// <summary>
		/// Describes the tag, a string of at most 16 characters with default "XX_CM14_0000" (12
		/// characters). Values are checked against a character-class regex by
		/// StringRegexValidationMatchRule. After an edit, P_SYSTEM_Tag_PostEditAction acts on
		/// $.Parameters.P_ENP_DeviceTag, and the same path is listed for refresh so the change
		/// becomes visible.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SYSTEM_Tag_Attributes()
		{
			// The {0,16} quantifier in the regex mirrors the EDDStringSizeAttribute(16) limit.
			// When changing the size, update both so they stay in step.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(2), (ushort)(14), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new EDDStringSizeAttribute(16), 
				new ConstantStringDefaultAttribute(@"XX_CM14_0000"), 
				new ConstantStringValidationRegexAttribute(@"[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\-\+\*\(\)/.:°²³%<>@]{0,16}"), 
				new ConstraintAttribute(typeof(StringRegexValidationMatchRule)), 
				new ConstantHelpAttribute("DeviceModelResources", "3146", "6fb7601a-7fc1-4aae-9632-89face5b6b32", @"TAG - Kanalbezeichnung. Die Kanalbezeichnung des Analogkanals 1 enstpricht der Gerätebezeichnung", "3146"), 
				new ConstantLabelAttribute("DeviceModelResources", "4547", "6a019176-7d9d-4cde-8bdd-93cf2ae9bb22", @"Messstellenbezeichnung", "4547"), 
				new DependencyAttribute(
					typeof(P_SYSTEM_Tag_PostEditAction), 
					@"$.Parameters.P_ENP_DeviceTag"), 
				new RefreshParametersAttribute(
					@"$.Parameters.P_ENP_DeviceTag"), 
			};
		}

		/// <summary>
		/// Describes the temperature unit, an enumerated U16 from en_Units_List with default 8. A
		/// change runs P_SYSTEM_TempUnit_PostEditAction on the two relay entries (indices 0 and 1)
		/// of assign, hysteresis, both setpoints and unit, plus P_SYSTEM_UnitTempDiff. A separate
		/// rule, P_SYSTEM_TempUnit_ChoiceVisibility, controls the choice.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SYSTEM_TempUnit_Attributes()
		{
			// The refresh list is wider than the dependency list. It also covers the second lower
			// and upper ranges of AOUT, DI and MiR and the sensor min/max temperatures, which the
			// post-edit action does not target. A new unit-dependent parameter may need to be
			// added to one list or to both.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(2), (ushort)(10), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ConstantU16DefaultAttribute((ushort)(8)), 
				new DynamicEDDEnumeratedListAttribute(typeof(en_Units_List)), 
				new ConstraintAttribute(typeof(EDDEnumValidationRule)), 
				new ConstantHelpAttribute("DeviceModelResources", "577", "1473cdbe-f3c6-42b1-b4c5-a5bdd5119332", @"Temperatureinheit", "577"), 
				new ConstantLabelAttribute("DeviceModelResources", "4548", "1e758eb2-c421-476f-8044-f91e0b1a1661", @"Temperatureinheit", "4548"), 
				new DependencyAttribute(
					typeof(P_SYSTEM_TempUnit_PostEditAction), 
					@"$.Parameters.P_Relay_Assign[0].Value", 
					@"$.Parameters.P_Relay_Assign[1].Value", 
					@"$.Parameters.P_Relay_Hysteresis[0].Value", 
					@"$.Parameters.P_Relay_Hysteresis[1].Value", 
					@"$.Parameters.P_Relay_SetPoint[0].Value", 
					@"$.Parameters.P_Relay_SetPoint[1].Value", 
					@"$.Parameters.P_Relay_SetPoint2[0].Value", 
					@"$.Parameters.P_Relay_SetPoint2[1].Value", 
					@"$.Parameters.P_Relay_Unit[0].Value", 
					@"$.Parameters.P_Relay_Unit[1].Value", 
					@"$.Parameters.P_SYSTEM_UnitTempDiff"), 
				new DependencyAttribute(typeof(P_SYSTEM_TempUnit_ChoiceVisibility)), 
				new RefreshParametersAttribute(
					@"$.Parameters.P_AOUT_LowerRange2", 
					@"$.Parameters.P_AOUT_UpperRange2", 
					@"$.Parameters.P_DI_LowerRange2", 
					@"$.Parameters.P_DI_UpperRange2", 
					@"$.Parameters.P_MiR_LowerRange2", 
					@"$.Parameters.P_MiR_UpperRange2", 
					@"$.Parameters.P_Relay_Hysteresis[0].Value", 
					@"$.Parameters.P_Relay_Hysteresis[1].Value", 
					@"$.Parameters.P_Relay_SetPoint[0].Value", 
					@"$.Parameters.P_Relay_SetPoint[1].Value", 
					@"$.Parameters.P_Relay_SetPoint2[0].Value", 
					@"$.Parameters.P_Relay_SetPoint2[1].Value", 
					@"$.Parameters.P_Relay_Unit[0].Value", 
					@"$.Parameters.P_Relay_Unit[1].Value", 
					@"$.Parameters.P_SENSSPEC_MaxTemp", 
					@"$.Parameters.P_SENSSPEC_MinTemp"), 
			};
		}

		/// <summary>
		/// Describes the unit for temperature differences. It draws on the same en_Units_List as
		/// the temperature unit but defaults to 16 and sits in CDI group 7 at 83. It is one of the
		/// targets of the temperature-unit post-edit action, and P_SYSTEM_UnitTempDiff_Visibility
		/// controls when it is shown.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] SYSTEM_UnitTempDiff_Attributes()
		{
			// Enum validation means the value must be one of the en_Units_List entries, just as
			// for SYSTEM_TempUnit.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(7), (ushort)(83), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.CONFIG), 
				new ConstantU16DefaultAttribute((ushort)(16)), 
				new DynamicEDDEnumeratedListAttribute(typeof(en_Units_List)), 
				new ConstraintAttribute(typeof(EDDEnumValidationRule)), 
				new ConstantHelpAttribute("DeviceModelResources", "1000221", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", @"Unit temp. diff.", "1000221"), 
				new ConstantLabelAttribute("DeviceModelResources", "1000221", "fe2b8386-0379-4ab7-a9d2-020b37e2661f", @"Unit temp. diff.", "1000221"), 
				new DependencyAttribute(typeof(P_SYSTEM_UnitTempDiff_Visibility)), 
			};
		}

		/// <summary>
		/// Describes the current output reading in mA. It is a float with default 0, classed as
		/// DYNAMIC_VOLATILE_LOCAL combined by bitwise OR with DYNAMIC_READ_REQUEST, so both flags
		/// apply at once, unlike the single CONFIG class of the settings above.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] VALUE_CurrOutput_Attributes()
		{
			// The format "8.2f" uses printf-style width 8 with 2 decimals, so 4 is shown as "
			// 4.00" and 20.5 as "   20.50". That width matches ValueLengthConstraint(8).
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(7), (ushort)(209), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.DYNAMIC_VOLATILE_LOCAL | global::CoDIA.Extension.EDDDataTypes.VariableClass.DYNAMIC_READ_REQUEST), 
				new ValueLengthConstraint(8), 
				new ConstantFloatDefaultAttribute((float)(0f)), 
				new ConstantEDDDisplayFormatAttribute(@"8.2f"), 
				new ConstantEDDEditFormatAttribute(@"8.2f"), 
				new ConstraintAttribute(typeof(FloatMinMaxRule)), 
				new ConstantUnitAttribute("DeviceModelResources", "1000207", "40a67e81-bf26-4694-ad28-3df5ef444bd3", @"mA", "-1"), 
				new ConstantHelpAttribute("DeviceModelResources", "1000206", "7a18d6c0-3963-422f-9385-bcd25b0c2fd8", @"Current output", "1000206"), 
				new ConstantLabelAttribute("DeviceModelResources", "4587", "92710084-6091-4868-a7d4-470a21be9abe", @"Analogausgang 1", "4587"), 
				new DependencyAttribute(typeof(Online_Visibility)), 
			};
		}

		/// <summary>
		/// Describes the main measured value, carried as a string of up to 16 characters rather
		/// than a number, with NoConstraintsAttribute, so no validation rule is applied. It shares
		/// the dynamic volatile, read-request class and Online_Visibility with the other VALUE_
		/// parameters.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] VALUE_MainAct_Attributes()
		{
			// The VALUE_ parameters use CDI first number 7 with second numbers 200, 203 and 209.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(7), (ushort)(200), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.DYNAMIC_VOLATILE_LOCAL | global::CoDIA.Extension.EDDDataTypes.VariableClass.DYNAMIC_READ_REQUEST), 
				new EDDStringSizeAttribute(16), 
				new NoConstraintsAttribute(), 
				new ConstantHelpAttribute("DeviceModelResources", "4563", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", @"Hauptmesswert", "4563"), 
				new ConstantLabelAttribute("DeviceModelResources", "4563", "c8bc4ab4-5f83-49f7-b63f-7278923b902a", @"Hauptmesswert", "4563"), 
				new DependencyAttribute(typeof(Online_Visibility)), 
			};
		}

		/// <summary>
		/// Describes the measured temperature value. It has the same 16-character string,
		/// unconstrained, dynamic-read setup as the main value, at CDI 7/203, and appears under
		/// Online_Visibility.
		/// </summary>
		static DataObjectDecoratorAttributeBase[] VALUE_TempAct_Attributes()
		{
			// Because this is a display string, any unit conversion for the temperature is not
			// applied through the unit attributes here; no ConstantUnitAttribute is attached.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute((ushort)(7), (ushort)(203), (byte)(0)), 
				new ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.DYNAMIC_VOLATILE_LOCAL | global::CoDIA.Extension.EDDDataTypes.VariableClass.DYNAMIC_READ_REQUEST), 
				new EDDStringSizeAttribute(16), 
				new NoConstraintsAttribute(), 
				new ConstantHelpAttribute("DeviceModelResources", "4564", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", @"Temperaturmesswert", "4564"), 
				new ConstantLabelAttribute("DeviceModelResources", "4564", "6665b175-1b8c-4343-983e-ffbb5b3ba1cc", @"Temperaturmesswert", "4564"), 
				new DependencyAttribute(typeof(Online_Visibility)), 
			};
		}
	}
}
