/*
 * Reorders the bytes of a six-byte date-time value: the first four bytes are reversed as one group
 * and the last two are swapped. The reordering undoes itself, so Forward and Reverse apply the
 * same permutation.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    using System;

    using global::CoDIA.Infrastructure.DesignByContract;
    using global::CoDIA.Infrastructure.Filters;
    using global::CoDIA.BasicDataTypes;
    using global::CoDIA.Extension.Frameworks.DataObjects.Framework;


    public sealed class ByteArrayToEDDDateTime : FilterBase
    {
        public override CoDIAValue Forward(CoDIAValue value)
        {
            ByteArrayValue byteArrayValue = value as ByteArrayValue;
            DbC.Require(this, byteArrayValue != null, "Forward: Input object type incorrect");
            DbC.Require(this, byteArrayValue.Length == 6, "Forward: byte array length incorrect (ByteArrayToEDDDuration). Received: " + byteArrayValue.Length + " Expected: 6");

              // Input A B C D E F becomes D C B A F E, and applying the same step again restores A
              // B C D E F.
              byte[] data = new byte[6] { byteArrayValue.Value[3], byteArrayValue.Value[2], byteArrayValue.Value[1], byteArrayValue.Value[0], byteArrayValue.Value[5], byteArrayValue.Value[4] };
            
            return new ByteArrayValue(data);
		}

        public override CoDIAValue Reverse(CoDIAValue value)
        {
            ByteArrayValue byteArrayValue = value as ByteArrayValue;
            // Unlike Forward, this direction has no length check: input shorter than six bytes
            // makes the indexing throw IndexOutOfRangeException, and bytes past the sixth are
            // dropped.
            DbC.Require(this, byteArrayValue != null, "Reverse: Input object type incorrect (ByteArrayToEDDDuration)");

            byte[] v;
            v = byteArrayValue.Value;
            // The result goes into a new array, so the input bytes are only read.
            byte[] data = new byte[6] { v[3], v[2], v[1], v[0], v[5], v[4] };
            return new ByteArrayValue(data);
        }


        public override System.Type InputType
        {
            get
            {
                return typeof(ByteArrayValue);
            }
        }

        public override System.Type OutputType
        {
            get
            {
                return typeof(ByteArrayValue);
            }
        }
    }
}
