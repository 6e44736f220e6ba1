/*
 * Declares the relay parameters as nested containers of the dataset parameter container:
 * assignment, delay, function, hysteresis, mode and set point. Each container holds one Value data
 * object, and that object's constructor receives a private static method that builds the
 * attributes describing it. The attributes set the CDI read/write settings with the container
 * index, the variable class, the default, limits or enumeration list, validation rules, help and
 * label resources, and dependency rules. Paths containing {0} resolve to the same index as the
 * container, so the visibility and check rules and the post-edit actions read the settings of the
 * same relay. The assignment, hysteresis and set point share one refresh list that names indices 0
 * and 1.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel {
    /// <summary>
    /// Container class for dataset parameters
    /// </summary>
    public partial class DatasetParameterContainer : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase {
        /// <summary>
        /// Contains the P_Relay_Assign.xml
        /// </summary>
        public class P_Relay_Assign_Container : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase {
            /// <summary>
            /// Builds the attributes for the relay assignment, an enumerated 16-bit value. The
            /// Value field below passes this method group to its data object, so any change to how
            /// the assignment behaves is made in this array.
            /// </summary>
            private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] Relay_Assign_Attributes() {
                // The length, 10, must match the number of slots filled below. Adding an attribute
                // without raising the length throws IndexOutOfRangeException. A larger length
                // leaves trailing null entries.
                global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] retVal = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[10];
                // The two ushort values (2, 51) are the CDI read/write settings, and
                // ThisContainerIndex stands in for the index of the container. In this file every
                // relay parameter uses 2 and a different second value: 50 function, 51 assignment,
                // 52 set point, 54 hysteresis, 55 delay and 56 mode. Reusing a second value would
                // give two parameters the same settings.
                retVal[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(51)), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex);
                retVal[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.ConfigInformation);
                // The default of 0 is given on its own. The allowed choices come from
                // en_MeasValue_List in slot 3, and the EDDEnumValidationRule in slot 4 enforces
                // them.
                retVal[2] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(0)));
                // Takes the list type rather than fixed entries, so the choices come from
                // en_MeasValue_List and are not written out here.
                retVal[3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.DynamicEDDEnumeratedListAttribute(typeof(en_MeasValue_List));
                retVal[4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule));
                // Help and label use the same resource key, 3049, and the same text, "Zuordnung".
                // Each has its own GUID, so the two stay separate resource entries.
                retVal[5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", @"3049", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Zuordnung", @"3049");
                retVal[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", @"3049", "1e10fb6a-d828-4164-99db-4acb2470e996", "Zuordnung", @"3049");
                // The post-edit action for this relay receives paths that resolve to this
                // container's index. At index 1, for example, it gets P_Relay_Delay[1].Value,
                // P_Relay_Hysteresis[1].Value, both set points and P_Relay_Unit[1].Value, plus the
                // unindexed P_IN_MainUnit and P_SYSTEM_TempUnit. The split literal joins into the
                // single path "$.Parameters.P_Relay_SetPoint2[{0}].Value".
                retVal[7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Relay_Assign_PostEditAction), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_IN_MainUnit", "$.Parameters.P_Relay_Delay[{0}].Value", "$.Parameters.P_Relay_Hysteresis[{0}].Value", "$.Parameters.P_Relay_SetPoint[{0}].Value", "$.Parameters.P_Relay_SetPoint2[{" +
                        "0}].Value", "$.Parameters.P_Relay_Unit[{0}].Value", "$.Parameters.P_SYSTEM_TempUnit");
                // ThisContainerIndex is passed with every dependency whose paths contain {0}, matching
                // the read/write attribute. The function and mode visibility rules have no paths
                // and pass no placeholder. The assignment is shown or hidden by its own rule,
                // keyed on this relay's function.
                retVal[8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Relay_Assign_Visibility), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_Relay_Function[{0}].Value");
                // This list writes indices 0 and 1 literally instead of {0}. A change here
                // therefore refreshes hysteresis, both set points and the unit at index 0 and
                // index 1, not only at this relay's index. Any index other than 0 or 1 is not in
                // the list. The hysteresis and set point containers carry the same eight paths.
                retVal[9] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.RefreshParametersAttribute("$.Parameters.P_Relay_Hysteresis[0].Value", "$.Parameters.P_Relay_Hysteresis[1].Value", "$.Parameters.P_Relay_SetPoint[0].Value", "$.Parameters.P_Relay_SetPoint[1].Value", "$.Parameters.P_Relay_SetPoint2[0].Value", "$.Parameters.P_Relay_SetPoint2[1].Value", "$.Parameters.P_Relay_Unit[0].Value", "$.Parameters.P_Relay_Unit[1].Value");
                return retVal;
            }
            
            /// <summary>
            /// EDDEnumerated16DataObject for dataset parameters
            /// </summary>
            public global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDEnumerated16DataObject Value = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDEnumerated16DataObject(Relay_Assign_Attributes);
        }
        
        /// <summary>
        /// Contains the ConfParameters/P_Relay_Delay.xml
        /// </summary>
        public class P_Relay_Delay_Container : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase {
            /// <summary>
            /// Builds the attributes for the relay delay, an unsigned 16-bit value in seconds with
            /// limits from 0 to 60.
            /// </summary>
            private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] Relay_Delay_Attributes() {
                // Eleven slots, numbered 0 to 10. The length must be updated together with any
                // added or removed assignment.
                global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] retVal = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[11];
                retVal[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(55)), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex);
                retVal[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.ConfigInformation);
                // Sets a value length of 4 for the delay. The hysteresis uses 6 and the set point
                // uses 7.
                retVal[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(4);
                // Default, minimum and maximum are separate constant attributes: 0, 0 and 60. The
                // U16MinMaxRule in slot 6 is the constraint tied to them. A delay of 45 lies
                // inside these limits and 75 lies outside.
                retVal[3] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(0)));
                retVal[4] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16MinAttribute(((ushort)(0)));
                retVal[5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16MaxAttribute(((ushort)(60)));
                retVal[6] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.DataObjects.Rules.U16MinMaxRule));
                // The unit is a fixed resource, "s". The hysteresis and set point instead get
                // their unit through a DynamicUnitAttribute tied to the relay unit parameter.
                retVal[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantUnitAttribute("DeviceModelResources", @"1000279", "2f5be769-b48f-4de4-a474-4f9db70d0db3", "s", @"-1");
                // Unlike the assignment, help and label use different resource keys here: 3234 for
                // the help text and 4567 for the label.
                retVal[8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", @"3234", "4b5696e3-c0f7-4c3e-bd23-54d927592088", "Zeitverzögerung (in Sekunden) für die Reaktion des Relais", @"3234");
                retVal[9] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", @"4567", "3be5843d-857c-47a2-b058-dd82a02d01f7", "Anzugsverzögerungszeit", @"4567");
                // The delay uses the set point's visibility rule type, fed with the function of
                // the same index. The delay, hysteresis and set point are therefore shown or
                // hidden by one rule for each relay. The delay has no post-edit action, check rule
                // or refresh list.
                retVal[10] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Relay_SetPoint_Visibility), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_Relay_Function[{0}].Value");
                return retVal;
            }
            
            /// <summary>
            /// EDDU16DataObject for ConfParameters parameters
            /// </summary>
            public global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDU16DataObject Value = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDU16DataObject(Relay_Delay_Attributes);
        }
        
        /// <summary>
        /// Contains the ConfParameters/P_Relay_Function.xml
        /// </summary>
        public class P_Relay_Function_Container : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase {
            /// <summary>
            /// Builds the attributes for the relay function, an enumerated value. Other relay
            /// containers feed this value into their visibility rules and post-edit action.
            /// </summary>
            private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] Relay_Function_Attributes() {
                global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] retVal = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[9];
                // CDI settings (2, 50), with the container index put in through
                // ThisContainerIndex.
                retVal[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(50)), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex);
                retVal[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.ConfigInformation);
                // The default is 0. The choices come from en_RelayType_List and are checked by the
                // EDDEnumValidationRule in slot 4.
                retVal[2] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(0)));
                retVal[3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.DynamicEDDEnumeratedListAttribute(typeof(en_RelayType_List));
                retVal[4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule));
                retVal[5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", @"1965", "2cbf75b4-cec7-4af2-8bea-1312597e32d1", "Funktionsweise", @"1965");
                // The label uses key 840 and the help uses key 1965, with different texts:
                // "Funktion" and "Funktionsweise".
                retVal[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", @"840", "429b398a-9904-41f3-b8aa-039b378a0927", "Funktion", @"840");
                // The function's post-edit action receives fewer inputs than the assignment's. It
                // gets the assignment and unit of the same index plus the unindexed main unit and
                // temperature unit, but no delay, hysteresis or set point paths.
                retVal[7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Relay_Function_PostEditAction), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_IN_MainUnit", "$.Parameters.P_Relay_Assign[{0}].Value", "$.Parameters.P_Relay_Unit[{0}].Value", "$.Parameters.P_SYSTEM_TempUnit");
                // P_Relay_Function_ChoiceVisibility is a different rule type from
                // P_Relay_Assign_Visibility and P_Relay_SetPoint_Visibility, which the function
                // value feeds in the other containers.
                retVal[8] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Relay_Function_ChoiceVisibility));
                return retVal;
            }
            
            /// <summary>
            /// EDDEnumerated16DataObject for ConfParameters parameters
            /// </summary>
            public global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDEnumerated16DataObject Value = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDEnumerated16DataObject(Relay_Function_Attributes);
        }
        
        /// <summary>
        /// Contains the ConfParameters/P_Relay_Hysteresis.xml
        /// </summary>
        public class P_Relay_Hysteresis_Container : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase {
            /// <summary>
            /// Builds the attributes for the relay hysteresis, a KFloat32 value. Its unit and its
            /// check follow the unit and assignment of the same relay.
            /// </summary>
            private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] Relay_Hysteresis_Attributes() {
                // Thirteen slots, 0 to 12, which is the largest array in this file.
                global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] retVal = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[13];
                retVal[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(54)), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex);
                retVal[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.ConfigInformation);
                retVal[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(6);
                // The default is built from 0 and byte 0, the same arguments the set point uses.
                retVal[3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantKFloat32DefaultAttribute(0, ((byte)(0)));
                // Only a minimum of 0 is set, with no maximum attribute. The KFloat32MinMaxRule in
                // slot 5 is the constraint tied to these value limits.
                retVal[4] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantKFloat32MinAttribute(0);
                retVal[5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.KFloat32MinMaxRule));
                // The unit list is computed by CalculateKFloatUnitEnumList from P_Relay_Unit at
                // this container's index. The DynamicUnitAttribute in slot 7 takes the place of a
                // fixed unit such as the delay's "s".
                retVal[6] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(CalculateKFloatUnitEnumList), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_Relay_Unit[{0}].Value");
                retVal[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.DynamicUnitAttribute();
                // The help text says the hysteresis is set as an absolute, positive value in the
                // unit of the channel. The minimum of 0 in slot 4 matches that text.
                retVal[8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", @"3233", "d32f888f-3e6a-4f79-9e04-cceefd145799", "Die Hysterese wird als absoluter Wert (nur positive Werte) in der Einheit des jeweiligen Kanals eingestellt.", @"3233");
                retVal[9] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", @"830", "098e0161-6f8d-4183-849a-3e390990ea0f", "Hysterese", @"830");
                // The same visibility rule type and input as the delay and set point, keyed on
                // P_Relay_Function at this index.
                retVal[10] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Relay_SetPoint_Visibility), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_Relay_Function[{0}].Value");
                // P_Relay_Hysteresis_Check gets the main unit, this relay's assignment and the
                // temperature unit. These are the same three inputs that P_Relay_SetPoint_Check
                // receives.
                retVal[11] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(P_Relay_Hysteresis_Check), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_IN_MainUnit", "$.Parameters.P_Relay_Assign[{0}].Value", "$.Parameters.P_SYSTEM_TempUnit");
                // The refresh list includes this parameter's own paths at indices 0 and 1, as well
                // as the set points and units.
                retVal[12] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.RefreshParametersAttribute("$.Parameters.P_Relay_Hysteresis[0].Value", "$.Parameters.P_Relay_Hysteresis[1].Value", "$.Parameters.P_Relay_SetPoint[0].Value", "$.Parameters.P_Relay_SetPoint[1].Value", "$.Parameters.P_Relay_SetPoint2[0].Value", "$.Parameters.P_Relay_SetPoint2[1].Value", "$.Parameters.P_Relay_Unit[0].Value", "$.Parameters.P_Relay_Unit[1].Value");
                return retVal;
            }
            
            /// <summary>
            /// KFloat32DataObject for dataset parameters
            /// </summary>
            public global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.KFloat32DataObject Value = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.KFloat32DataObject(Relay_Hysteresis_Attributes);
        }
        
        /// <summary>
        /// Contains the ConfParameters/P_Relay_Mode.xml
        /// </summary>
        public class P_Relay_Mode_Container : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase {
            /// <summary>
            /// Builds the attributes for the relay operating mode, an enumerated value that has no
            /// post-edit action, check rule or refresh list.
            /// </summary>
            private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] Relay_Mode_Attributes() {
                global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] retVal = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[8];
                // CDI settings (2, 56), with the container index put in through
                // ThisContainerIndex.
                retVal[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(56)), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex);
                retVal[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.ConfigInformation);
                // The default is 1 here. The assignment and function containers default to 0, so a
                // new relay starts on entry 1 of en_RelayMode_List.
                retVal[2] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantU16DefaultAttribute(((ushort)(1)));
                retVal[3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.DynamicEDDEnumeratedListAttribute(typeof(en_RelayMode_List));
                retVal[4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.EDDEnumValidationRule));
                // The help text says the mode decides whether a limit violation makes the relay
                // pull in or drop out.
                retVal[5] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", @"3238", "2ad67ca3-8150-421f-a4e6-f6aad733d34b", "Betriebsart gibt an, ob eine Grenzwertverletzung ein Anziehen oder ein Abfallen veranlasst.", @"3238");
                retVal[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", @"1000280", "4069ee8b-1df1-42f6-85c8-605a35d382f5", "Op. mode", @"1000280");
                // This visibility rule is the only dependency in the array, so no other relay
                // parameter is tied to the mode through these attributes.
                retVal[7] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Relay_Mode_Visibility));
                return retVal;
            }
            
            /// <summary>
            /// EDDEnumerated16DataObject for ConfParameters parameters
            /// </summary>
            public global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDEnumerated16DataObject Value = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.EDDEnumerated16DataObject(Relay_Mode_Attributes);
        }
        
        /// <summary>
        /// Contains the ConfParameters/P_Relay_SetPoint.xml
        /// </summary>
        public class P_Relay_SetPoint_Container : global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectContainerBase {
            /// <summary>
            /// Builds the attributes for the first relay set point, a KFloat32 value. It is set up
            /// much like the hysteresis, but with no minimum attribute.
            /// </summary>
            private static global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] Relay_SetPoint_Attributes() {
                // Twelve slots, 0 to 11. Compared with the hysteresis, the minimum attribute is
                // left out and the slots after it move down by one.
                global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[] retVal = new global::CoDIA.Extension.Frameworks.DataObjects.Framework.DataObjectDecoratorAttributeBase[12];
                retVal[0] = new global::CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes.CommunicationConfigCDIReadWriteAttribute(((ushort)(2)), ((ushort)(52)), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex);
                retVal[1] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantEDDVariableClassAttribute(global::CoDIA.Extension.EDDDataTypes.VariableClass.ConfigInformation);
                // Sets a value length of 7 for the set point, one more than the hysteresis uses.
                retVal[2] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints.ValueLengthConstraint(7);
                retVal[3] = new global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes.ConstantKFloat32DefaultAttribute(0, ((byte)(0)));
                // The KFloat32MinMaxRule is attached, but this array sets no minimum or maximum
                // attribute for it.
                retVal[4] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(global::CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies.KFloat32MinMaxRule));
                // Unit handling matches the hysteresis: CalculateKFloatUnitEnumList reads
                // P_Relay_Unit at this index, and the DynamicUnitAttribute in slot 6 takes the
                // place of a fixed unit.
                retVal[5] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(CalculateKFloatUnitEnumList), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_Relay_Unit[{0}].Value");
                retVal[6] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.DynamicUnitAttribute();
                // The help text says the limit is given in the configured process unit, with
                // examples such as °C and bar.
                retVal[7] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantHelpAttribute("DeviceModelResources", @"59", "86e7e32b-4b15-4891-bf78-2556e0cf938d", "Grenzwert in der eingestellten Prozesseinheit, z.B. °C, bar, ... .", @"59");
                retVal[8] = new global::CoDIA.Extension.Frameworks.DataObjects.Attributes.ConstantLabelAttribute("DeviceModelResources", @"4565", "148a3f24-70c9-4b63-aa6c-dd0fa1984a15", "Schaltpunkt", @"4565");
                // This is the rule type that the delay and hysteresis also use, keyed on the
                // function of the same relay.
                retVal[9] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.DependencyAttribute(typeof(P_Relay_SetPoint_Visibility), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_Relay_Function[{0}].Value");
                // P_Relay_SetPoint_Check receives the main unit, this relay's assignment and the
                // temperature unit, the same inputs as the hysteresis check.
                retVal[10] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.ConstraintAttribute(typeof(P_Relay_SetPoint_Check), global::CoDIA.Extension.Frameworks.DataObjects.Framework.Placeholder.ThisContainerIndex, "$.Parameters.P_IN_MainUnit", "$.Parameters.P_Relay_Assign[{0}].Value", "$.Parameters.P_SYSTEM_TempUnit");
                // The same eight refresh paths as the assignment and hysteresis, with indices 0
                // and 1 written literally.
                retVal[11] = new global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies.RefreshParametersAttribute("$.Parameters.P_Relay_Hysteresis[0].Value", "$.Parameters.P_Relay_Hysteresis[1].Value", "$.Parameters.P_Relay_SetPoint[0].Value", "$.Parameters.P_Relay_SetPoint[1].Value", "$.Parameters.P_Relay_SetPoint2[0].Value", "$.Parameters.P_Relay_SetPoint2[1].Value", "$.Parameters.P_Relay_Unit[0].Value", "$.Parameters.P_Relay_Unit[1].Value");
                return retVal;
            }
            
            /// <summary>
            /// KFloat32DataObject for dataset parameters
            /// </summary>
            public global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.KFloat32DataObject Value = new global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.KFloat32DataObject(Relay_SetPoint_Attributes);
        }
    }
}
