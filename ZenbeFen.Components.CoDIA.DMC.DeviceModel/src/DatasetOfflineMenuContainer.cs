using CoDIA.Extension.Frameworks.DataObjects.Framework;

using CoDIA.Extension.Frameworks.DataObjects.Attributes;
using CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI;
using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
using CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
using CoDIA.Extension.EDDDataTypes;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    /// <summary>
    /// Offline menu tree of the device. Each menu is a public EDDMenuDataObject field built from a
    /// static attributes provider. Several fields share one provider, so editing that provider
    /// changes every menu built from it.
    /// </summary>
    public class DatasetOfflineMenuContainer : CDIOfflineSessionBase
    {
        /// <summary>
        /// Starts as null and nothing in this class assigns it, so any code that reads it must
        /// allow for null.
        /// </summary>
        public DatasetImagesContainer ImageContainer = null;

        /// <summary>Reference to the DataObject "OfflineIdentificationAreaMenu" of the EDD.<para/>
        /// </summary>
        public EDDMenuDataObject OfflineIdentificationAreaMenu = new EDDMenuDataObject(OfflineIdentificationAreaMenu_Attributes);
        /// <summary>
        /// Attributes provider for OfflineIdentificationAreaMenu.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] OfflineIdentificationAreaMenu_Attributes()
        {
            // Constant value list with no constraints: the items come from
            // OfflineIdentificationAreaMenuItemsList as a fixed type. This menu has no label,
            // help, access or visibility attributes, unlike the M_ menus below.
            return new DataObjectDecoratorAttributeBase[] {
            new NoConstraintsAttribute(),
            new ConstantEDDMenuValueListAttribute(typeof(OfflineIdentificationAreaMenuItemsList))
            };
        }

        /// <summary>Reference to the DataObject "OfflineIdentificationAreaParameters" of the EDD.<para/>
        /// </summary>
        public EDDMenuDataObject OfflineIdentificationAreaParameters = new EDDMenuDataObject(OfflineIdentificationAreaParameters_Attributes);
        /// <summary>
        /// Attributes provider for OfflineIdentificationAreaParameters.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] OfflineIdentificationAreaParameters_Attributes()
        {
            // Same fixed-list pattern as the identification menu. The style string decides how the
            // tool lays out this area, so it must match the style name the tool expects.
            return new DataObjectDecoratorAttributeBase[] {
            new NoConstraintsAttribute(),
            new ConstantEDDMenuValueListAttribute(typeof(OfflineIdentificationAreaParameterItemsList)),
            new ConstantEDDMenuStyleAttribute("IDENTIFICATION_AREA_PARAMETERS")
            };
        }

        /// <summary>Reference to the DataObject "IdentificationAreaMenuImageLeft" of the EDD.<para/>
        /// </summary>
        public EDDMenuDataObject IdentificationAreaMenuImageLeft = new EDDMenuDataObject(IdentificationAreaMenuImageLeft_Attributes);
        /// <summary>
        /// Attributes provider for IdentificationAreaMenuImageLeft.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] IdentificationAreaMenuImageLeft_Attributes()
        {
            // Left image slot of the identification area. The style string differs from the
            // right-hand slot only by LEFT/RIGHT, so swapping them swaps where the images appear.
            return new DataObjectDecoratorAttributeBase[] {
            new NoConstraintsAttribute(),
            new ConstantEDDMenuValueListAttribute(typeof(IdentificationAreaMenuImageLeftItemsList)),
            new ConstantEDDMenuStyleAttribute("IDENTIFICATION_AREA_LEFT_IMAGE")
            };
        }

        /// <summary>Reference to the DataObject "IdentificationAreaMenuImageRight" of the EDD.<para/>
        /// </summary>
        public EDDMenuDataObject IdentificationAreaMenuImageRight = new EDDMenuDataObject(IdentificationAreaMenuImageRight_Attributes);
        /// <summary>
        /// Attributes provider for IdentificationAreaMenuImageRight.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] IdentificationAreaMenuImageRight_Attributes()
        {
            // Right image slot. It has the same shape as the left one but its own item list type
            // and style string.
            return new DataObjectDecoratorAttributeBase[] {
            new NoConstraintsAttribute(),
            new ConstantEDDMenuValueListAttribute(typeof(IdentificationAreaMenuImageRightItemsList)),
            new ConstantEDDMenuStyleAttribute("IDENTIFICATION_AREA_RIGHT_IMAGE")
            };
        }

        /// <summary>Reference to the DataObject "OfflineDeviceMenu" of the EDD.<para/>
        /// Label: CM14 DO<para/>
        /// </summary>
        public EDDMenuDataObject OfflineDeviceMenu = new EDDMenuDataObject(ROOTOFFLINE_Attributes);
        /// <summary>
        /// Attributes provider for OfflineDeviceMenu.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] ROOTOFFLINE_Attributes()
        {
            // Entry root of the offline tree, marked by ConstantEDDMenuEntryRootAttribute. Its
            // label uses key "-1" instead of a numbered resource. Unlike the identification menus,
            // its value list is dynamic (M_ROOTOFFLINE_List), so its items can change at run time.
            // Not printable.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new NotPrintableAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_ROOTOFFLINE_List)),
            new ConstantEDDMenuEntryRootAttribute(),
            new ConstantLabelAttribute("DeviceModelResources", "-1", "a2a9b568-76fb-48ba-a64e-b162757a02a4", "CM14 DO", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_DUMMY" of the EDD.<para/>
        /// Help: x<para/>
        /// Label: Auswahl<para/>
        /// </summary>
        public EDDMenuDataObject M_DUMMY = new EDDMenuDataObject(DUMMY_Attributes);
        /// <summary>
        /// Attributes provider for M_DUMMY.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DUMMY_Attributes()
        {
            // Read-only and not printable. Visibility is decided by M_DUMMY_Visibility through the
            // DependencyAttribute, so this menu is not always shown. Help shares its GUID with
            // M_INTERNAL but has its own resource key.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new NotPrintableAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DUMMY_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000409", "706f601b-ad64-4608-8133-cbfa2ea42db2", "x", "1000409"),
            new ConstantLabelAttribute("DeviceModelResources", "1000408", "2da8b1e2-774e-4910-9ee4-116b5c800db3", "Auswahl", "-"),
            new DependencyAttribute(typeof(M_DUMMY_Visibility))
            };
        }

        /// <summary>Reference to the DataObject "M_INTERNAL" of the EDD.<para/>
        /// Help: x<para/>
        /// Label: Internal<para/>
        /// </summary>
        public EDDMenuDataObject M_INTERNAL = new EDDMenuDataObject(INTERNAL_Attributes);
        /// <summary>
        /// Attributes provider for M_INTERNAL.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] INTERNAL_Attributes()
        {
            // Same pattern as M_DUMMY. Visibility comes from its own rule type,
            // M_INTERNAL_Visibility. Help key 1000411 and label key 1000410 are a separate pair.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new NotPrintableAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_INTERNAL_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000411", "706f601b-ad64-4608-8133-cbfa2ea42db2", "x", "1000411"),
            new ConstantLabelAttribute("DeviceModelResources", "1000410", "15476411-91eb-4137-a528-8cd212d05cac", "Internal", "-"),
            new DependencyAttribute(typeof(M_INTERNAL_Visibility))
            };
        }

        /// <summary>Reference to the DataObject "M_MESSWERT" of the EDD.<para/>
        /// Help: Messwerte<para/>
        /// Label: Messwerte<para/>
        /// </summary>
        public EDDMenuDataObject M_MESSWERT = new EDDMenuDataObject(MESSWERT_Attributes);
        /// <summary>
        /// Attributes provider for M_MESSWERT.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] MESSWERT_Attributes()
        {
            // The help and label share one GUID but use different keys (1000413 and 1000412), both
            // reading "Messwerte". Visibility is governed by M_MESSWERT_Visibility.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new NotPrintableAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_MESSWERT_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000413", "bd447a7f-cdd9-4685-a4a5-2a08c701bf37", "Messwerte", "1000413"),
            new ConstantLabelAttribute("DeviceModelResources", "1000412", "bd447a7f-cdd9-4685-a4a5-2a08c701bf37", "Messwerte", "-"),
            new DependencyAttribute(typeof(M_MESSWERT_Visibility))
            };
        }

        /// <summary>Reference to the DataObject "M_DISPLAY" of the EDD.<para/>
        /// Help: Konfiguration der Anzeige<para/>
        /// Label: Anzeige<para/>
        /// </summary>
        public EDDMenuDataObject M_DISPLAY = new EDDMenuDataObject(DISPLAY_Attributes);
        /// <summary>
        /// Attributes provider for M_DISPLAY.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DISPLAY_Attributes()
        {
            // No DependencyAttribute, so no visibility rule is attached here. The menu is
            // printable because NotPrintableAttribute is absent.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DISPLAY_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "3126", "05b00253-d631-4ad3-8171-8b04d333cdd0", "Konfiguration der Anzeige", "3126"),
            new ConstantLabelAttribute("DeviceModelResources", "3413", "3b79b1b4-3749-474a-afc0-648638adc08c", "Anzeige", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP" of the EDD.<para/>
        /// Help: Konfiguration der Geräteparameter<para/>
        /// Label: Setup<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP = new EDDMenuDataObject(SETUP_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_Attributes()
        {
            // Read-only, dynamic list, printable, and no visibility rule attached. The help and
            // label keys (3133 and 1291) come from different number ranges than the 1000xxx keys.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "3133", "22eb5bf0-782b-4d0c-98ab-24f3e1e1cb2f", "Konfiguration der Geräteparameter", "3133"),
            new ConstantLabelAttribute("DeviceModelResources", "1291", "d7a35bd3-3a10-4c99-9395-321ef1b8589b", "Setup", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_EXTSETUP" of the EDD.<para/>
        /// Help: Stability crit.<para/>
        /// Label: Erweitertes Setup<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP = new EDDMenuDataObject(SETUP_EXTSETUP_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_EXTSETUP.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_Attributes()
        {
            // Parent of the extended setup submenus. Read-only access here applies to the menu
            // itself; the entries come from M_SETUP_EXTSETUP_List at run time.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000416", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Stability crit.", "1000416"),
            new ConstantLabelAttribute("DeviceModelResources", "3840", "55d520f1-0a6f-4c05-a24e-c2336b44f380", "Erweitertes Setup", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_EXTSETUP_SYSTEM" of the EDD.<para/>
        /// Help: Process check<para/>
        /// Label: System<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_SYSTEM = new EDDMenuDataObject(SETUP_EXTSETUP_SYSTEM_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_EXTSETUP_SYSTEM.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_SYSTEM_Attributes()
        {
            // Also used by M_EXPERT_ESYSTEM, so both menus get the same label, help and access.
            // Each call returns a new array, so each field gets its own attribute instances.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_SYSTEM_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000418", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Process check", "1000418"),
            new ConstantLabelAttribute("DeviceModelResources", "1804", "420d02df-3159-4c66-a596-5e4471b92a2c", "System", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_EXTSETUP_INPUT" of the EDD.<para/>
        /// Help: Konfiguration des Analogeingangs<para/>
        /// Label: Eingang<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_INPUT = new EDDMenuDataObject(SETUP_EXTSETUP_INPUT_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_EXTSETUP_INPUT.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_INPUT_Attributes()
        {
            // Also used by M_EXPERT_EINPUT. A change to the label or help here shows up in both
            // the Setup and the Expert branches.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_INPUT_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "4489", "015dbe97-44cb-422c-ab74-4dbb163bdd45", "Konfiguration des Analogeingangs", "4489"),
            new ConstantLabelAttribute("DeviceModelResources", "3061", "6b130c26-9019-4a6c-9ce9-c657d008a3db", "Eingang", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_EXTSETUP_INPUT_SATCRIT" of the EDD.<para/>
        /// Label: Stabilitätskriterien<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_INPUT_SATCRIT = new EDDMenuDataObject(SETUP_EXTSETUP_INPUT_SATCRIT_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_EXTSETUP_INPUT_SATCRIT.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_INPUT_SATCRIT_Attributes()
        {
            // The label is dynamic, so its text can be recomputed instead of fixed. Visibility
            // uses MenuOnline_Visibility, fed by the two dataset-state paths IsOnlineDataset and
            // IsOfflineDataset. Their order in the call is the order that rule type receives them.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_INPUT_SATCRIT_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000421", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "System", "1000421"),
            new DynamicLabelAttribute("DeviceModelResources", "4606", "123dd641-771e-4d01-9823-c01f1e5e7afb", "Stabilitätskriterien", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_EXTSETUP_INPUT_IN_CHK" of the EDD.<para/>
        /// Label: Prozess Check System<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_INPUT_IN_CHK = new EDDMenuDataObject(SETUP_EXTSETUP_INPUT_IN_CHK_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_EXTSETUP_INPUT_IN_CHK.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_INPUT_IN_CHK_Attributes()
        {
            // Same dynamic label and MenuOnline_Visibility pattern as the stability-criteria menu.
            // The same two state paths, in the same order, are passed.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_INPUT_IN_CHK_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000423", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Input", "1000423"),
            new DynamicLabelAttribute("DeviceModelResources", "4560", "962a03ab-9b32-4e0e-a6ec-1899334c21eb", "Prozess Check System", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_EXTSETUP_AOUT" of the EDD.<para/>
        /// Help: Factory default<para/>
        /// Label: Analogausgänge<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_AOUT = new EDDMenuDataObject(SETUP_EXTSETUP_AOUT_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_EXTSETUP_AOUT.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_AOUT_Attributes()
        {
            // Also used by M_EXPERT_EOUTPUT_EAOUT. No visibility rule is attached, so this menu is
            // not hidden by dataset state.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_AOUT_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000425", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Factory default", "1000425"),
            new ConstantLabelAttribute("DeviceModelResources", "252", "b85dd5bf-00ac-4f82-8e66-aaf0710dd046", "Analogausgänge", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_EXTSETUP_DI" of the EDD.<para/>
        /// Help: <para/>
        /// Label: Messbereichsfernumschaltung<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_DI = new EDDMenuDataObject(SETUP_EXTSETUP_DI_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_EXTSETUP_DI.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_DI_Attributes()
        {
            // Also used by M_EXPERT_EOUTPUT_EDI, which therefore shares
            // M_SETUP_EXTSETUP_DI_Visibility. The help text is an empty string but still names
            // resource key 1000427.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_DI_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000427", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "", "1000427"),
            new ConstantLabelAttribute("DeviceModelResources", "4593", "76856def-45c2-44b1-9e7c-aa5648de2025", "Messbereichsfernumschaltung", "-"),
            new DependencyAttribute(typeof(M_SETUP_EXTSETUP_DI_Visibility))
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_EXTSETUP_FACDEF" of the EDD.<para/>
        /// Help: System<para/>
        /// Label: Werkseinstellungen<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_EXTSETUP_FACDEF = new EDDMenuDataObject(SETUP_EXTSETUP_FACDEF_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_EXTSETUP_FACDEF.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_FACDEF_Attributes()
        {
            // Also used by M_EXPERT_EAPP_EFACDEF. The help uses key 1804, the same number as the
            // System menu's label key.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_FACDEF_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1804", "f86d3cba-e6bc-4d92-a4f0-e127d8f67be9", "System", "1804"),
            new ConstantLabelAttribute("DeviceModelResources", "4568", "e5d586c3-aa76-4934-bf54-75418962d180", "Werkseinstellungen", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_SETUP_MANHOLD" of the EDD.<para/>
        /// Help: Device info<para/>
        /// Label: Manuelles Hold<para/>
        /// </summary>
        public EDDMenuDataObject M_SETUP_MANHOLD = new EDDMenuDataObject(SETUP_MANHOLD_Attributes);
        /// <summary>
        /// Attributes provider for M_SETUP_MANHOLD.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] SETUP_MANHOLD_Attributes()
        {
            // Also used by M_EXPERT_EAPP_EMANHOLD. Read-only, with no visibility rule attached.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_MANHOLD_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000431", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Device info", "1000431"),
            new ConstantLabelAttribute("DeviceModelResources", "4594", "37eae814-d12a-40f2-9dc9-c2301fbce52a", "Manuelles Hold", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG" of the EDD.<para/>
        /// Help: Diagnose/Geräteinformationen<para/>
        /// Label: Diagnose<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG = new EDDMenuDataObject(DIAG_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_Attributes()
        {
            // Also used by M_EXPERT_EDIAG, so the Diagnose entry under Expert has identical label,
            // help and access.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1633", "ebad8764-cec1-440f-b369-6eab7659433f", "Diagnose/Geräteinformationen", "1633"),
            new ConstantLabelAttribute("DeviceModelResources", "3054", "0b61597c-f18f-4202-a382-778422a2e89a", "Diagnose", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_LOGBOOK" of the EDD.<para/>
        /// Help: Vergangene Diagnosemeldungen<para/>
        /// Label: Diagnose Logbuch<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_LOGBOOK = new EDDMenuDataObject(DIAG_LOGBOOK_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_LOGBOOK.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_LOGBOOK_Attributes()
        {
            // Shown or hidden through MenuOnline_Visibility with the same two dataset-state paths
            // as the other online-dependent menus.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_LOGBOOK_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "3247", "19799c93-7fc8-40d0-a367-e5eb87f45901", "Vergangene Diagnosemeldungen", "3247"),
            new ConstantLabelAttribute("DeviceModelResources", "3057", "dbd540cc-bccb-44a2-9ec4-1181b96be8d6", "Diagnose Logbuch", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_ENP" of the EDD.<para/>
        /// Help: Displays important device information.<para/>
        /// Label: Geräteinformation<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_ENP = new EDDMenuDataObject(DIAG_ENP_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_ENP.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_ENP_Attributes()
        {
            // Online-dependent like the logbook: MenuOnline_Visibility with IsOnlineDataset and
            // IsOfflineDataset.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_ENP_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "2502", "f531c36e-cf1b-4b5e-9aae-57a1b0dde24e", "Displays important device information.", "2502"),
            new ConstantLabelAttribute("DeviceModelResources", "3213", "0b8536f1-b435-4f19-bed5-e2d72330b14a", "Geräteinformation", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_SENSOR" of the EDD.<para/>
        /// Help: Diagnostics<para/>
        /// Label: Sensorinformation<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_SENSOR = new EDDMenuDataObject(DIAG_SENSOR_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_SENSOR.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_Attributes()
        {
            // Dynamic label plus MenuOnline_Visibility. It is the parent of the sensor submenus,
            // which each repeat the same visibility rule instead of inheriting it.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000440", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Diagnostics", "1000440"),
            new DynamicLabelAttribute("DeviceModelResources", "4611", "f381b08f-8408-44bd-83e1-f4f05c510171", "Sensorinformation", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_SENSOR_SENSINFO" of the EDD.<para/>
        /// Help: Device info<para/>
        /// Label: Allg. Sensorinformationen<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_SENSOR_SENSINFO = new EDDMenuDataObject(DIAG_SENSOR_SENSINFO_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_SENSOR_SENSINFO.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_SENSINFO_Attributes()
        {
            // Repeats the parent's MenuOnline_Visibility and dynamic-label pattern. Removing the
            // DependencyAttribute here would detach only this submenu from the rule.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_SENSINFO_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000442", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Device info", "1000442"),
            new DynamicLabelAttribute("DeviceModelResources", "4571", "a9942bf1-d61d-4f5a-995c-72a3b4d86bfc", "Allg. Sensorinformationen", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_SENSOR_OPTIME" of the EDD.<para/>
        /// Help: <para/>
        /// Label: Betriebsstundenzähler<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_SENSOR_OPTIME = new EDDMenuDataObject(DIAG_SENSOR_OPTIME_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_SENSOR_OPTIME.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_OPTIME_Attributes()
        {
            // The help text is an empty string, but key 1000444 is still given, so the text shown
            // depends on the resource. The dynamic label and online visibility are as in the
            // sibling menus.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_OPTIME_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000444", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "", "1000444"),
            new DynamicLabelAttribute("DeviceModelResources", "4573", "ef02a4a0-4b06-47ce-b95c-0b7734a4fafe", "Betriebsstundenzähler", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_SENSOR_CALINFO" of the EDD.<para/>
        /// Help: Reset device<para/>
        /// Label: Kalibrierinformation<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_SENSOR_CALINFO = new EDDMenuDataObject(DIAG_SENSOR_CALINFO_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_SENSOR_CALINFO.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_CALINFO_Attributes()
        {
            // Same dynamic-label and MenuOnline_Visibility pattern as the other sensor submenus.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_CALINFO_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000446", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Reset device", "1000446"),
            new DynamicLabelAttribute("DeviceModelResources", "4579", "3725c52d-9d6c-4daa-8608-a7bd3ba0382b", "Kalibrierinformation", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_SENSOR_SENSSPEC" of the EDD.<para/>
        /// Help: Expert<para/>
        /// Label: Spezifikation<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_SENSOR_SENSSPEC = new EDDMenuDataObject(DIAG_SENSOR_SENSSPEC_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_SENSOR_SENSSPEC.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_SENSOR_SENSSPEC_Attributes()
        {
            // Unlike its siblings, this menu has NotPrintableAttribute and no DependencyAttribute,
            // so no dataset-state visibility rule is attached to it.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new NotPrintableAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SENSOR_SENSSPEC_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000448", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Expert", "1000448"),
            new DynamicLabelAttribute("DeviceModelResources", "4582", "45711e11-6cf0-42a8-a2a6-11cf2140c200", "Spezifikation", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_SIMU" of the EDD.<para/>
        /// Help: Simulation der Analogausgänge und Relais<para/>
        /// Label: Simulation<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_SIMU = new EDDMenuDataObject(DIAG_SIMU_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_SIMU.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_SIMU_Attributes()
        {
            // Online-dependent through MenuOnline_Visibility. It uses a constant label, unlike the
            // dynamic labels of the sensor menus.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_SIMU_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "3255", "6614cc77-5eae-42c7-87f9-7ec3fb75102e", "Simulation der Analogausgänge und Relais", "3255"),
            new ConstantLabelAttribute("DeviceModelResources", "922", "f0cac99b-d008-420b-8363-63e577d4cc2b", "Simulation", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_DIAG_RESETDEV" of the EDD.<para/>
        /// Help: Specification<para/>
        /// Label: Geräteneustart<para/>
        /// </summary>
        public EDDMenuDataObject M_DIAG_RESETDEV = new EDDMenuDataObject(DIAG_RESETDEV_Attributes);
        /// <summary>
        /// Attributes provider for M_DIAG_RESETDEV.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DIAG_RESETDEV_Attributes()
        {
            // Constant label with MenuOnline_Visibility, using the same two dataset-state paths as
            // the other online-dependent menus.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_DIAG_RESETDEV_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000451", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Specification", "1000451"),
            new ConstantLabelAttribute("DeviceModelResources", "4592", "c3c83f0a-7d27-4cdf-8b3f-53259aebcac3", "Geräteneustart", "-"),
            new DependencyAttribute(typeof(MenuOnline_Visibility), "$.DatasetState.IsOnlineDataset", "$.DatasetState.IsOfflineDataset")
            };
        }

        /// <summary>Reference to the DataObject "M_EXPERT" of the EDD.<para/>
        /// Help: Simulation<para/>
        /// Label: Experte<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT = new EDDMenuDataObject(EXPERT_Attributes);
        /// <summary>
        /// Attributes provider for M_EXPERT.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] EXPERT_Attributes()
        {
            // Root of the Expert branch. Many of its submenus reuse the Setup and Diagnose
            // providers, so their attributes are defined in those providers, not next to the
            // Expert fields.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_EXPERT_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000453", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Simulation", "1000453"),
            new ConstantLabelAttribute("DeviceModelResources", "3299", "051eb97d-3861-4c3f-a81d-5cb7dd9989e5", "Experte", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_EXPERT_ESYSTEM" of the EDD.<para/>
        /// Label: System<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_ESYSTEM = new EDDMenuDataObject(SETUP_EXTSETUP_SYSTEM_Attributes);

        /// <summary>Reference to the DataObject "M_EXPERT_EINPUT" of the EDD.<para/>
        /// Label: Eingang<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EINPUT = new EDDMenuDataObject(SETUP_EXTSETUP_INPUT_Attributes);

        /// <summary>Reference to the DataObject "M_EXPERT_EOUTPUT" of the EDD.<para/>
        /// Help: Application<para/>
        /// Label: Ausgänge<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EOUTPUT = new EDDMenuDataObject(EXPERT_EOUTPUT_Attributes);
        /// <summary>
        /// Attributes provider for M_EXPERT_EOUTPUT.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] EXPERT_EOUTPUT_Attributes()
        {
            // Only the Ausgänge grouping has its own provider. Its children EAOUT and EDI reuse
            // the Setup providers.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_EXPERT_EOUTPUT_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000459", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "Application", "1000459"),
            new ConstantLabelAttribute("DeviceModelResources", "1884", "786d637b-9eed-4911-9f45-edc01286071b", "Ausgänge", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_EXPERT_EOUTPUT_EAOUT" of the EDD.<para/>
        /// Label: Analogausgänge<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EOUTPUT_EAOUT = new EDDMenuDataObject(SETUP_EXTSETUP_AOUT_Attributes);

        /// <summary>Reference to the DataObject "M_EXPERT_EOUTPUT_EDI" of the EDD.<para/>
        /// Label: Messbereichsfernumschaltung<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EOUTPUT_EDI = new EDDMenuDataObject(SETUP_EXTSETUP_DI_Attributes);

        /// <summary>Reference to the DataObject "M_EXPERT_EAPP" of the EDD.<para/>
        /// Help: <para/>
        /// Label: Applikation<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EAPP = new EDDMenuDataObject(EXPERT_EAPP_Attributes);
        /// <summary>
        /// Attributes provider for M_EXPERT_EAPP.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] EXPERT_EAPP_Attributes()
        {
            // The help text is empty but keyed 1000467. The children EFACDEF and EMANHOLD reuse
            // the Setup providers.
            return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_EXPERT_EAPP_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "1000467", "9fd8f307-4cdc-40aa-b697-1f24308fb5c7", "", "1000467"),
            new ConstantLabelAttribute("DeviceModelResources", "1792", "96bf689a-3723-4e3e-a657-6653e481eabc", "Applikation", "-")
            };
        }

        /// <summary>Reference to the DataObject "M_EXPERT_EAPP_EFACDEF" of the EDD.<para/>
        /// Label: Werkseinstellungen<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EAPP_EFACDEF = new EDDMenuDataObject(SETUP_EXTSETUP_FACDEF_Attributes);

        /// <summary>Reference to the DataObject "M_EXPERT_EAPP_EMANHOLD" of the EDD.<para/>
        /// Label: Manuelles Hold<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EAPP_EMANHOLD = new EDDMenuDataObject(SETUP_MANHOLD_Attributes);

        /// <summary>Reference to the DataObject "M_EXPERT_EDIAG" of the EDD.<para/>
        /// Label: Diagnose<para/>
        /// </summary>
        public EDDMenuDataObject M_EXPERT_EDIAG = new EDDMenuDataObject(DIAG_Attributes);

        /// <summary>Reference to the DataObject "DownloadParameterItemsList" of the EDD.<para/>
        /// Label: Download<para/>
        /// </summary>
        public EDDMenuDataObject DownloadParameterItemsList = new EDDMenuDataObject(DownloadParameterItemsList_Attributes);
        /// <summary>
        /// Attributes provider for DownloadParameterItemsList.
        /// </summary>
        private static DataObjectDecoratorAttributeBase[] DownloadParameterItemsList_Attributes()
        {
            // The download menu uses LAZY_WRITE access and the GENERIC_EDIT_MENU style, unlike the
            // read-only menus above. Its items are a fixed list type with the same name as the
            // field. The label key is the word "Download", not a number.
            return new DataObjectDecoratorAttributeBase[] {
            new NoConstraintsAttribute(),
            new ConstantEDDMenuStyleAttribute(EnumMenuStyle.GENERIC_EDIT_MENU),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.LAZY_WRITE),
            new ConstantEDDMenuValueListAttribute(typeof(DownloadParameterItemsList)),
            new ConstantLabelAttribute("DeviceModelResources", "Download", "50ae8095-f50d-4d12-b354-7f8ad690b1b2", "Download", "-")
            };
        }

      
        /// <summary>
        /// One relay menu. The owning class holds it in arrays, so each array element gets its own
        /// Menu built from the same provider.
        /// </summary>
        public class M_SETUP_EXTSETUP_RELAY_Container : DataObjectContainerBase
        {
            /// <summary>Reference to the DataObject "Menu" of the EDD.<para/>
            /// Help: Konfiguration des Relais<para/>
            /// Label: Relais {0}<para/>
            /// </summary>
            public EDDMenuDataObject Menu = new EDDMenuDataObject(SETUP_EXTSETUP_RELAY_Attributes);
            /// <summary>
            /// Attributes provider for Menu.
            /// </summary>
            private static DataObjectDecoratorAttributeBase[] SETUP_EXTSETUP_RELAY_Attributes()
            {
                // Two DependencyAttributes: M_SETUP_EXTSETUP_RELAY_CalculateList for the list and
                // M_SETUP_EXTSETUP_RELAY_Visibility for visibility. The label "Relais {0}" fills
                // {0} through Placeholder.INDEX, so each element's label carries that element's
                // index.
                return new DataObjectDecoratorAttributeBase[] {
            new EDDMenuConstraintAttribute(),
            new DynamicEDDMenuValueListAttribute(typeof(M_SETUP_EXTSETUP_RELAY_List)),
            new ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess.READ_ONLY),
            new ConstantHelpAttribute("DeviceModelResources", "3229", "880d20df-24f5-4575-b56a-da1ef3d8856f", "Konfiguration des Relais", "3229"),
            new DependencyAttribute(typeof(M_SETUP_EXTSETUP_RELAY_CalculateList)),
            new DynamicLabelAttribute("DeviceModelResources", "1736", "0d0c5b87-9d45-45e0-9d10-2c21c98cf6e2", "Relais {0}", "-", Placeholder.INDEX),
            new DependencyAttribute(typeof(M_SETUP_EXTSETUP_RELAY_Visibility))
            };
            }
        }


        /// <summary>
        /// Array length 2 comes from DataObjectContainerArray. Changing it changes how many relay
        /// menus exist, and so how many index values the label placeholder can take.
        /// </summary>
        [DataObjectContainerArray(2)]
        public M_SETUP_EXTSETUP_RELAY_Container[] M_SETUP_EXTSETUP_RELAY;

        /// <summary>
        /// Same container type and length as M_SETUP_EXTSETUP_RELAY, so the Expert relay menus
        /// carry identical attributes and rules to the Setup ones.
        /// </summary>
        [DataObjectContainerArray(2)]
        public M_SETUP_EXTSETUP_RELAY_Container[] M_EXPERT_EOUTPUT_ERELAY;

    }


}
