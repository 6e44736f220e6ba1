using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;

namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    #region Range checks

    /// <summary>
    /// Refuses a lower limit above its upper limit. The check sits on both limits of each pair, so
    /// it finds the pair that holds the checked value; its unit path only makes a change of unit
    /// run it again.
    /// </summary>
    abstract class LowerNotAboveUpperCheck : ConstraintRule
    {
        /// <summary>
        /// Lower and upper limit of each pair, one after the other.
        /// </summary>
        protected abstract EDDDataObject<float>[] LowerUpperPairs(DatasetParameterContainer parameters);

        public override bool IsValid(CalcInfo calcInfo)
        {
            EDDDataObject<float>[] limits = LowerUpperPairs((DatasetParameterContainer)calcInfo.Parameters);
            for (int i = 0; i < limits.Length; i += 2)
            {
                if (calcInfo.Target == limits[i] || calcInfo.Target == limits[i + 1])
                {
                    return limits[i].Value <= limits[i + 1].Value;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// The range 1 limits of the analog output, the remote range switching and the basic setup.
    /// </summary>
    class P_MiR_LowerRange1_Check : LowerNotAboveUpperCheck
    {
        protected override EDDDataObject<float>[] LowerUpperPairs(DatasetParameterContainer parameters)
        {
            return new EDDDataObject<float>[]
            {
                parameters.P_AOUT_LowerRange1, parameters.P_AOUT_UpperRange1,
                parameters.P_DI_LowerRange1, parameters.P_DI_UpperRange1,
                parameters.P_MiR_LowerRange1, parameters.P_MiR_UpperRange1
            };
        }
    }

    /// <summary>
    /// The same for the range 2 limits.
    /// </summary>
    class P_MiR_LowerRange2_Check : LowerNotAboveUpperCheck
    {
        protected override EDDDataObject<float>[] LowerUpperPairs(DatasetParameterContainer parameters)
        {
            return new EDDDataObject<float>[]
            {
                parameters.P_AOUT_LowerRange2, parameters.P_AOUT_UpperRange2,
                parameters.P_DI_LowerRange2, parameters.P_DI_UpperRange2,
                parameters.P_MiR_LowerRange2, parameters.P_MiR_UpperRange2
            };
        }
    }

    #endregion

    #region Checks whose logic the model does not state

    // The model names the inputs of these checks but not the ranges they allow, so each keeps
    // the framework's default and accepts every value.
    class P_Relay_Hysteresis_Check : ConstraintRule
    {
    }

    class P_Relay_SetPoint_Check : ConstraintRule
    {
    }

    class P_AI_Damping_Check : ConstraintRule
    {
    }

    #endregion
}
