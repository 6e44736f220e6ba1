/*
 * Converts dates between two layouts. The six-byte layout holds three little-endian 16-bit words:
 * year, month and day. The three-byte layout holds day, month, and year minus 1900. Forward checks
 * the type and length, then narrows each word to one byte. Reverse widens the three bytes back
 * into words.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    using System;

    using global::CoDIA.Infrastructure.DesignByContract;
    using global::CoDIA.Infrastructure.Filters;
    using global::CoDIA.BasicDataTypes;
    using global::CoDIA.Extension.Frameworks.DataObjects.Framework;


    public sealed class ByteArrayToEDDDate : FilterBase
    {
        public override CoDIAValue Forward(CoDIAValue value)
        {
            ByteArrayValue byteArrayValue = value as ByteArrayValue;
            DbC.Require(this, byteArrayValue != null, "Forward: Input object type incorrect");
            DbC.Require(this, byteArrayValue.Length == 6, "Forward: byte array length incorrect (ByteArrayToEDDDuration). Received: " + byteArrayValue.Length + " Expected: 6");

			// Each field is its low byte plus its high byte shifted left by 8, so bytes E8 07 give
			// 0x07E8 = 2024.
			uint lYear = (uint)(byteArrayValue.Value[0] + (byteArrayValue.Value[1] << 8));
			uint lMonth = (uint)(byteArrayValue.Value[2] + (byteArrayValue.Value[3] << 8));
			uint lDay = (uint)(byteArrayValue.Value[4] + (byteArrayValue.Value[5] << 8));

            // The byte casts keep only the low 8 bits, so 2024 becomes 124 here, and a day or
            // month above 255 loses its high byte.
            byte[] data = new byte[3]
            {
                (byte)lDay,
                (byte)lMonth,
                (byte)(lYear - 1900)
            };
            return new ByteArrayValue(data);
		}

        public override CoDIAValue Reverse(CoDIAValue value)
        {
            ByteArrayValue byteArrayValue = value as ByteArrayValue;
            DbC.Require(this, byteArrayValue != null, "Reverse: Input object type incorrect (ByteArrayToEDDDuration)");


            byte[] v;
            v = new byte[6];
            // Input shorter than three bytes leaves the missing fields zero, giving day 0, month 0
            // and year 1900; bytes past the third are ignored.
            Array.Copy(byteArrayValue.Value, v, Math.Min(byteArrayValue.Length, 3));
            // All three fields must be read here, before the CopyTo calls below overwrite the
            // start of v with the year word.
            ushort lDay = v[0];
            ushort lMonth = v[1];
            ushort lYear = (ushort)(v[2] + 1900);

            // BitConverter uses the machine byte order, which matches Forward's little-endian
            // reading on little-endian hosts; there, input 15 3 124 yields E8 07 03 00 0F 00.
            byte[] lDayByte = BitConverter.GetBytes(lDay);
            byte[] lMonthByte = BitConverter.GetBytes(lMonth);
            byte[] lYearByte = BitConverter.GetBytes(lYear);

            //-  2 Bytes, Wortbreite Jahr, Offset 1900 
            lYearByte.CopyTo(v, 0);                        
            //-  2 Bytes, Wortbreite Monat
            lMonthByte.CopyTo(v, 2);
            //-  2 Bytes, Wortbreite Tag
            lDayByte.CopyTo(v, 4);

            return new ByteArrayValue(v);
        }


        /// <summary>
        /// Input and output are both ByteArrayValue, since only the byte layout changes.
        /// </summary>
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
