using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    #region Copying actions

    /// <summary>
    /// Copies the edited value to the parameter at the action's one path: the twin of an output
    /// value or damping, or, for the system tag, the device tag that follows it.
    /// </summary>
    abstract class CopyValuePostEditAction<T> : DeviceAttributeDependency
    {
        public override void DoCalculate(CalcInfo calcInfo)
        {
            ((EDDDataObject<T>)calcInfo.Inputs[0]).Value = ((EDDDataObject<T>)calcInfo.Target).Value;
        }
    }

    class P_AOUT_SignalRange_PostEditAction : CopyValuePostEditAction<ushort>
    {
    }

    class P_MiR_SignalRange_PostEditAction : CopyValuePostEditAction<ushort>
    {
    }

    class P_AOUT_LowerRange1_PostEditAction : CopyValuePostEditAction<float>
    {
    }

    class P_MiR_LowerRange1_PostEditAction : CopyValuePostEditAction<float>
    {
    }

    class P_AOUT_UpperRange1_PostEditAction : CopyValuePostEditAction<float>
    {
    }

    class P_MiR_UpperRange1_PostEditAction : CopyValuePostEditAction<float>
    {
    }

    class P_AOUT_LowerRange2_PostEditAction : CopyValuePostEditAction<float>
    {
    }

    class P_MiR_LowerRange2_PostEditAction : CopyValuePostEditAction<float>
    {
    }

    class P_AOUT_UpperRange2_PostEditAction : CopyValuePostEditAction<float>
    {
    }

    class P_MiR_UpperRange2_PostEditAction : CopyValuePostEditAction<float>
    {
    }

    class P_AI_Damping_PostEditAction : CopyValuePostEditAction<ushort>
    {
    }

    class P_IN_Damping_PostEditAction : CopyValuePostEditAction<ushort>
    {
    }

    class P_SYSTEM_Tag_PostEditAction : CopyValuePostEditAction<string>
    {
    }

    #endregion

    #region Actions whose logic the model does not state

    // The model names what these may write, not what they write, so each keeps the framework's
    // default and changes nothing.
    class P_IN_MainUnit_PostEditAction : DeviceAttributeDependency
    {
    }

    class P_SYSTEM_TempUnit_PostEditAction : DeviceAttributeDependency
    {
    }

    class P_Relay_Assign_PostEditAction : DeviceAttributeDependency
    {
    }

    class P_Relay_Function_PostEditAction : DeviceAttributeDependency
    {
    }

    class P_Reset_PostEditAction : DeviceAttributeDependency
    {
    }

    #endregion
}
