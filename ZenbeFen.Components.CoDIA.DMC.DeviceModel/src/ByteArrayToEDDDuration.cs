/*
 * Converts a duration between two layouts. The four-byte layout holds hours and minutes as
 * little-endian 16-bit words. The six-byte layout's first four bytes are a big-endian count of
 * milliseconds. Forward computes the milliseconds, and Reverse splits them back into whole hours
 * and minutes, dropping any leftover seconds.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    using System;

    using global::CoDIA.Infrastructure.DesignByContract;
    using global::CoDIA.Infrastructure.Filters;
    using global::CoDIA.BasicDataTypes;
    using global::CoDIA.Extension.Frameworks.DataObjects.Framework;


    public sealed class ByteArrayToEDDDuration : FilterBase
    {
        public override CoDIAValue Forward(CoDIAValue value)
        {
            ByteArrayValue byteArrayValue = value as ByteArrayValue;
            DbC.Require(this, byteArrayValue != null, "Forward: Input object type incorrect");
            DbC.Require(this, byteArrayValue.Length == 4, "Forward: byte array length incorrect (ByteArrayToEDDDuration). Received: " + byteArrayValue.Length + " Expected: 4");

			uint lHour = (uint)(byteArrayValue.Value[0] + (byteArrayValue.Value[1] << 8));
			uint lMin = (uint)(byteArrayValue.Value[2] + (byteArrayValue.Value[3] << 8));

            // In uint arithmetic, 2 h 30 min gives 7,200,000 + 1,800,000 = 9,000,000 ms; more than
            // 1193 hours exceeds 2^32 ms and wraps around.
            uint lTime = lHour * 60 * 60 * 1000;
            lTime += lMin * 60 * 1000;

            byte[] duration = new byte[6];
            // Copying data from index 3 down to 0 gives big-endian order on a little-endian host,
            // so 9,000,000 = 0x00895440 becomes 00 89 54 40 and bytes 4 and 5 stay zero.
            byte[] data = BitConverter.GetBytes(lTime);
            duration[0] = data[3];
            duration[1] = data[2];
            duration[2] = data[1];
            duration[3] = data[0];

            return new ByteArrayValue(duration);
		}

        public override CoDIAValue Reverse(CoDIAValue value)
        {
            ByteArrayValue byteArrayValue = value as ByteArrayValue;
            DbC.Require(this, byteArrayValue != null, "Reverse: Input object type incorrect (ByteArrayToEDDDuration)");

            byte[] duration = new byte[4];

            long iRAW;
            // The uint cast keeps the top byte's 24-bit shift from turning into a negative int;
            // only the first four input bytes are read, so at least four are needed.
            iRAW = (uint)byteArrayValue.Value[0] << 24;
            iRAW += byteArrayValue.Value[1] << 16;
            iRAW += byteArrayValue.Value[2] << 8;
            iRAW += byteArrayValue.Value[3];

            // Whole hours are taken first and the remainder becomes minutes: 9,000,000 ms gives 2
            // h, leaving 1,800,000 ms = 30 min, so the result is 02 00 1E 00.
            long iHours = iRAW / 1000 / 60 / 60;
            iRAW -= iHours * 60 * 60 * 1000;
            long iMinutes = iRAW / 1000 / 60;

            // Hours are written as a little-endian word, as Forward reads them.
            duration[0] = (byte)(iHours);
            duration[1] = (byte)(iHours >> 8);
            // After whole hours are removed the minutes are below 60, so one byte holds them and
            // byte 3 is always zero.
            duration[2] = (byte)(iMinutes);
            duration[3] = 0;

            return new ByteArrayValue(duration);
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
