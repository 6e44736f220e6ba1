/*
 * Defines two nested parameter containers of DatasetParameterContainer, each exposing one Value
 * data object. Each object's attributes come from a static factory passed in as an
 * AttributesProvider delegate. P_Relay_SetPoint2_Container holds a KFloat32 value whose unit list,
 * visibility and set-point check depend on other relay parameters. P_Relay_Unit_Container holds
 * the 16-bit enumerated unit that set point 2 reads. Warning CS0219 (local assigned but never
 * read) is disabled for the file.
 */
#pragma warning disable 0219

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
	using System;
	using global::CoDIA.Frameworks.DeviceApplicationModules;
	using global::CoDIA.Frameworks.DeviceApplicationModules.Interaction;
	using global::CoDIA.BasicDataTypes;
	using global::CoDIA.Infrastructure.Base;
	using global::CoDIA.Infrastructure.DesignByContract;
	using global::CoDIA.Infrastructure.Diagnostic;
	using global::CoDIA.Infrastructure.FilterGraph;
	using global::CoDIA.Infrastructure.LifeCycle;
	using global::CoDIA.Extension.Frameworks.DataObjects.Framework;
	using global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
	using global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes;
	using global::CoDIA.Extension.Frameworks.DataObjects.Attributes;
	using global::CoDIA.Extension.Frameworks.DataObjects.DataObjects;
	using global::CoDIA.Extension.Frameworks.DataObjects.DataObjects.Constraints;
	using global::CoDIA.Extension.Frameworks.DataObjects.DataObjects.Filters;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies;
	using sizeConversion = global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.SizeConversion;
	using global::CoDIA.Extension.EDDDataTypes;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Filters;

	#region Dataset Parameter Container(s)

	// Dataset Parameter Containers

	public partial class DatasetParameterContainer : DataObjectContainerBase
	{
		public class P_Relay_SetPoint2_Container : DataObjectContainerBase
		{
			/// <summary>
			/// The attribute array is handed over as a delegate to the factory method, and each
			/// call of that method builds a new array.
			/// </summary>
			public KFloat32DataObject Value =
				new KFloat32DataObject(
					new DataObjectBase.AttributesProvider(Relay_SetPoint2_Attributes)
				);

			#region Attribute(s)

			/// <summary>
			/// Placeholder.ThisContainerIndex is passed together with paths containing {0}, which
			/// points those paths at the entry with this container's index. Paths without {0}, such
			/// as P_IN_MainUnit and P_SYSTEM_TempUnit, name one shared parameter.
			/// </summary>
			private static DataObjectDecoratorAttributeBase[] Relay_SetPoint2_Attributes() 
			{
				// CalculateKFloatUnitEnumList derives the value's unit list from P_Relay_Unit.
				// P_Relay_SetPoint_Check is attached with the main unit, this relay's assignment
				// and the temperature unit. The refresh list names indices 0 and 1 explicitly, so
				// it covers exactly those two entries of each listed parameter.
				return new DataObjectDecoratorAttributeBase[]
				{
					new CommunicationConfigCDIReadWriteAttribute(
						2, 53, Placeholder.ThisContainerIndex),
					new ConstantEDDVariableClassAttribute(VariableClass.Input),
					new ValueLengthConstraint(7),
					new ConstantKFloat32DefaultAttribute(0f, 0),
					new ConstraintAttribute(
						typeof(KFloat32MinMaxRule)),
					new DependencyAttribute(
				typeof(CalculateKFloatUnitEnumList), Placeholder.ThisContainerIndex, "$.Parameters.P_Relay_Unit[{0}].Value"),
                    new DynamicUnitAttribute(),
                    new ConstantHelpAttribute("DeviceModelResources", "3232", "05fbb8e6-8d2b-45b0-a3ea-d521697f1a89", "Grenzwert zur Überwachung der Spanne in der eingestellten Prozesseinheit", "3232"),
					new ConstantLabelAttribute("DeviceModelResources", "4566", "f03187ed-9957-4818-b19c-dfb3ed394141", "Schaltpunkt 2", "4566"),
                    new DependencyAttribute(
						typeof(P_Relay_SetPoint2_Visibility), Placeholder.ThisContainerIndex, 
						"$.Parameters.P_Relay_Function[{0}].Value"),
					new ConstraintAttribute(
						typeof(P_Relay_SetPoint_Check), Placeholder.ThisContainerIndex,
						"$.Parameters.P_IN_MainUnit",
						"$.Parameters.P_Relay_Assign[{0}].Value",
						"$.Parameters.P_SYSTEM_TempUnit"),
                    new RefreshParametersAttribute("$.Parameters.P_Relay_Hysteresis[0].Value", 
                    "$.Parameters.P_Relay_Hysteresis[1].Value",
                    "$.Parameters.P_Relay_SetPoint[0].Value",
                    "$.Parameters.P_Relay_SetPoint[1].Value",
                    "$.Parameters.P_Relay_SetPoint2[0].Value",
                    "$.Parameters.P_Relay_SetPoint2[1].Value",
                    "$.Parameters.P_Relay_Unit[0].Value",
                    "$.Parameters.P_Relay_Unit[1].Value")
				};
			}

			#endregion
        }
		/// <summary>
		/// Holds the unit that set point 2's unit-list dependency reads through the
		/// P_Relay_Unit[{0}] path.
		/// </summary>
		public class P_Relay_Unit_Container : DataObjectContainerBase
		{
			/// <summary>
			/// A 16-bit enumerated value whose item list comes from en_Units_List, with
			/// EDDEnumValidationRule attached as its constraint.
			/// </summary>
			public EDDEnumerated16DataObject Value = 
				new EDDEnumerated16DataObject(
					new DataObjectBase.AttributesProvider(Relay_Unit_Attributes)
				);

			#region Attribute(s)

			private static DataObjectDecoratorAttributeBase[] Relay_Unit_Attributes() 
			{
				// The default is 1. Unlike the set point's visibility dependency, which reads
				// P_Relay_Function at the same index, this one is given no placeholder or path.
				return new DataObjectDecoratorAttributeBase[]
				{
					new CommunicationConfigCDIReadWriteAttribute(
						2, 57, Placeholder.ThisContainerIndex),
					new ConstantEDDVariableClassAttribute(VariableClass.Input),
					new ConstantU16DefaultAttribute(1),
					new DynamicEDDEnumeratedListAttribute(typeof(en_Units_List)),
					new ConstraintAttribute(
						typeof(EDDEnumValidationRule)),
					new ConstantHelpAttribute("DeviceModelResources", "1000273", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Unit", "1000273"),
					new ConstantLabelAttribute("DeviceModelResources", "1000273", "e28af12a-8db9-4bc6-a679-22476403263c", "Unit", "1000273"),
                     new DependencyAttribute(
						typeof(P_Relay_Unit_Visibility))
				};
			}

			#endregion
		}
    }
	#endregion

}
