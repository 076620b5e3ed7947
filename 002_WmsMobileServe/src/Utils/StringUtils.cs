/*
 * String extension methods for checking and parsing decimal numbers. IsDecimal trims and accepts
 * an optional leading minus, digits and an optional fraction after a dot. IsNumber applies the
 * same rule without the sign and without trimming.
 */
using System.Text.RegularExpressions;

namespace WmsMobileServe.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// 判断数值
        /// </summary>
        public static bool IsDecimal(this string value)
        {
           // " -12.5 " and "3" match; "1.", ".5" and "+1" do not. A null value throws.
           return Regex.IsMatch(value.Trim(), @"^(-)?(\d)+(\.(\d)+)?$");
        }
        /// <summary>
        /// 判断数值
        /// </summary>
        public static bool IsNotDecimal(this string value)
        {
            return !IsDecimal(value.Trim());
        }
        /// <summary>
        /// 类型转换
        /// </summary>
        public static decimal? ToDecimal(this string value)
        {
            try
            {
                // decimal.Parse uses the current culture. Any failure, including a null value,
                // makes the method return null instead of throwing.
                return decimal.Parse(value.Trim());
            }
            catch
            { }
            return null;
        }
        /// <summary>
        /// 判断是否为数值
        /// </summary>
        public static bool IsNumber(this string value)
        {
            return Regex.IsMatch(value, @"^(\d)+(\.(\d)+)?$");
        }
    }
}
