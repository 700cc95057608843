/*
 * Tests values such as database fields for absence: null and DBNull.Value count as missing, and
 * the wider check also treats an empty string as missing.
 */
using System;

namespace TorneVel.QR.Common
{
    static class NullUtil
    {
        public static Boolean isDBNullOrEmpty(Object value)
        {
            if (isDBNull(value))
            {
                return true;
            }
            var str = value as String;
            // Non-string values that are not null count as present, and a whitespace-only string
            // is not empty.
            if (str != null && String.IsNullOrEmpty(str))
            {
                return true;
            }
            return false;
        }

        public static Boolean isDBNull(Object value)
        {
            if(value == null)
            {
                return true;
            }
            if (DBNull.Value.Equals(value))
            {
                return true;
            }
            return false;
        }

    }
}
