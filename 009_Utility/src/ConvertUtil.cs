/*
 * Converts runtime values to a requested type, turns image bytes into a standalone Bitmap, and
 * turns base64-encoded bytes into a decimal number string. ReflectUtil.Build calls
 * ToDestinationType when a DataRow cell's type differs from the target property type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;

namespace Utility
{
    public static class ConvertUtil
    {
        /// <summary>
        /// Null comes back as null, and a value already of exactly destinationType comes back
        /// unchanged. Eight common types go through the matching Convert method, and every other
        /// type goes through its TypeDescriptor converter. If that attempt throws, the value's
        /// string form is handed to the destination converter instead. Only when that also fails
        /// does the caller see a FormatException naming the destination type and the inner message.
        /// </summary>
        public static object ToDestinationType(Type destinationType, object value)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                // The test is exact type equality, so a value of a derived type is still sent
                // through conversion.
                if (destinationType.Equals(value.GetType()))
                {
                    return value;
                }
                try
                {
                    if (destinationType.Equals(typeof(int)))
                    {
                        return Convert.ToInt32(value);
                    }
                    else if (destinationType.Equals(typeof(short)))
                    {
                        return Convert.ToInt16(value);
                    }
                    else if (destinationType.Equals(typeof(long)))
                    {
                        return Convert.ToInt64(value);
                    }
                    else if (destinationType.Equals(typeof(decimal)))
                    {
                        return Convert.ToDecimal(value);
                    }
                    else if (destinationType.Equals(typeof(DateTime)))
                    {
                        return Convert.ToDateTime(value);
                    }
                    else if (destinationType.Equals(typeof(double)))
                    {
                        return Convert.ToDouble(value);
                    }
                    else if (destinationType.Equals(typeof(bool)))
                    {
                        return Convert.ToBoolean(value);
                    }
                    else if (destinationType.Equals(typeof(byte)))
                    {
                        return Convert.ToByte(value);
                    }
                    else
                    {
                        return TypeDescriptor.GetConverter(destinationType).ConvertFrom(value);
                    }
                }
                catch
                {
                    return TypeDescriptor.GetConverter(destinationType).ConvertFrom(Convert.ToString(value));
                }
            }
            catch (Exception e)
            {
                throw new FormatException("Can not convert value  to " + destinationType + ", " + e.Message);
            }
        }

        /// <summary>
        /// Copying into a new Bitmap lets the image outlive the stream and the temporary image,
        /// which are both disposed on return.
        /// </summary>
        public static Image ToImage(byte[] byteArrayIn)
        {
            using (MemoryStream ms = new MemoryStream(byteArrayIn))
            {
                using (var tempImage = Image.FromStream(ms))
                {
                    return new Bitmap(tempImage);
                }
            }
        }

        /// <summary>
        /// The base64 bytes become hex digits in byte order, are read as one hex long, and are
        /// returned in decimal: "AQI=" gives bytes 01 02, hex "0102", and the result "258".
        /// </summary>
        public static string TimeSpanToLong(string base64Str)
        {
            var hexstring = BitConverter.ToString(Convert.FromBase64String(base64Str)).Replace("-", "");
            var timeStamp = long.Parse(hexstring, System.Globalization.NumberStyles.AllowHexSpecifier).ToString();

            return timeStamp;
        }

    }
}
