using System;
using System.Globalization;

namespace RCF
{
    /// <summary>
    /// Conversions between the text the program stores and the values it works with.
    /// </summary>
    public static class Numeric
    {
        /// <summary>
        /// "1" and "true" in any letter case are true, so both bool.ToString() and "1"/"0" read back.
        /// </summary>
        public static bool ToBool(string value)
        {
            if (value == null) return false;
            value = value.Trim();
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static string FromBool(bool value)
        {
            return value ? "1" : "0";
        }

        /// <summary>
        /// Text that is no whole number gives 0.
        /// </summary>
        public static int ToInt(string value)
        {
            int result;
            if (value != null && int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                return result;
            return 0;
        }

        /// <summary>
        /// Text that is no number gives 0.
        /// </summary>
        public static double ToDouble(string value)
        {
            double result;
            if (value != null && double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                return result;
            return 0;
        }

        public static bool IsNumeric(string value)
        {
            double result;
            return value != null && double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
        }
    }
}
