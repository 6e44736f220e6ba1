/*
 * Builds the decorator attribute arrays that describe thirteen parameters of the partial
 * DatasetParameterContainer. Each array covers communication settings, variable class, a length or
 * string size, a default, a validation constraint, help and label texts, and dependency types for
 * visibility or follow-up actions. Every static method allocates a fixed-size array, fills each
 * slot in index order with newly constructed attribute objects and returns it, so no two calls
 * share an array. The methods read no fields and take no arguments, so call order does not matter.
 * The ENP_ nameplate methods split between P_ENP_DeviceTag_Visibility and
 * P_ENP_DeviceName_Visibility. IN_Altitude and IN_Damping use Online_Visibility, IN_Format uses
 * P_IN_Format_Visibility, and Download uses Offline_Visibility.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel {
	using global::CoDIA.Extension.EDDDataTypes;
	using global::CoDIA.Extension.DataTypes;
	using global::CoDIA.Extension.Frameworks.DataModel.Framework;
	using global::CoDIA.Extension.Frameworks.DataModel.Enumerations.Forms;
	using global::CoDIA.Extension.Frameworks.DataModel.Enumerations.Plugs;
	using global::CoDIA.Extension.Frameworks.DataModel.Enumerations.Slots;
	using global::CoDIA.Extension.Frameworks.DataObjects.Framework;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDConformantDataObjects;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.VariableCentricDataObjects;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DeviceConfiguration;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DeviceDescription;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DeviceDescription.Framework;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.DeviceDescription.Structures;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.ResourcesAndExchange;
	using global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.ValueBased;
	using global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.EDD;
	using global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
	using System;
	using global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Generic;
	using global::CoDIA.Extension.Frameworks.DataObjects.Rules.TypeBased;
	using global::CoDIA.Extension.Frameworks.DataObjects.Constraints;
	using global::CoDIA.Extension.Frameworks.DataObjects.Rules;

	public partial class DatasetParameterContainer : DataObjectContainerBase {
		/// <summary>
		/// Returns a new eight-slot array for Download: a byte default of 0 under U8MinMaxRule, a
		/// ValueLengthConstraint of 2 instead of a string size, help and label texts, and the only
		/// Offline_Visibility dependency in this file.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] Download_Attributes() {
			// The array length must equal the number of slots filled below. Adding an attribute
			// without growing the array throws IndexOutOfRangeException when the method runs.
			// Growing it without filling the new slot leaves a null entry in the returned array.
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x8];
			// The casts turn the int literals into the ushort, ushort and byte the constructor
			// takes. The values are passed unchanged, and 7 here is the only first value in this
			// file that is neither 0 nor 2.
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(7)), ((ushort)(80)), ((byte)(0)));
			// The variable class is the raw value 64 cast to VariableClass, the same value every
			// method in this file passes.
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(2)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU8DefaultAttribute(((byte)(0)));
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.U8MinMaxRule));
			// Every help and label attribute in this file passes the resource set
			// DeviceModelResources and repeats its key as the second and fifth arguments. Here
			// help and label share key 1000189 but carry different identifiers in the third
			// argument.
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "1000189", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Download", "1000189");
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "1000189", "50ae8095-f50d-4d12-b354-7f8ad690b1b2", "Download", "1000189");
			// The dependency is declared by type only, so a change to Offline_Visibility affects
			// Download and nothing else in this file.
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(Offline_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns nine attributes for the firmware revision text: string size 8, an empty default,
		/// a regex bounded at 8 characters and P_ENP_DeviceTag_Visibility. That visibility type is
		/// shared with the order identifier, device tag and serial number methods.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_DeviceFwRevision_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x9];
			// All ENP_ methods pass 0 as the first communication value and differ in the second.
			// Here it is 24; elsewhere the values are 20, 28, 31, 32, 23, 22, 9 and 27.
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(24)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(((uint)(8)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");
			// The pattern is one bracketed character class of space, Latin letters, digits and a
			// set of punctuation and unit symbols such as µ, ° and ², repeated 0 to 8 times. Every
			// string parameter in this file uses this class and differs only in the upper bound,
			// which here equals the EDDStringSize value of 8. Changing one of the two numbers
			// without the other breaks that match.
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,8}");
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));
			// Help and label pass the same key 1986 and the same identifier. Only this method and
			// the serial number method reuse one identifier for both.
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "1986", "c756c291-5009-40e1-aff5-f74c2b0a6f66", "Firmware version", "1986");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "1986", "c756c291-5009-40e1-aff5-f74c2b0a6f66", "Firmware version", "1986");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceTag_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns nine attributes for the device name: string size 16 with a matching {0,16} regex
		/// bound, a non-empty default, and P_ENP_DeviceName_Visibility. That visibility type also
		/// governs the ENP version, manufacturer name, manufacturer ID and module ID.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_DeviceName_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x9];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(20)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(((uint)(16)));
			// The default is held to the same character class and 16-character bound as user
			// input. A new default with a character outside the class, or longer than 16, would
			// not match the pattern.
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("CM14_DO");
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,16}");
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));
			// Help and label use different keys, 3253 here and 3939 for the label. Changing one
			// resource entry does not move the other, and the literal texts of the two differ.
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3253", "f5443b80-14bf-4992-ab57-606806f1c225", "Die Gerätebezeichnung wird vom Tag des Analogkanals 1 übernommen", "3253");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "3939", "f5b58e92-43f7-4f9f-8a1a-80babe4b07c2", "Gerätename", "3939");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceName_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns nine attributes for the order identifier. Its string size 18, matched by a
		/// {0,18} regex bound, is the largest in this file. It has an empty default and
		/// P_ENP_DeviceTag_Visibility.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_DeviceOrderIdent_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x9];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(28)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(((uint)(18)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,18}");
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));
			// The help key 3059 differs from the label key 1987, so the help and label for this
			// parameter come from separate resource entries.
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3059", "3b7f044c-952e-43d6-a5f6-e91f02007943", "Bestellkennung", "3059");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "1987", "f04210ba-9a17-4c34-9400-ca83fa91ef36", "Bestellcode", "1987");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceTag_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns nine attributes for the device tag: communication value 31, string size 16 with
		/// a {0,16} regex bound, a non-empty default and P_ENP_DeviceTag_Visibility.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_DeviceTag_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x9];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(31)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(((uint)(16)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("CM14");
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,16}");
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));
			// The identifier in this help attribute also appears in the help attributes of seven
			// other parameters in this file: Download, ENP_ManufactorName, ENP_ManufacturerID,
			// ENP_ModulID, IN_Altitude, IN_Damping and IN_Format. Only the key tells those help
			// attributes apart.
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4547", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Messstellenbezeichnung", "4547");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4547", "6a019176-7d9d-4cde-8bdd-93cf2ae9bb22", "Messstellenbezeichnung", "4547");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceTag_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns nine attributes for the ENP version text. It has string size 8 with a {0,8}
		/// regex bound and P_ENP_DeviceName_Visibility.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_ENPVersion_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x9];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(32)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(((uint)(8)));
			// The default "2.01.01" has seven characters, all digits and dots, which are inside
			// the character class. It therefore fits both the size 8 and the bound of 8 with one
			// character to spare.
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("2.01.01");
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,8}");
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));
			// The help attribute uses key 1000320 while the label uses key 2274, and the two
			// literal texts differ.
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "1000320", "c1da6284-cf16-437e-97f0-5af2fc2facef", "Electronic name plate", "1000320");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "2274", "56350ca6-7797-4d82-aa84-0d7750d08200", "ENP Version", "2274");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceName_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns nine attributes for the manufacturer name, spelled ENP_ManufactorName. It has
		/// string size 16 with a {0,16} regex bound, an empty default and
		/// P_ENP_DeviceName_Visibility.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_ManufactorName_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x9];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(23)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(((uint)(16)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,16}");
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3941", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Herstellername", "3941");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "3941", "642eac02-0edf-4c9f-8554-dd94a7cdd137", "Herstellername", "3941");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceName_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns eight attributes for a numeric nameplate field. It has a ValueLengthConstraint
		/// of 4 instead of a string size and no regex. The field uses a ushort default of 17,
		/// U16MinMaxRule as its constraint and P_ENP_DeviceName_Visibility.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_ManufacturerID_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x8];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(22)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(4)));
			// The default 17 is cast to ushort and sits well inside the 0 to 65535 range of that
			// type.
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(17)));
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.U16MinMaxRule));
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3940", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Hersteller-ID", "3940");
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "3940", "c52410bd-a2c9-418b-9aff-fef941859139", "Hersteller-ID", "3940");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceName_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns eight attributes with the same layout as ENP_ManufacturerID. The differences are
		/// communication value 9, a ushort default of 34, its own help and label key 4570, and the
		/// same P_ENP_DeviceName_Visibility.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_ModulID_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x8];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(9)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(4)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(34)));
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.U16MinMaxRule));
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4570", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Modul ID", "4570");
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4570", "935a4035-504a-4951-b2e7-d97fe1df5674", "Modul ID", "4570");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceName_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns nine attributes for the serial number: string size 11 with a {0,11} regex bound,
		/// an empty default and P_ENP_DeviceTag_Visibility.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] ENP_SerialNumber_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x9];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(0)), ((ushort)(27)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.EDDStringSizeAttribute(((uint)(11)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringDefaultAttribute("");
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantStringValidationRegexAttribute("[ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz0123456789µ_\\-\\+\\*\\(\\)/.:°²³%<>@]{0,11}");
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Constraints.StringRegexValidationMatchRule));
			// As in the firmware revision method, help and label share both key 3254 and
			// identifier, so editing that one resource entry changes both texts.
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "3254", "97756855-7eb8-4c65-91db-3d341327f0cc", "Seriennummer", "3254");
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "3254", "97756855-7eb8-4c65-91db-3d341327f0cc", "Seriennummer", "3254");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_ENP_DeviceTag_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns eleven attributes for a signed 16-bit altitude with unit m, under
		/// Online_Visibility. It is the only method here that passes I16 default, Min and Max
		/// attributes together with I16MinMaxRule.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] IN_Altitude_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0xB];
			// The IN_ methods pass 2 as the first communication value; the second value is 24
			// here, 26 for damping and 25 for format.
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(24)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(5)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantI16DefaultAttribute(((short)(0)));
			// The bounds are -300 and 4000, and the default 0 lies between them. For example, -301
			// or 4001 is beyond these bounds. All three values fit in short, whose range is -32768
			// to 32767, so the casts do not wrap.
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantI16MinAttribute(((short)(-300)));
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantI16MaxAttribute(((short)(4000)));
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.I16MinMaxRule));
			// Unit attributes pass "-1" as the last argument instead of repeating the key, unlike
			// the help and label attributes. IN_Damping's unit attribute does the same.
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000240", "5cd8a2d1-b85e-4209-b48f-c6556cacb9be", "m", "-1");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4605", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Einsatzhöhe", "4605");
			r_attributes[0x9] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4605", "9446feab-574f-40dc-978e-8088988af637", "Einsatzhöhe", "4605");
			r_attributes[0xA] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(Online_Visibility));
			return r_attributes;
		}

		/// <summary>
		/// Returns thirteen attributes, the most in this file, for the damping of the main value in
		/// seconds. It has a ushort default of 0 with Min 0 and Max 60 under U16MinMaxRule. It also
		/// depends on Online_Visibility, a post-edit dependency and a refresh of another parameter.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] IN_Damping_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0xD];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(26)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(((uint)(2)));
			// The default 0 equals the lower bound, so the initial value is at the edge of the
			// allowed range 0 to 60.
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(0)));
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16MinAttribute(((ushort)(0)));
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16MaxAttribute(((ushort)(60)));
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.U16MinMaxRule));
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", "1000237", "2f5be769-b48f-4de4-a474-4f9db70d0db3", "s", "-1");
			r_attributes[0x8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4546", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Dämpfung Hauptmesswert", "4546");
			r_attributes[0x9] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4546", "2fa1fcc2-2598-4bf3-9a31-4c0f31a81c69", "Dämpfung Hauptmesswert", "4546");
			r_attributes[0xA] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(Online_Visibility));
			// This dependency, on P_IN_Damping_PostEditAction, and the refresh attribute below
			// both name $.Parameters.P_AI_Damping. Both are plain string literals the compiler
			// does not check, so renaming that parameter means editing both strings here.
			r_attributes[0xB] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_IN_Damping_PostEditAction), "$.Parameters.P_AI_Damping");
			r_attributes[0xC] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.RefreshParametersAttribute("$.Parameters.P_AI_Damping");
			return r_attributes;
		}

		/// <summary>
		/// Returns eight attributes for the display format. It has no length or string size and a
		/// ushort default of 1. Its allowed values come from en_Decimal_List through
		/// DynamicEDDEnumeratedListAttribute, with EDDEnumValidationRule as the constraint.
		/// </summary>
		private static DataObjectDecoratorAttributeBase[] IN_Format_Attributes() {
			DataObjectDecoratorAttributeBase[] r_attributes = new DataObjectDecoratorAttributeBase[0x8];
			r_attributes[0x0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(25)), ((byte)(0)));
			r_attributes[0x1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(((global::CoDIA.Extension.EDDDataTypes.VariableClass)(64)));
			// Nothing in this method ties the default 1 to the entries of en_Decimal_List. A
			// change to either the default or that list has to be checked against the other.
			r_attributes[0x2] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(1)));
			r_attributes[0x3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.DynamicEDDEnumeratedListAttribute(typeof(en_Decimal_List));
			r_attributes[0x4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule));
			r_attributes[0x5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", "4555", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Format", "4555");
			r_attributes[0x6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", "4555", "eebc6085-bc71-46f3-8be6-a6794201ffa5", "Format", "4555");
			// This is the only visibility dependency in this file that also passes a parameter
			// path, here $.Parameters.P_IN_MainUnit. Renaming that parameter requires editing this
			// literal.
			r_attributes[0x7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_IN_Format_Visibility), "$.Parameters.P_IN_MainUnit");
			return r_attributes;
		}
	}
}
