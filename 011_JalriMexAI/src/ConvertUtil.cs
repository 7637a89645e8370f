/*
 * Value conversion and small arithmetic helpers. ToDestinationType returns null for null input and
 * returns the value itself when its runtime type already matches. It parses the nine listed simple
 * types from the value's text and hands any other type to the TypeDescriptor converter; an
 * exception at any step yields null.
 */
using System;
using System.ComponentModel;

namespace JalriMex.AI
{
    public static class ConvertUtil
    {
        public static object ToDestinationType(Type destinationType, object value)
        {
            try
            {
                if (value == null)
                    return null;

                if (destinationType.Equals(value.GetType()))
                    return value;

                if (destinationType.Equals(typeof(int)))
                {
                    // A failed TryParse leaves the type's default, so "abc" becomes 0 rather than
                    // null; every parse branch below behaves this way and uses the current
                    // culture.
                    int.TryParse(value?.ToString() ?? "", out int result);
                    return result;
                }

                if (destinationType.Equals(typeof(short)))
                {
                    short.TryParse(value?.ToString() ?? "", out short result);
                    return result;
                }

                if (destinationType.Equals(typeof(long)))
                {
                    long.TryParse(value?.ToString() ?? "", out long result);
                    return result;
                }

                if (destinationType.Equals(typeof(decimal)))
                {
                    decimal.TryParse(value?.ToString() ?? "", out decimal result);
                    return result;
                }

                if (destinationType.Equals(typeof(DateTime)))
                {
                    DateTime.TryParse(value?.ToString() ?? "", out DateTime result);
                    return result;
                }
                if (destinationType.Equals(typeof(double)))
                {
                    double.TryParse(value?.ToString() ?? "", out double result);
                    return result;
                }
                if (destinationType.Equals(typeof(float)))
                {
                    float.TryParse(value?.ToString() ?? "", out float result);
                    return result;
                }

                if (destinationType.Equals(typeof(bool)))
                {
                    // bool accepts only "True" or "False", in any case, so "1" or "yes" gives
                    // false.
                    bool.TryParse(value?.ToString() ?? "", out bool result);
                    return result;
                }

                if (destinationType.Equals(typeof(byte)))
                {
                    byte.TryParse(value?.ToString() ?? "", out byte result);
                    return result;
                }

                // A converter that cannot handle the value throws, and the catch turns that into
                // null.
                return System.ComponentModel.TypeDescriptor.GetConverter(destinationType).ConvertFrom(value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Only Ticks are compared, and the difference is absolute, so argument order does not
        /// matter: 10:00:00 and 10:00:02.5 give 2500 either way.
        /// </summary>
        public static double ExecDateDiff(DateTime dateBegin, DateTime dateEnd)
        {
            TimeSpan ts1 = new TimeSpan(dateBegin.Ticks);
            TimeSpan ts2 = new TimeSpan(dateEnd.Ticks);
            TimeSpan ts = ts1.Subtract(ts2).Duration();
            return ts.TotalMilliseconds;
        }

        /// <summary>
        /// 单位：毫米/像素
        /// </summary>
        /// <param name="Pixel"></param>
        /// <returns></returns>
        public static float PixelToMillimeter(float Pixel)
        {
            // Uses a fixed factor of 4, so 100 pixels give 25.
            return Pixel / 4;
        }
    }
}
