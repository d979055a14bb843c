/*
 * Shared helpers: readers that turn database values into string, int or decimal, ResponseObject
 * builders, a local clock and a null-tolerant equality test.
 */
using LANLAREL.Core.Enums;
using LANLAREL.Core.Models;
using System;

namespace LANLAREL.Core.Logic
{
    public static class Extensions
    {
        /// <summary>
        /// Database values: DBNull and null read as empty or zero.
        /// </summary>
        public static string ToStr(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        public static int ToInt(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public static decimal ToDecimal(object value, int decimals)
        {
            // Math.Round rounds halves to even, so 2.345 with decimals 2 gives 2.34, not 2.35.
            return value == null || value == DBNull.Value ? 0 : Math.Round(Convert.ToDecimal(value), decimals);
        }

        public static ResponseObject<T> SuccessResponse<T>(T resultSet)
        {
            return new ResponseObject<T> { ResponseType = ResponseType.Success, ResultSet = resultSet };
        }

        public static ResponseObject<T> ErrorResponse<T>(Exception exc)
        {
            // Only the exception's message is kept; ResultSet stays default(T).
            return new ResponseObject<T> { ResponseType = ResponseType.Error, Message = exc.Message };
        }

        public static DateTime GetLocalDate()
        {
            return DateTime.Now;
        }

        public static bool IsEqual(this object value, object other)
        {
            // Two nulls are equal; otherwise the left value's Equals decides, so a boxed int 1 and
            // a boxed long 1 are unequal.
            return value == null ? other == null : value.Equals(other);
        }
    }
}
