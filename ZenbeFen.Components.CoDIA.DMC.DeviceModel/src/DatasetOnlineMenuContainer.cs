/*
 * Defines the menus of an online device session as public EDDMenuDataObject fields, each built
 * from a private static factory that returns the decorator attributes for one menu: its
 * constraint, item-list type, access, help, label, style and dependency types. The menu entries
 * live in the list types named through the value-list attributes. Visibility and computed lists
 * come from the types passed to DependencyAttribute. Several fields are handed the same factory,
 * so they share one definition and change together. A nested container describes one relay menu,
 * and two arrays of it are declared at the top. Nothing runs here but the field initializers,
 * which run when an instance is created.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;

using CoDIA.Extension.DataTypes;
using CoDIA.Extension.EDD.EDD.Control;
using CoDIA.Extension.EDD.EDD.Menu;
using CoDIA.Extension.EDD.EDD.Variable;
using CoDIA.Extension.EDD.EDD.VariableInterfaces;
using CoDIA.Extension.EDDDataTypes;
using CoDIA.Extension.Frameworks.DataExplorer.Services;
using CoDIA.Extension.Frameworks.DataObjects;
using CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI;
using CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.Rules;
using CoDIA.Extension.Frameworks.DataObjects.Framework;
using CoDIA.Extension.Frameworks.DataObjects.SystemObjects;
using CoDIA.Extension.Frameworks.DataObjects.Attributes;
using CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    /// <summary>
    /// This container is for the root menu. 
    /// </summary>
    public class DatasetOnlineMenuContainer : CDIOnlineSessionBase
    {
        #region CDI Container Arrays

        //
        // This defines the arrays
        //
        [DataObjectContainerArray(2)]
        public M_SETUP_EXTSETUP_RELAY_Container[] M_SETUP_EXTSETUP_RELAY;
        /// <summary>
        /// Uses the same element type as M_SETUP_EXTSETUP_RELAY, so each expert-output relay gets
        /// exactly the relay menu defined in the nested container, including its label, help and
        /// both dependency types. Neither array has an initializer, so each holds null until
        /// something assigns it. The count 2 lives only in the DataObjectContainerArray attribute.
        /// </summary>
        [DataObjectContainerArray(2)]
        public M_SETUP_EXTSETUP_RELAY_Container[] M_EXPERT_EOUTPUT_ERELAY;

        #endregion


        #region User Interface Helpers

        
        //
        //  MENU_Image
        //   IdentificationAreaMenuImageLeft
        //

        public DatasetImagesContainer ImageContainer = null;
        
        /// <summary>
        /// Every menu field in this class follows this shape: a private static method fills a
        /// fixed-length array of decorator attributes, and a field initializer hands the method to
        /// EDDMenuDataObject. The method must be static because a C# instance field initializer
        /// cannot refer to instance members. The array length must equal the number of slots
        /// assigned. If it is one too short, IndexOutOfRangeException is thrown at the extra
        /// assignment; if it is one too long, a trailing null entry is left in the array.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] OnlineIdentificationAreaMenu_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[2];
            // The identification-area menus use NoConstraintsAttribute, whereas the device menus
            // further down use EDDMenuConstraintAttribute. Every factory here keeps its constraint
            // attribute at index 0.
            retrunValue[0] = new NoConstraintsAttribute();
            // The list type is passed with typeof, so it is only referenced here, and its entries
            // decide what this menu holds. The Constant variant is used for these area menus and
            // the upload menu, and the Dynamic variant for the device menus.
            retrunValue[1] = new ConstantEDDMenuValueListAttribute(typeof(OnlineIdentificationAreaMenuItemsList));
            return retrunValue;
        }
        /// <summary>
        /// The factory is passed as a method group, not called here. The attribute array is
        /// produced only when EDDMenuDataObject invokes the method it receives.
        /// </summary>
        public EDDMenuDataObject OnlineIdentificationAreaMenu = new EDDMenuDataObject(OnlineIdentificationAreaMenu_Attributes);

        /// <summary>
        /// Like the two image menus below, this factory adds a third slot, a style, on top of the
        /// two entries of the menu above. The array length of 3 has to grow with any further
        /// attribute.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] OnlineIdentificationAreaParameters_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[3];
            retrunValue[0] = new NoConstraintsAttribute();
            retrunValue[1] = new ConstantEDDMenuValueListAttribute(typeof(OnlineIdentificationAreaParameterItemsList));
            // The style is given as a plain string here, while the upload menu uses the
            // EnumMenuStyle overload. A misspelled string still compiles.
            retrunValue[2] = new ConstantEDDMenuStyleAttribute("IDENTIFICATION_AREA_PARAMETERS");
            return retrunValue;
        }
        public EDDMenuDataObject OnlineIdentificationAreaParameters = new EDDMenuDataObject(OnlineIdentificationAreaParameters_Attributes);

        private static DataObjectDecoratorAttributeBase[] IdentificationAreaMenuImageLeft_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[3];
            retrunValue[0] = new NoConstraintsAttribute();
            retrunValue[1] = new ConstantEDDMenuValueListAttribute(typeof(IdentificationAreaMenuImageLeftItemsList));
            retrunValue[2] = new ConstantEDDMenuStyleAttribute("IDENTIFICATION_AREA_LEFT_IMAGE");
            return retrunValue;
        }
        public EDDMenuDataObject IdentificationAreaMenuImageLeft = new EDDMenuDataObject(IdentificationAreaMenuImageLeft_Attributes);

        /// <summary>
        /// The left and right image menus differ only in their list type and style string. Keep
        /// both in step when adding an attribute to either one.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] IdentificationAreaMenuImageRight_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[3];
            retrunValue[0] = new NoConstraintsAttribute();
            retrunValue[1] = new ConstantEDDMenuValueListAttribute(typeof(IdentificationAreaMenuImageRightItemsList));
            retrunValue[2] = new ConstantEDDMenuStyleAttribute("IDENTIFICATION_AREA_RIGHT_IMAGE");
            return retrunValue;
        }
        public EDDMenuDataObject IdentificationAreaMenuImageRight = new EDDMenuDataObject(IdentificationAreaMenuImageRight_Attributes);


        //
        //  MENU_MAIN
        //   ROOTONLINE
        //

        private static DataObjectDecoratorAttributeBase[] ROOTONLINE_Attributes()
        {
            // The root menu builds five attributes and is the only factory in this class that adds
            // ConstantEDDMenuEntryRootAttribute. Unlike most device menus, it carries no access
            // attribute, no help attribute and no DependencyAttribute, so no visibility type is
            // tied to it.
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new NotPrintableAttribute();
            retrunValue[2] = new DynamicEDDMenuValueListAttribute(typeof(M_ROOTONLINE_List));
            retrunValue[3] = new ConstantEDDMenuEntryRootAttribute();
            // ConstantLabelAttribute takes the same five-argument shape as the
            // DynamicLabelAttribute used by several sub-menus below, so moving a menu from one to
            // the other changes only the class name.
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "-1", "a2a9b568-76fb-48ba-a64e-b162757a02a4", "CM14 DO", "-");
            return retrunValue;
        }
        /// <summary>
        /// The field is named OnlineDeviceMenu, although its factory and list type carry the name
        /// ROOTONLINE. Search for either name when tracing the root.
        /// </summary>
        public EDDMenuDataObject OnlineDeviceMenu = new EDDMenuDataObject(ROOTONLINE_Attributes);

        /// <summary>
        /// DUMMY, INTERNAL and MESSWERT share one seven-slot layout: constraint,
        /// NotPrintableAttribute, dynamic list, read access, help, label, and a dependency on a
        /// visibility type of their own. The three differ only in list type, resource arguments and
        /// visibility type, so the slot numbers match across them.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DUMMY_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[7];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new NotPrintableAttribute();
            retrunValue[2] = new DynamicEDDMenuValueListAttribute(typeof(M_DUMMY_List));
            retrunValue[3] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[4] = new ConstantHelpAttribute("DeviceModelResources", "1000409", "706f601b-ad64-4608-8133-cbfa2ea42db2", "x", "1000409");
            retrunValue[5] = new ConstantLabelAttribute("DeviceModelResources", "1000408", "2da8b1e2-774e-4910-9ee4-116b5c800db3", "Auswahl", "-");
            // This dependency passes only the visibility type, with no path strings. The
            // MenuOnline_Visibility dependencies below also name the dataset-state paths.
            retrunValue[6] = new DependencyAttribute(typeof(M_DUMMY_Visibility));
            return retrunValue;
        }
        public EDDMenuDataObject M_DUMMY = new EDDMenuDataObject(DUMMY_Attributes);

        private static DataObjectDecoratorAttributeBase[] INTERNAL_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[7];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new NotPrintableAttribute();
            retrunValue[2] = new DynamicEDDMenuValueListAttribute(typeof(M_INTERNAL_List));
            retrunValue[3] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[4] = new ConstantHelpAttribute("DeviceModelResources", "1000411", "706f601b-ad64-4608-8133-cbfa2ea42db2", "x", "1000411");
            retrunValue[5] = new ConstantLabelAttribute("DeviceModelResources", "1000410", "15476411-91eb-4137-a528-8cd212d05cac", "Internal", "-");
            retrunValue[6] = new DependencyAttribute(typeof(M_INTERNAL_Visibility));
            return retrunValue;
        }
        public EDDMenuDataObject M_INTERNAL = new EDDMenuDataObject(INTERNAL_Attributes);

        private static DataObjectDecoratorAttributeBase[] MESSWERT_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[7];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new NotPrintableAttribute();
            retrunValue[2] = new DynamicEDDMenuValueListAttribute(typeof(M_MESSWERT_List));
            retrunValue[3] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[4] = new ConstantHelpAttribute("DeviceModelResources", "1000413", "bd447a7f-cdd9-4685-a4a5-2a08c701bf37", "Messwerte", "1000413");
            retrunValue[5] = new ConstantLabelAttribute("DeviceModelResources", "1000412", "bd447a7f-cdd9-4685-a4a5-2a08c701bf37", "Messwerte", "-");
            retrunValue[6] = new DependencyAttribute(typeof(M_MESSWERT_Visibility));
            return retrunValue;
        }
        public EDDMenuDataObject M_MESSWERT = new EDDMenuDataObject(MESSWERT_Attributes);

        /// <summary>
        /// From here on, the display, setup, diagnosis and expert menus drop NotPrintableAttribute,
        /// so the value list moves to index 1 and every later slot shifts down by one. Compare slot
        /// numbers only between factories with the same layout.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DISPLAY_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DISPLAY_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            // The first argument of every help and label in this class is DeviceModelResources.
            // The help and the label of a menu each get their own set of arguments.
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "3126", "05b00253-d631-4ad3-8171-8b04d333cdd0", "Konfiguration der Anzeige", "3126");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "3413", "3b79b1b4-3749-474a-afc0-648638adc08c", "Anzeige", "-");
            return retrunValue;
        }
        public EDDMenuDataObject M_DISPLAY = new EDDMenuDataObject(DISPLAY_Attributes);

        /// <summary>
        /// Setup carries no DependencyAttribute, so no visibility or list-calculation type is tied
        /// to it in this class.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "3133", "22eb5bf0-782b-4d0c-98ab-24f3e1e1cb2f", "Konfiguration der Geräteparameter", "3133");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "1291", "d7a35bd3-3a10-4c99-9395-321ef1b8589b", "Setup", "-");
            return retrunValue;
        }
        public EDDMenuDataObject M_SETUP = new EDDMenuDataObject(SETUP_Attributes);

        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000416", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Stability crit.", "1000416");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "3840", "55d520f1-0a6f-4c05-a24e-c2336b44f380", "Erweitertes Setup", "-");
            return retrunValue;
        }
        /// <summary>
        /// M_SETUP_EXTSETUP uses a factory of its own that nothing else uses. The system, input,
        /// analog-output, DI, factory-default and manual-hold factories below are each shared with
        /// an expert menu further down.
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP = new EDDMenuDataObject(SETUP_EXTSETUP_Attributes);

        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_SYSTEM_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_SYSTEM_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000418", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Process check", "1000418");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "1804", "420d02df-3159-4c66-a596-5e4471b92a2c", "System", "-");
            return retrunValue;
        }
        /// <summary>
        /// This factory also builds M_EXPERT_ESYSTEM, so any edit here shows up in both menus.
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_SYSTEM = new EDDMenuDataObject(SETUP_EXTSETUP_SYSTEM_Attributes);

        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_INPUT_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_INPUT_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "4489", "015dbe97-44cb-422c-ab74-4dbb163bdd45", "Konfiguration des Analogeingangs", "4489");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "3061", "6b130c26-9019-4a6c-9ce9-c657d008a3db", "Eingang", "-");
            return retrunValue;
        }
        /// <summary>
        /// This factory also builds M_EXPERT_EINPUT, with the same effect on edits.
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_INPUT = new EDDMenuDataObject(SETUP_EXTSETUP_INPUT_Attributes);

        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_INPUT_SATCRIT_Attributes()
        {
            // SATCRIT and IN_CHK add a sixth slot, a dependency, and switch the label to
            // DynamicLabelAttribute. That is why the array length is 6 rather than 5.
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_INPUT_SATCRIT_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000421", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "System", "1000421");
            retrunValue[4] = new DynamicLabelAttribute("DeviceModelResources", "4606", "123dd641-771e-4d01-9823-c01f1e5e7afb", "Stabilitätskriterien", "-");
            // The shared MenuOnline_Visibility type receives the two dataset-state paths as
            // strings, so a misspelled path still compiles. The same type and the same pair of
            // paths are repeated verbatim in ten factories in this class. A change to either path
            // must be made in each of them.
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_SETUP_EXTSETUP_INPUT_SATCRIT = new EDDMenuDataObject(SETUP_EXTSETUP_INPUT_SATCRIT_Attributes);

        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_INPUT_IN_CHK_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_INPUT_IN_CHK_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000423", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Input", "1000423");
            retrunValue[4] = new DynamicLabelAttribute("DeviceModelResources", "4560", "962a03ab-9b32-4e0e-a6ec-1899334c21eb", "Prozess Check System", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_SETUP_EXTSETUP_INPUT_IN_CHK = new EDDMenuDataObject(SETUP_EXTSETUP_INPUT_IN_CHK_Attributes);

        /// <summary>
        /// This factory returns to the five-slot layout with no dependency. It also builds
        /// M_EXPERT_EOUTPUT_EAOUT.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_AOUT_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_AOUT_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000425", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Factory default", "1000425");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "252", "b85dd5bf-00ac-4f82-8e66-aaf0710dd046", "Analogausgänge", "-");
            return retrunValue;
        }
        public EDDMenuDataObject M_SETUP_EXTSETUP_AOUT = new EDDMenuDataObject(SETUP_EXTSETUP_AOUT_Attributes);

        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_DI_Attributes()
        {
            // Among the outer class's factories whose names begin with SETUP, this is the only one
            // that depends on a visibility type of its own, M_SETUP_EXTSETUP_DI_Visibility, held
            // in slot 5.
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_DI_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000427", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "", "1000427");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "4593", "76856def-45c2-44b1-9e7c-aa5648de2025", "Messbereichsfernumschaltung", "-");
            retrunValue[5] = new DependencyAttribute(typeof(M_SETUP_EXTSETUP_DI_Visibility));
            return retrunValue;
        }
        /// <summary>
        /// M_EXPERT_EOUTPUT_EDI reuses this factory, so it carries the same visibility dependency.
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_DI = new EDDMenuDataObject(SETUP_EXTSETUP_DI_Attributes);

        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_FACDEF_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_FACDEF_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1804", "f86d3cba-e6bc-4d92-a4f0-e127d8f67be9", "System", "1804");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "4568", "e5d586c3-aa76-4934-bf54-75418962d180", "Werkseinstellungen", "-");
            return retrunValue;
        }
        /// <summary>
        /// This factory also builds M_EXPERT_EAPP_EFACDEF.
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_FACDEF = new EDDMenuDataObject(SETUP_EXTSETUP_FACDEF_Attributes);

        private static DataObjectDecoratorAttributeBase[] SETUP_MANHOLD_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_MANHOLD_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000431", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Device info", "1000431");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "4594", "37eae814-d12a-40f2-9dc9-c2301fbce52a", "Manuelles Hold", "-");
            return retrunValue;
        }
        /// <summary>
        /// This factory also builds M_EXPERT_EAPP_EMANHOLD.
        /// </summary>
        public EDDMenuDataObject M_SETUP_MANHOLD = new EDDMenuDataObject(SETUP_MANHOLD_Attributes);

        /// <summary>
        /// The diagnosis menu uses the five-slot layout with no dependency. The same factory also
        /// builds M_EXPERT_EDIAG.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1633", "ebad8764-cec1-440f-b369-6eab7659433f", "Diagnose/Geräteinformationen", "1633");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "3054", "0b61597c-f18f-4202-a382-778422a2e89a", "Diagnose", "-");
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG = new EDDMenuDataObject(DIAG_Attributes);

        /// <summary>
        /// The logbook, device-information, simulation and reset sub-menus keep
        /// ConstantLabelAttribute but add the MenuOnline_Visibility dependency. The sensor menus
        /// below also switch to DynamicLabelAttribute.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_LOGBOOK_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_LOGBOOK_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "3247", "19799c93-7fc8-40d0-a367-e5eb87f45901", "Vergangene Diagnosemeldungen", "3247");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "3057", "dbd540cc-bccb-44a2-9ec4-1181b96be8d6", "Diagnose Logbuch", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_LOGBOOK = new EDDMenuDataObject(DIAG_LOGBOOK_Attributes);

        private static DataObjectDecoratorAttributeBase[] DIAG_ENP_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_ENP_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "2502", "f531c36e-cf1b-4b5e-9aae-57a1b0dde24e", "Displays important device information.", "2502");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "3213", "0b8536f1-b435-4f19-bed5-e2d72330b14a", "Geräteinformation", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_ENP = new EDDMenuDataObject(DIAG_ENP_Attributes);

        /// <summary>
        /// M_DIAG_SENSOR and its sub-menus SENSINFO, OPTIME and CALINFO share the six-slot layout
        /// with a dynamic label and the online/offline dependency. They differ only in list type
        /// and resource arguments.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000440", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Diagnostics", "1000440");
            retrunValue[4] = new DynamicLabelAttribute("DeviceModelResources", "4611", "f381b08f-8408-44bd-83e1-f4f05c510171", "Sensorinformation", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_SENSOR = new EDDMenuDataObject(DIAG_SENSOR_Attributes);

        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_SENSINFO_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_SENSINFO_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000442", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Device info", "1000442");
            retrunValue[4] = new DynamicLabelAttribute("DeviceModelResources", "4571", "a9942bf1-d61d-4f5a-995c-72a3b4d86bfc", "Allg. Sensorinformationen", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_SENSOR_SENSINFO = new EDDMenuDataObject(DIAG_SENSOR_SENSINFO_Attributes);

        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_OPTIME_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_OPTIME_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000444", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "", "1000444");
            retrunValue[4] = new DynamicLabelAttribute("DeviceModelResources", "4573", "ef02a4a0-4b06-47ce-b95c-0b7734a4fafe", "Betriebsstundenzähler", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_SENSOR_OPTIME = new EDDMenuDataObject(DIAG_SENSOR_OPTIME_Attributes);

        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_CALINFO_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_CALINFO_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000446", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Reset device", "1000446");
            retrunValue[4] = new DynamicLabelAttribute("DeviceModelResources", "4579", "3725c52d-9d6c-4daa-8608-a7bd3ba0382b", "Kalibrierinformation", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_SENSOR_CALINFO = new EDDMenuDataObject(DIAG_SENSOR_CALINFO_Attributes);

        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_SENSSPEC_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            // SENSSPEC departs from its sensor siblings. It adds NotPrintableAttribute at index 1
            // and has no dependency, so its list, access, help and label sit one slot later than
            // in the sibling factories, and no visibility type is tied to it.
            retrunValue[1] = new NotPrintableAttribute();
            retrunValue[2] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_SENSSPEC_List));
            retrunValue[3] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[4] = new ConstantHelpAttribute("DeviceModelResources", "1000448", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Expert", "1000448");
            retrunValue[5] = new DynamicLabelAttribute("DeviceModelResources", "4582", "45711e11-6cf0-42a8-a2a6-11cf2140c200", "Spezifikation", "-");
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_SENSOR_SENSSPEC = new EDDMenuDataObject(DIAG_SENSOR_SENSSPEC_Attributes);

        private static DataObjectDecoratorAttributeBase[] DIAG_SIMU_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SIMU_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "3255", "6614cc77-5eae-42c7-87f9-7ec3fb75102e", "Simulation der Analogausgänge und Relais", "3255");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "922", "f0cac99b-d008-420b-8363-63e577d4cc2b", "Simulation", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_SIMU = new EDDMenuDataObject(DIAG_SIMU_Attributes);

        private static DataObjectDecoratorAttributeBase[] DIAG_RESETDEV_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[6];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_RESETDEV_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000451", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Specification", "1000451");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "4592", "c3c83f0a-7d27-4cdf-8b3f-53259aebcac3", "Geräteneustart", "-");
            retrunValue[5] = new DependencyAttribute(typeof(MenuOnline_Visibility), new string[] { "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset" });
            return retrunValue;
        }
        public EDDMenuDataObject M_DIAG_RESETDEV = new EDDMenuDataObject(DIAG_RESETDEV_Attributes);

        /// <summary>
        /// The expert menu has a factory of its own, but most of its sub-menus reuse setup or
        /// diagnosis factories. Only EOUTPUT and EAPP below get new factories.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] EXPERT_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_EXPERT_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000453", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Simulation", "1000453");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "3299", "051eb97d-3861-4c3f-a81d-5cb7dd9989e5", "Experte", "-");
            return retrunValue;
        }
        public EDDMenuDataObject M_EXPERT = new EDDMenuDataObject(EXPERT_Attributes);

        /// <summary>
        /// Built from the setup system factory, so its label, help and list type are those of
        /// M_SETUP_EXTSETUP_SYSTEM. To let the two menus differ, give this field a factory of its
        /// own rather than editing the shared one.
        /// </summary>
        public EDDMenuDataObject M_EXPERT_ESYSTEM = new EDDMenuDataObject(SETUP_EXTSETUP_SYSTEM_Attributes);

        /// <summary>
        /// Shares the setup input factory in the same way, so it mirrors M_SETUP_EXTSETUP_INPUT.
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EINPUT = new EDDMenuDataObject(SETUP_EXTSETUP_INPUT_Attributes);

        /// <summary>
        /// The expert output menu is defined once and not reused. Its two sub-menus below take the
        /// analog-output and DI setup factories.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] EXPERT_EOUTPUT_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_EXPERT_EOUTPUT_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000459", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Application", "1000459");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "1884", "786d637b-9eed-4911-9f45-edc01286071b", "Ausgänge", "-");
            return retrunValue;
        }
        public EDDMenuDataObject M_EXPERT_EOUTPUT = new EDDMenuDataObject(EXPERT_EOUTPUT_Attributes);

        /// <summary>
        /// Carries the same attributes as M_SETUP_EXTSETUP_AOUT, list type included.
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EOUTPUT_EAOUT = new EDDMenuDataObject(SETUP_EXTSETUP_AOUT_Attributes);

        /// <summary>
        /// Through the shared factory, this menu depends on M_SETUP_EXTSETUP_DI_Visibility, just as
        /// the setup DI menu does.
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EOUTPUT_EDI = new EDDMenuDataObject(SETUP_EXTSETUP_DI_Attributes);

        /// <summary>
        /// The expert application menu is likewise defined once. Its sub-menus reuse the
        /// factory-default and manual-hold setup factories.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] EXPERT_EAPP_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new EDDMenuConstraintAttribute();
            retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_EXPERT_EAPP_List));
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "1000467", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "", "1000467");
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "1792", "96bf689a-3723-4e3e-a657-6653e481eabc", "Applikation", "-");
            return retrunValue;
        }
        public EDDMenuDataObject M_EXPERT_EAPP = new EDDMenuDataObject(EXPERT_EAPP_Attributes);
        
        public EDDMenuDataObject M_EXPERT_EAPP_EFACDEF = new EDDMenuDataObject(SETUP_EXTSETUP_FACDEF_Attributes);        

        public EDDMenuDataObject M_EXPERT_EAPP_EMANHOLD = new EDDMenuDataObject(SETUP_MANHOLD_Attributes);

        /// <summary>
        /// Built from DIAG_Attributes, so it carries M_DIAG_List and the same label and help as
        /// M_DIAG.
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EDIAG = new EDDMenuDataObject(DIAG_Attributes);

        #endregion

        /// <summary>
        /// The upload menu sits outside the region and differs from the device menus in four ways:
        /// NoConstraintsAttribute instead of the EDD constraint, a style given as
        /// EnumMenuStyle.MenuUpload, a constant item list, and a label key that is a word rather
        /// than a number.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] UploadParameterItemsList_Attributes()
        {
            DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[5];
            retrunValue[0] = new NoConstraintsAttribute();
            retrunValue[1] = new ConstantEDDMenuStyleAttribute(EnumMenuStyle.MenuUpload);
            retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
            retrunValue[3] = new ConstantEDDMenuValueListAttribute(typeof(UploadParameterItemsList));
            retrunValue[4] = new ConstantLabelAttribute("DeviceModelResources", "Upload", "d6e29151-8f56-4f9b-a55d-c6e7d3a268c6", "Upload", "-");
            return retrunValue;
        }
        /// <summary>
        /// The field has the same name as the list type. The typeof in the factory still resolves
        /// to the type, because a type-name lookup considers only types. Other uses of the bare
        /// name inside this class refer to the field.
        /// </summary>
        public EDDMenuDataObject UploadParameterItemsList = new EDDMenuDataObject(UploadParameterItemsList_Attributes);
        
        #region Classes and Structs


        /// <summary>
        /// Describes one relay menu per array element. Because Menu is an instance field with an
        /// initializer, each container instance in either relay array gets a separate
        /// EDDMenuDataObject.
        /// </summary>
        public class M_SETUP_EXTSETUP_RELAY_Container : DataObjectContainerBase
        {
            /// <summary>
            /// This method is private to the nested type, so the outer class's fields cannot pass
            /// it. Only the Menu field below uses it.
            /// </summary>
            private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_RELAY_Attributes()
            {
                DataObjectDecoratorAttributeBase[] retrunValue = new DataObjectDecoratorAttributeBase[7];
                retrunValue[0] = new EDDMenuConstraintAttribute();
                retrunValue[1] = new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_RELAY_List));
                retrunValue[2] = new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.Read);
                retrunValue[3] = new ConstantHelpAttribute("DeviceModelResources", "3229", "880d20df-24f5-4575-b56a-da1ef3d8856f", "Konfiguration des Relais", "3229");
                // The relay menu is the only one in this class with two DependencyAttribute
                // entries: a list-calculation type at index 4 and a visibility type at index 6,
                // with the label between them.
                retrunValue[4] = new DependencyAttribute(typeof(M_SETUP_EXTSETUP_RELAY_CalculateList));
                // The label takes a sixth argument, Placeholder.Index, and its text has a {0}
                // slot. Each array element's label is filled with that element's index.
                retrunValue[5] = new DynamicLabelAttribute("DeviceModelResources", "1736", "0d0c5b87-9d45-45e0-9d10-2c21c98cf6e2", "Relais {0}", "-", Placeholder.Index);
                retrunValue[6] = new DependencyAttribute(typeof(M_SETUP_EXTSETUP_RELAY_Visibility));
                return retrunValue;
            }
            /// <summary>
            /// Each container instance gets its own menu object from this initializer, while the
            /// static factory it refers to is shared by every element.
            /// </summary>
            public EDDMenuDataObject Menu = new EDDMenuDataObject(SETUP_EXTSETUP_RELAY_Attributes);
        }
        
        #endregion
    }
}
