/*
 * Builds arrays of decorator attributes for ten device parameters, one method per parameter. Each
 * array holds a CDI read/write triple, the Dynamic variable class, a default, and either limits or
 * an enumerated list together with the rule type that checks them. It also holds resource-keyed
 * unit, help and label texts, plus dependency or refresh wiring. Every method is private and
 * static, takes no input, returns a new array on each call and calls no other method. The
 * parameters are linked only through "$.Parameters." path strings, so P_IN_MainUnit and
 * P_SYSTEM_TempUnit drive the unit lists and the checks of the two MiR lower ranges.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    #region Using Directives

    // Global Namespaces
    using System.CodeDom.Compiler;

    // From CoDIA.Frameworks.DataObjects.EDD
    using global::CoDIA.Extension.Frameworks.DataObjects.Models;
    using global::CoDIA.Extension.Frameworks.DataObjects.Attributes;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
    using global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies;
    using global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
    using global::CoDIA.Extension.Frameworks.DataObjects.Rules;

    // From CoDIA.Frameworks.DataObjects.DataObjectBase
    using global::CoDIA.Extension.Frameworks.DataObjects.Framework;

    using global::CoDIA.Extension.DataTypes;
    using global::CoDIA.Extension.EDDDataTypes;
    #endregion
 
    public partial class DatasetParameterContainer : DataObjectContainerBase
    {
//------------------------------------------------------------------
// Beginning Region:Decorator Functions
//------------------------------------------------------------------
// Functions that return dataobject decorators
		private static DataObjectDecoratorAttributeBase[] IN_MainUnit_Attributes()
		{
			// The value defaults to 12, and EDDEnumValidationRule checks it against en_Units_List.
			// The post-edit dependency names 17 paths and the refresh list names 20. The lists
			// overlap but are not equal: only the post-edit list holds P_IN_Format and both
			// P_Relay_Assign entries, and only the refresh list holds the range-2 AOUT, DI and MiR
			// parameters. Both are literal arrays, so a new parameter tied to this unit must be
			// added by hand to each list it belongs in.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 23, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ConstantU16DefaultAttribute(12),
				new DynamicEDDEnumeratedListAttribute(typeof(en_Units_List)),
				new ConstraintAttribute(typeof(EDDEnumValidationRule)),
				new ConstantHelpAttribute(@"DeviceModelResources","3034","9fd8f307-4cdc-40aa-b697-1f24308fb5c7","Einheit",@"3034"),
				new ConstantLabelAttribute(@"DeviceModelResources","3034","a4a2379a-d4a9-4363-9010-e3cf6eb31235","Einheit",@"3034"),
				new DependencyAttribute(typeof(P_IN_MainUnit_PostEditAction),
				                new string[]{"$.Parameters.P_AOUT_LowerRange1",
				"$.Parameters.P_AOUT_UpperRange1",
				"$.Parameters.P_DI_LowerRange1",
				"$.Parameters.P_DI_UpperRange1",
				"$.Parameters.P_IN_Format",
				"$.Parameters.P_MiR_LowerRange1",
				"$.Parameters.P_MiR_UpperRange1",
				"$.Parameters.P_Relay_Assign[0].Value",
				"$.Parameters.P_Relay_Assign[1].Value",
				"$.Parameters.P_Relay_Hysteresis[0].Value",
				"$.Parameters.P_Relay_Hysteresis[1].Value",
				"$.Parameters.P_Relay_SetPoint[0].Value",
				"$.Parameters.P_Relay_SetPoint[1].Value",
				"$.Parameters.P_Relay_SetPoint2[0].Value",
				"$.Parameters.P_Relay_SetPoint2[1].Value",
				"$.Parameters.P_Relay_Unit[0].Value",
				"$.Parameters.P_Relay_Unit[1].Value"
				            }),
				new DependencyAttribute(typeof(P_IN_MainUnit_ChoiceVisibility)),
				new RefreshParametersAttribute(new string[]{"$.Parameters.P_AOUT_LowerRange1",
				"$.Parameters.P_AOUT_LowerRange2",
				"$.Parameters.P_AOUT_UpperRange1",
				"$.Parameters.P_AOUT_UpperRange2",
				"$.Parameters.P_DI_LowerRange1",
				"$.Parameters.P_DI_LowerRange2",
				"$.Parameters.P_DI_UpperRange1",
				"$.Parameters.P_DI_UpperRange2",
				"$.Parameters.P_MiR_LowerRange1",
				"$.Parameters.P_MiR_LowerRange2",
				"$.Parameters.P_MiR_UpperRange1",
				"$.Parameters.P_MiR_UpperRange2",
				"$.Parameters.P_Relay_Hysteresis[0].Value",
				"$.Parameters.P_Relay_Hysteresis[1].Value",
				"$.Parameters.P_Relay_SetPoint[0].Value",
				"$.Parameters.P_Relay_SetPoint[1].Value",
				"$.Parameters.P_Relay_SetPoint2[0].Value",
				"$.Parameters.P_Relay_SetPoint2[1].Value",
				"$.Parameters.P_Relay_Unit[0].Value",
				"$.Parameters.P_Relay_Unit[1].Value"
				})
		};
	}
		
		/// <summary>
		/// Returns the attributes of a U16 duration with default 60 and limits 1 to 240, which
		/// U16MinMaxRule enforces. ValueLengthConstraint(3) fits the widest allowed value, 240,
		/// which has three digits. Raising the maximum to 1000 would need a length of 4.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] InChk_Duration_Attributes()
		{
			// Visibility comes from Online_Visibility, the same dependency type used by every
			// InChk, InSc and ManualHold parameter here. A change to that type affects all seven
			// of them at once.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 31, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ValueLengthConstraint(3),
				new ConstantU16DefaultAttribute(60),
				new ConstantU16MinAttribute(1),
				new ConstantU16MaxAttribute(240),
				new ConstraintAttribute(typeof(U16MinMaxRule)),
				new ConstantUnitAttribute(@"DeviceModelResources","1000254","f7804e31-f4ea-4c8f-aeb3-30827199319a","min","-1"),
				new ConstantHelpAttribute(@"DeviceModelResources","4561","9fd8f307-4cdc-40aa-b697-1f24308fb5c7","Zeitdauer der Überwachungsfenster",@"4561"),
				new ConstantLabelAttribute(@"DeviceModelResources","4561","70bb31f3-ac02-41cb-9867-ea5a3b4fab08","Zeitdauer der Überwachungsfenster",@"4561"),
				new DependencyAttribute(typeof(Online_Visibility))
			};
	}
		
		/// <summary>
		/// Returns the attributes of an enumerated choice taken from en_OffOn_List that defaults to
		/// 0. EDDEnumValidationRule rejects values outside that list. Its CDI triple (2, 30, 0)
		/// sits just before the duration's (2, 31, 0) and the tolerance's (2, 32, 0).
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] InChk_Function_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 30, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ConstantU16DefaultAttribute(0),
				new DynamicEDDEnumeratedListAttribute(typeof(en_OffOn_List)),
				new ConstraintAttribute(typeof(EDDEnumValidationRule)),
				new ConstantHelpAttribute(@"DeviceModelResources","840","9fd8f307-4cdc-40aa-b697-1f24308fb5c7","Funktion",@"840"),
				new ConstantLabelAttribute(@"DeviceModelResources","840","429b398a-9904-41f3-b8aa-039b378a0927","Funktion",@"840"),
				new DependencyAttribute(typeof(Online_Visibility))
			};
	}
		
		/// <summary>
		/// Returns the attributes of a float with default 0.01 and limits 0.01 to 20, checked by
		/// FloatMinMaxRule. The default equals the minimum, so a fresh value starts on the lower
		/// edge of the range.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] InChk_Tolerance_Attributes()
		{
			// Display and edit both use "5.2f". The largest value, 20, prints as "20.00", which is
			// five characters and fits ValueLengthConstraint(5). The smallest prints as "0.01".
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 32, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ValueLengthConstraint(5),
				new ConstantFloatDefaultAttribute(0.01f),
				new ConstantEDDDisplayFormatAttribute(@"5.2f"),
				new ConstantEDDEditFormatAttribute(@"5.2f"),
				new ConstantFloatMinAttribute(0.01f),
				new ConstantFloatMaxAttribute(20),
				new ConstraintAttribute(typeof(FloatMinMaxRule)),
				new ConstantUnitAttribute(@"DeviceModelResources","1000257","6f2df8f5-7f12-453e-b150-20f0a729b080","hPa","-1"),
				new ConstantHelpAttribute(@"DeviceModelResources","4562","9fd8f307-4cdc-40aa-b697-1f24308fb5c7","Überwachungsbandbreite",@"4562"),
				new ConstantLabelAttribute(@"DeviceModelResources","4562","4e0383fb-180d-4f56-823a-fd18d11881fe","Überwachungsbandbreite",@"4562"),
				new DependencyAttribute(typeof(Online_Visibility))
			};
	}
		
		/// <summary>
		/// Returns the attributes of a float limited to 0.1 through 2 with a default of 2. Here the
		/// default equals the maximum, so a fresh value starts on the upper edge. FloatMinMaxRule
		/// then rejects anything above 2.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] InSc_DeltaSignal_Attributes()
		{
			// Shares the "5.2f" formats and the length of 5 with the tolerance. The minimum 0.1
			// shows as "0.10", and the maximum shows as "2.00".
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 35, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ValueLengthConstraint(5),
				new ConstantFloatDefaultAttribute(2),
				new ConstantEDDDisplayFormatAttribute(@"5.2f"),
				new ConstantEDDEditFormatAttribute(@"5.2f"),
				new ConstantFloatMinAttribute(0.1f),
				new ConstantFloatMaxAttribute(2),
				new ConstraintAttribute(typeof(FloatMinMaxRule)),
				new ConstantUnitAttribute(@"DeviceModelResources","1000243","fa6e1ea1-6071-4782-84e5-79c9415ca93e","%","-1"),
				new ConstantHelpAttribute(@"DeviceModelResources","4607","9fd8f307-4cdc-40aa-b697-1f24308fb5c7","Delta Signal",@"4607"),
				new ConstantLabelAttribute(@"DeviceModelResources","4607","06abbd7c-419f-496c-b9d6-d29805c19b56","Delta Signal",@"4607"),
				new DependencyAttribute(typeof(Online_Visibility))
			};
	}
		
		/// <summary>
		/// Returns the attributes of a float with the same limits, formats and length as the delta
		/// signal, 0.1 to 2. Only its default, its unit and its CDI triple (2, 36, 0) differ.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] InSc_DeltaTemp_Attributes()
		{
			// The default (float)0.5 turns a double literal into a float. Since 0.5 is exact in
			// binary, it gives the same value as 0.5f.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 36, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ValueLengthConstraint(5),
				new ConstantFloatDefaultAttribute((float)0.5),
				new ConstantEDDDisplayFormatAttribute(@"5.2f"),
				new ConstantEDDEditFormatAttribute(@"5.2f"),
				new ConstantFloatMinAttribute(0.1f),
				new ConstantFloatMaxAttribute(2),
				new ConstraintAttribute(typeof(FloatMinMaxRule)),
				new ConstantUnitAttribute(@"DeviceModelResources","1000246","6254ac4f-8887-44b8-9e30-5d48f4cc80d6","K","-1"),
				new ConstantHelpAttribute(@"DeviceModelResources","4608","9fd8f307-4cdc-40aa-b697-1f24308fb5c7","Delta Temperatur",@"4608"),
				new ConstantLabelAttribute(@"DeviceModelResources","4608","4cf799eb-3f4b-439d-8b1d-f2dec8cff8ca","Delta Temperatur",@"4608"),
				new DependencyAttribute(typeof(Online_Visibility))
			};
	}
		
		/// <summary>
		/// Returns the attributes of a U16 with limits 5 to 60 and a default of 5, which equals the
		/// minimum. ValueLengthConstraint(2) fits the two digits of 60.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] InSc_Duration_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 37, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ValueLengthConstraint(2),
				new ConstantU16DefaultAttribute(5),
				new ConstantU16MinAttribute(5),
				new ConstantU16MaxAttribute(60),
				new ConstraintAttribute(typeof(U16MinMaxRule)),
				new ConstantUnitAttribute(@"DeviceModelResources","1000249","2f5be769-b48f-4de4-a474-4f9db70d0db3","s","-1"),
				new ConstantHelpAttribute(@"DeviceModelResources","4609","9fd8f307-4cdc-40aa-b697-1f24308fb5c7","Zeitdauer",@"4609"),
				new ConstantLabelAttribute(@"DeviceModelResources","4609","524288b4-d69e-4fe2-9ead-9e63ef143883","Zeitdauer",@"4609"),
				new DependencyAttribute(typeof(Online_Visibility))
			};
	}
		
		/// <summary>
		/// Returns the attributes of an enumerated value from ManualHold_List that defaults to 0
		/// and is checked by EDDEnumValidationRule. Its CDI triple (3, 1, 0) is the only one in
		/// these methods whose first number is 3.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ManualHold_Attributes()
		{
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(3, 1, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ConstantU16DefaultAttribute(0),
				new DynamicEDDEnumeratedListAttribute(typeof(ManualHold_List)),
				new ConstraintAttribute(typeof(EDDEnumValidationRule)),
				new ConstantHelpAttribute(@"DeviceModelResources","4603","9fd8f307-4cdc-40aa-b697-1f24308fb5c7","Manuelles Hold setzen",@"4603"),
				new ConstantLabelAttribute(@"DeviceModelResources","4603","4c6a99bd-0d90-4ec2-a7e9-dc882d1974c8","Manuelles Hold setzen",@"4603"),
				new DependencyAttribute(typeof(Online_Visibility))
			};
	}
		
		/// <summary>
		/// Returns the attributes of a KFloat32 value with default (0, 0) and KFloat32MinMaxRule,
		/// but no min or max attributes. Its unit is computed rather than constant:
		/// DynamicUnitAttribute pairs with CalculateKFloatUnitEnumList, which depends on
		/// P_IN_MainUnit. P_MiR_LowerRange1_Check also reads that path. Since P_IN_MainUnit names
		/// this parameter in both of its own lists, edits flow both ways between the two.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] MiR_LowerRange1_Attributes()
		{
			// The post-edit action names only P_AOUT_LowerRange1. The refresh list covers the
			// range-1 AOUT and DI bounds and P_MiR_UpperRange1, so those all update after an edit
			// here.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 3, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ValueLengthConstraint(8),
				new ConstantKFloat32DefaultAttribute(0, 0),
				new ConstraintAttribute(typeof(KFloat32MinMaxRule)),
				new DependencyAttribute(typeof(CalculateKFloatUnitEnumList),
				                new string[]{"$.Parameters.P_IN_MainUnit"
				            }),
				new DynamicUnitAttribute(),
				new ConstantHelpAttribute(@"DeviceModelResources","3137","26a58eda-0b7b-4617-ae00-8dcaf8a421b1","Untere Bereichsgrenze",@"3137"),
				new ConstantLabelAttribute(@"DeviceModelResources","4542","869c1e50-c94a-4ebe-84cd-352202716fd3","Ausgang 1 0/4 mA Wert",@"4542"),
				new DependencyAttribute(typeof(P_MiR_LowerRange1_PostEditAction),
				                new string[]{"$.Parameters.P_AOUT_LowerRange1"
				            }),
				new ConstraintAttribute(typeof(P_MiR_LowerRange1_Check),
				                new string[]{"$.Parameters.P_IN_MainUnit"
				            }),
				new RefreshParametersAttribute(new string[]{"$.Parameters.P_AOUT_LowerRange1",
				"$.Parameters.P_AOUT_UpperRange1",
				"$.Parameters.P_DI_LowerRange1",
				"$.Parameters.P_DI_UpperRange1",
				"$.Parameters.P_MiR_UpperRange1"
				})
		};
	}
		
		/// <summary>
		/// Returns the attributes of a plain float with default 0, rather than a KFloat32. Its unit
		/// list and its check both depend on P_SYSTEM_TempUnit instead of P_IN_MainUnit. Like range
		/// 1, it has a min/max rule but no min or max attributes.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] MiR_LowerRange2_Attributes()
		{
			// The "7.2f" formats and ValueLengthConstraint(7) fit a value such as "1234.56", which
			// is seven characters. The help key "3137" is shared with MiR_LowerRange1 while the
			// label keys differ, so editing that help text changes both parameters.
			return new DataObjectDecoratorAttributeBase[]
			{
				new CommunicationConfigCDIReadWriteAttribute(2, 5, 0),
				new ConstantEDDVariableClassAttribute(VariableClass.Dynamic),
				new ValueLengthConstraint(7),
				new ConstantFloatDefaultAttribute(0),
				new ConstantEDDDisplayFormatAttribute(@"7.2f"),
				new ConstantEDDEditFormatAttribute(@"7.2f"),
				new ConstraintAttribute(typeof(FloatMinMaxRule)),
				new DependencyAttribute(typeof(CalculateUnitEnumListFloat),
				                new string[]{"$.Parameters.P_SYSTEM_TempUnit"
				            }),
				new DynamicUnitAttribute(),
				new ConstantHelpAttribute(@"DeviceModelResources","3137","26a58eda-0b7b-4617-ae00-8dcaf8a421b1","Untere Bereichsgrenze",@"3137"),
				new ConstantLabelAttribute(@"DeviceModelResources","4544","5dd53c80-f15a-4a18-bdc7-2861816e8b89","Ausgang 2 0/4 mA Wert",@"4544"),
				new DependencyAttribute(typeof(P_MiR_LowerRange2_PostEditAction),
				                new string[]{"$.Parameters.P_AOUT_LowerRange2"
				            }),
				new ConstraintAttribute(typeof(P_MiR_LowerRange2_Check),
				                new string[]{"$.Parameters.P_SYSTEM_TempUnit"
				            }),
				new RefreshParametersAttribute(new string[]{"$.Parameters.P_AOUT_LowerRange2",
				"$.Parameters.P_AOUT_UpperRange2",
				"$.Parameters.P_DI_LowerRange2",
				"$.Parameters.P_DI_UpperRange2",
				"$.Parameters.P_MiR_UpperRange2"
				})
		};
	}
 
 
//------------------------------------------------------------------
// End Region:Decorator Functions
//------------------------------------------------------------------
    }
}
