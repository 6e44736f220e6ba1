/*
 * Declares a partial data-object container, derived from DataObjectContainerBase, that holds one
 * typed data object per device parameter, plus eight two-element arrays of per-relay
 * sub-containers. Each scalar field is created in its initializer from a matching static
 * `..._Attributes` member, so each data object is bound to its metadata when the container is
 * constructed. C# runs instance field initializers before the base constructor, so all these
 * objects already exist when DataObjectContainerBase's constructor executes. The relay arrays are
 * still null at that point. Callers read and write the public fields directly.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    using global::CoDIA.Extension.Frameworks.DataObjects;
    using global::CoDIA.Extension.Frameworks.DataObjects.Facades;
    using global::CoDIA.Extension.Frameworks.DataObjects.Framework;
    using global::CoDIA.Extension.Frameworks.DataObjects.MetaData;
    using global::CoDIA.Extension.Frameworks.DataObjects.Validation;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.Framework;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.VariableAttributeKeys;

    // containers
    public partial class DatasetParameterContainer : DataObjectContainerBase
    {
        /// <summary>
        /// Field initializers can only reach static members, so every `_Attributes` member used
        /// here is static. Each container instance therefore passes the same member to its own new
        /// data object. Tag keeps its full name in its attribute member, but the `P_` fields drop
        /// the prefix there: `P_AI_Damping` binds to `AI_Damping_Attributes`. Renaming a field does
        /// not rename the attribute it binds to.
        /// </summary>
        public EDDStringEUCDataObject Tag = new EDDStringEUCDataObject(Tag_Attributes);
        /// <summary>
        /// LocalUserLevel is the only signed 32-bit object in the container. Apart from
        /// `P_IN_Altitude`, which is signed 16-bit, every other integer field uses an unsigned 8-,
        /// 16- or 32-bit type.
        /// </summary>
        public EDDI32DataObject LocalUserLevel = new EDDI32DataObject(LocalUserLevel_Attributes);
        public EDDU8DataObject LocalPresetIsExecuted = new EDDU8DataObject(LocalPresetIsExecuted_Attributes);
        /// <summary>
        /// The download and upload counters are independent U16 objects. Nothing in this container
        /// ties their values together, so any link between them has to be kept by the code that
        /// sets them.
        /// </summary>
        public EDDU16DataObject CountDownloadParameter = new EDDU16DataObject(CountDownloadParameter_Attributes);
        public EDDU16DataObject CountUploadParameter = new EDDU16DataObject(CountUploadParameter_Attributes);
        /// <summary>
        /// `STD_UDLStatus` and `STD_UDLOperationCode` are enumerated objects holding one value from
        /// a list. `STD_UDLFeature` below is bit-enumerated, so several of its flags can be set at
        /// once in one 16-bit value.
        /// </summary>
        public EDDEnumerated16DataObject STD_UDLStatus = new EDDEnumerated16DataObject(STD_UDLStatus_Attributes);
        public EDDEnumerated16DataObject STD_UDLOperationCode = new EDDEnumerated16DataObject(STD_UDLOperationCode_Attributes);
        public EDDBitEnumerated16DataObject STD_UDLFeature = new EDDBitEnumerated16DataObject(STD_UDLFeature_Attributes);
        public EDDEnumerated16DataObject UpDownloadDatasetParameter = new EDDEnumerated16DataObject(UpDownloadDatasetParameter_Attributes);
        /// <summary>
        /// The `P_` fields are sorted alphabetically by the name stem of their attribute member,
        /// ignoring case. For example, `ActDispSymbols`, `ActState` and `ActStateAmpel` come before
        /// `AI_Damping`, and `DI_` comes before `Diag`, because `_` sorts before letters. A new
        /// parameter belongs at its sorted place.
        /// </summary>
        public EDDU8DataObject P_ActDispSymbols = new EDDU8DataObject(ActDispSymbols_Attributes);
        public EDDU32DataObject P_ActState = new EDDU32DataObject(ActState_Attributes);
        public EDDEnumerated16DataObject P_ActStateAmpel = new EDDEnumerated16DataObject(ActStateAmpel_Attributes);
        public EDDU16DataObject P_AI_Damping = new EDDU16DataObject(AI_Damping_Attributes);
        /// <summary>
        /// Range limits mix two classes. Each `...Range1` field is a KFloat32DataObject, while the
        /// matching `...Range2` field is an EDDFloatDataObject. The same pattern repeats for the
        /// AOUT, DI and MiR groups, so code that reads both limits of a pair must handle two
        /// different data-object types.
        /// </summary>
        public KFloat32DataObject P_AOUT_LowerRange1 = new KFloat32DataObject(AOUT_LowerRange1_Attributes);
        public EDDFloatDataObject P_AOUT_LowerRange2 = new EDDFloatDataObject(AOUT_LowerRange2_Attributes);
        public EDDEnumerated16DataObject P_AOUT_SignalRange = new EDDEnumerated16DataObject(AOUT_SignalRange_Attributes);
        public KFloat32DataObject P_AOUT_UpperRange1 = new KFloat32DataObject(AOUT_UpperRange1_Attributes);
        public EDDFloatDataObject P_AOUT_UpperRange2 = new EDDFloatDataObject(AOUT_UpperRange2_Attributes);
        /// <summary>
        /// The CALINFO group pairs one U32 counter with four float values. None of them are checked
        /// against each other here.
        /// </summary>
        public EDDU32DataObject P_CALINFO_Count = new EDDU32DataObject(CALINFO_Count_Attributes);
        public EDDFloatDataObject P_CALINFO_DeltaSlope = new EDDFloatDataObject(CALINFO_DeltaSlope_Attributes);
        public EDDFloatDataObject P_CALINFO_Slope = new EDDFloatDataObject(CALINFO_Slope_Attributes);
        public EDDFloatDataObject P_CALINFO_TempCalOff = new EDDFloatDataObject(CALINFO_TempCalOff_Attributes);
        public EDDFloatDataObject P_CALINFO_Zeropoint = new EDDFloatDataObject(CALINFO_Zeropoint_Attributes);
        public EDDStringEUCDataObject P_Curr_Diag = new EDDStringEUCDataObject(Curr_Diag_Attributes);
        /// <summary>
        /// Despite its name, `P_Curr_FC_Diag_Text` is the only Enumerated32 field in the container,
        /// so it carries a numeric choice rather than text. `P_Curr_Diag` above it is a string.
        /// </summary>
        public EDDEnumerated32DataObject P_Curr_FC_Diag_Text = new EDDEnumerated32DataObject(Curr_FC_Diag_Text_Attributes);
        public EDDU16DataObject P_DI_Damping = new EDDU16DataObject(DI_Damping_Attributes);
        public KFloat32DataObject P_DI_LowerRange1 = new KFloat32DataObject(DI_LowerRange1_Attributes);
        public EDDFloatDataObject P_DI_LowerRange2 = new EDDFloatDataObject(DI_LowerRange2_Attributes);
        public KFloat32DataObject P_DI_UpperRange1 = new KFloat32DataObject(DI_UpperRange1_Attributes);
        public EDDFloatDataObject P_DI_UpperRange2 = new EDDFloatDataObject(DI_UpperRange2_Attributes);
        /// <summary>
        /// Six numbered string slots, `P_Diag_01` to `P_Diag_06`, each have their own attribute
        /// member. Adding a seventh slot needs both a new field and a new `Diag_07_Attributes`
        /// member.
        /// </summary>
        public EDDStringEUCDataObject P_Diag_01 = new EDDStringEUCDataObject(Diag_01_Attributes);
        public EDDStringEUCDataObject P_Diag_02 = new EDDStringEUCDataObject(Diag_02_Attributes);
        public EDDStringEUCDataObject P_Diag_03 = new EDDStringEUCDataObject(Diag_03_Attributes);
        public EDDStringEUCDataObject P_Diag_04 = new EDDStringEUCDataObject(Diag_04_Attributes);
        public EDDStringEUCDataObject P_Diag_05 = new EDDStringEUCDataObject(Diag_05_Attributes);
        public EDDStringEUCDataObject P_Diag_06 = new EDDStringEUCDataObject(Diag_06_Attributes);
        public EDDEnumerated16DataObject P_DispBrightness = new EDDEnumerated16DataObject(DispBrightness_Attributes);
        public EDDEnumerated16DataObject P_DispContrast = new EDDEnumerated16DataObject(DispContrast_Attributes);
        public EDDEnumerated16DataObject P_DispToggle = new EDDEnumerated16DataObject(DispToggle_Attributes);
        public EDDU8DataObject P_Download = new EDDU8DataObject(Download_Attributes);
        /// <summary>
        /// The ENP group is mostly EUC strings. `P_ENP_ManufacturerID` and `P_ENP_ModulID` are held
        /// as U16 numbers instead.
        /// </summary>
        public EDDStringEUCDataObject P_ENP_DeviceFwRevision = new EDDStringEUCDataObject(ENP_DeviceFwRevision_Attributes);
        public EDDStringEUCDataObject P_ENP_DeviceName = new EDDStringEUCDataObject(ENP_DeviceName_Attributes);
        public EDDStringEUCDataObject P_ENP_DeviceOrderIdent = new EDDStringEUCDataObject(ENP_DeviceOrderIdent_Attributes);
        public EDDStringEUCDataObject P_ENP_DeviceTag = new EDDStringEUCDataObject(ENP_DeviceTag_Attributes);
        public EDDStringEUCDataObject P_ENP_ENPVersion = new EDDStringEUCDataObject(ENP_ENPVersion_Attributes);
        public EDDStringEUCDataObject P_ENP_ManufactorName = new EDDStringEUCDataObject(ENP_ManufactorName_Attributes);
        public EDDU16DataObject P_ENP_ManufacturerID = new EDDU16DataObject(ENP_ManufacturerID_Attributes);
        public EDDU16DataObject P_ENP_ModulID = new EDDU16DataObject(ENP_ModulID_Attributes);
        public EDDStringEUCDataObject P_ENP_SerialNumber = new EDDStringEUCDataObject(ENP_SerialNumber_Attributes);
        public EDDI16DataObject P_IN_Altitude = new EDDI16DataObject(IN_Altitude_Attributes);
        public EDDU16DataObject P_IN_Damping = new EDDU16DataObject(IN_Damping_Attributes);
        public EDDEnumerated16DataObject P_IN_Format = new EDDEnumerated16DataObject(IN_Format_Attributes);
        public EDDEnumerated16DataObject P_IN_MainUnit = new EDDEnumerated16DataObject(IN_MainUnit_Attributes);
        public EDDU16DataObject P_InChk_Duration = new EDDU16DataObject(InChk_Duration_Attributes);
        public EDDEnumerated16DataObject P_InChk_Function = new EDDEnumerated16DataObject(InChk_Function_Attributes);
        public EDDFloatDataObject P_InChk_Tolerance = new EDDFloatDataObject(InChk_Tolerance_Attributes);
        public EDDFloatDataObject P_InSc_DeltaSignal = new EDDFloatDataObject(InSc_DeltaSignal_Attributes);
        public EDDFloatDataObject P_InSc_DeltaTemp = new EDDFloatDataObject(InSc_DeltaTemp_Attributes);
        public EDDU16DataObject P_InSc_Duration = new EDDU16DataObject(InSc_Duration_Attributes);
        public EDDEnumerated16DataObject P_ManualHold = new EDDEnumerated16DataObject(ManualHold_Attributes);
        public KFloat32DataObject P_MiR_LowerRange1 = new KFloat32DataObject(MiR_LowerRange1_Attributes);
        public EDDFloatDataObject P_MiR_LowerRange2 = new EDDFloatDataObject(MiR_LowerRange2_Attributes);
        public EDDEnumerated16DataObject P_MiR_SignalRange = new EDDEnumerated16DataObject(MiR_SignalRange_Attributes);
        public KFloat32DataObject P_MiR_UpperRange1 = new KFloat32DataObject(MiR_UpperRange1_Attributes);
        public EDDFloatDataObject P_MiR_UpperRange2 = new EDDFloatDataObject(MiR_UpperRange2_Attributes);
        /// <summary>
        /// `P_OPTime_SensorType` keeps its mixed-case prefix while the rest of the group is written
        /// `OPTIME`. The attribute member names follow the same spelling, so each name must be
        /// matched exactly, case included.
        /// </summary>
        public EDDEnumerated16DataObject P_OPTime_SensorType = new EDDEnumerated16DataObject(OPTime_SensorType_Attributes);
        public EDDU16DataObject P_OPTIME_SterilCount = new EDDU16DataObject(OPTIME_SterilCount_Attributes);
        public EDDFloatDataObject P_OPTIME_Time = new EDDFloatDataObject(OPTIME_Time_Attributes);
        /// <summary>
        /// The four TimeOver floats appear in the order 30C, 40C, 5C, 80C. The list is sorted as
        /// text, so "5C" comes after "40C"; do not read the order as rising temperature.
        /// </summary>
        public EDDFloatDataObject P_OPTIME_TimeOver_30C = new EDDFloatDataObject(OPTIME_TimeOver_30C_Attributes);
        public EDDFloatDataObject P_OPTIME_TimeOver_40C = new EDDFloatDataObject(OPTIME_TimeOver_40C_Attributes);
        public EDDFloatDataObject P_OPTIME_TimeOver_5C = new EDDFloatDataObject(OPTIME_TimeOver_5C_Attributes);
        public EDDFloatDataObject P_OPTIME_TimeOver_80C = new EDDFloatDataObject(OPTIME_TimeOver_80C_Attributes);
        public EDDStringEUCDataObject P_Recent_Diag = new EDDStringEUCDataObject(Recent_Diag_Attributes);
        /// <summary>
        /// One container per relay, filled by the framework; paths read them as P_Relay_X[i].Value.
        /// </summary>
        [DataObjectContainerArray(2)]
        public P_Relay_Assign_Container[] P_Relay_Assign;
        /// <summary>
        /// Every relay array carries the same count of 2. Entries with the same index across the
        /// eight arrays belong to the same relay, so supporting more relays means changing all
        /// eight attributes together. Without an initializer each array stays null until assigned,
        /// and indexing it before then throws NullReferenceException.
        /// </summary>
        [DataObjectContainerArray(2)]
        public P_Relay_Delay_Container[] P_Relay_Delay;
        [DataObjectContainerArray(2)]
        public P_Relay_Function_Container[] P_Relay_Function;
        [DataObjectContainerArray(2)]
        public P_Relay_Hysteresis_Container[] P_Relay_Hysteresis;
        [DataObjectContainerArray(2)]
        public P_Relay_Mode_Container[] P_Relay_Mode;
        [DataObjectContainerArray(2)]
        public P_Relay_SetPoint_Container[] P_Relay_SetPoint;
        [DataObjectContainerArray(2)]
        public P_Relay_SetPoint2_Container[] P_Relay_SetPoint2;
        [DataObjectContainerArray(2)]
        public P_Relay_Unit_Container[] P_Relay_Unit;
        /// <summary>
        /// `P_Reset` and `P_ResetDevice` are separate enumerated objects. Writing one does not
        /// touch the other within this container.
        /// </summary>
        public EDDEnumerated16DataObject P_Reset = new EDDEnumerated16DataObject(Reset_Attributes);
        public EDDEnumerated16DataObject P_ResetDevice = new EDDEnumerated16DataObject(ResetDevice_Attributes);
        /// <summary>
        /// The SENS group is stored entirely as EUC strings, including the version and serial
        /// fields. No part of it is parsed as a number here.
        /// </summary>
        public EDDStringEUCDataObject P_SENS_DeviceOrderIden = new EDDStringEUCDataObject(SENS_DeviceOrderIden_Attributes);
        public EDDStringEUCDataObject P_SENS_DeviceTag = new EDDStringEUCDataObject(SENS_DeviceTag_Attributes);
        public EDDStringEUCDataObject P_SENS_FirmwareVersion = new EDDStringEUCDataObject(SENS_FirmwareVersion_Attributes);
        public EDDStringEUCDataObject P_SENS_HwVersion = new EDDStringEUCDataObject(SENS_HwVersion_Attributes);
        public EDDStringEUCDataObject P_SENS_SerialNo = new EDDStringEUCDataObject(SENS_SerialNo_Attributes);
        /// <summary>
        /// SENSSPEC holds two min/max pairs as floats. Nothing in the container enforces that a
        /// minimum stays below its maximum.
        /// </summary>
        public EDDFloatDataObject P_SENSSPEC_MaxO2 = new EDDFloatDataObject(SENSSPEC_MaxO2_Attributes);
        public EDDFloatDataObject P_SENSSPEC_MaxTemp = new EDDFloatDataObject(SENSSPEC_MaxTemp_Attributes);
        public EDDFloatDataObject P_SENSSPEC_MinO2 = new EDDFloatDataObject(SENSSPEC_MinO2_Attributes);
        public EDDFloatDataObject P_SENSSPEC_MinTemp = new EDDFloatDataObject(SENSSPEC_MinTemp_Attributes);
        /// <summary>
        /// `P_SERVICECODE` and `P_SYSTEM_AccessCode` are plain U16 numbers, so each can hold 0 to
        /// 65535 with no further format applied here.
        /// </summary>
        public EDDU16DataObject P_SERVICECODE = new EDDU16DataObject(SERVICECODE_Attributes);
        /// <summary>
        /// The five SIMU fields are enumerated objects named for AO1, AO2, DO, Relais1 and Relais2.
        /// Each is independent of the others in this container.
        /// </summary>
        public EDDEnumerated16DataObject P_SIMU_AO1 = new EDDEnumerated16DataObject(SIMU_AO1_Attributes);
        public EDDEnumerated16DataObject P_SIMU_AO2 = new EDDEnumerated16DataObject(SIMU_AO2_Attributes);
        public EDDEnumerated16DataObject P_SIMU_DO = new EDDEnumerated16DataObject(SIMU_DO_Attributes);
        public EDDEnumerated16DataObject P_SIMU_Relais1 = new EDDEnumerated16DataObject(SIMU_Relais1_Attributes);
        public EDDEnumerated16DataObject P_SIMU_Relais2 = new EDDEnumerated16DataObject(SIMU_Relais2_Attributes);
        public EDDU16DataObject P_SYSTEM_AccessCode = new EDDU16DataObject(SYSTEM_AccessCode_Attributes);
        /// <summary>
        /// `P_SYSTEM_AlarmSwitch` and `P_SYSTEM_HoldRelease` are U16 numbers rather than
        /// enumerations, unlike `P_ManualHold` earlier. They take any 16-bit value instead of a
        /// listed choice.
        /// </summary>
        public EDDU16DataObject P_SYSTEM_AlarmSwitch = new EDDU16DataObject(SYSTEM_AlarmSwitch_Attributes);
        public EDDU16DataObject P_SYSTEM_HoldRelease = new EDDU16DataObject(SYSTEM_HoldRelease_Attributes);
        public EDDStringEUCDataObject P_SYSTEM_Tag = new EDDStringEUCDataObject(SYSTEM_Tag_Attributes);
        /// <summary>
        /// The temperature unit and the temperature-difference unit are separate enumerated
        /// objects. Setting one does not change the other here.
        /// </summary>
        public EDDEnumerated16DataObject P_SYSTEM_TempUnit = new EDDEnumerated16DataObject(SYSTEM_TempUnit_Attributes);
        public EDDEnumerated16DataObject P_SYSTEM_UnitTempDiff = new EDDEnumerated16DataObject(SYSTEM_UnitTempDiff_Attributes);
        public EDDFloatDataObject P_VALUE_CurrOutput = new EDDFloatDataObject(VALUE_CurrOutput_Attributes);
        /// <summary>
        /// `P_VALUE_MainAct` and `P_VALUE_TempAct` are the only EDDStringASCIIDataObject fields.
        /// Every other text field uses EUC strings, and `P_VALUE_CurrOutput` above them is a float.
        /// </summary>
        public EDDStringASCIIDataObject P_VALUE_MainAct = new EDDStringASCIIDataObject(VALUE_MainAct_Attributes);
        public EDDStringASCIIDataObject P_VALUE_TempAct = new EDDStringASCIIDataObject(VALUE_TempAct_Attributes);
    }
}
