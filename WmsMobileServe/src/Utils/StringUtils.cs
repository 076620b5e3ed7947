/*
 * String extensions that check whether text parses as a decimal or is all digits, plus a parse to
 * decimal? that returns null instead of throwing.
 */
namespace WmsMobileServe.Utils;

public static class StringUtils {
    public static bool IsDecimal(this string value) {
        if (string.IsNullOrWhiteSpace(value)) {
            return false;
        }
        // TryParse uses the current culture, so whether "1,5" counts as a decimal depends on that
        // culture.
        return decimal.TryParse(value, out _);
    }
    public static bool IsNotDecimal(this string value) {
        return !value.IsDecimal();
    }
    public static decimal? ToDecimal(this string value) {
        try {
            if (value.IsNotDecimal()) {
                return null;
            }
            return Convert.ToDecimal(value);
        }
        catch {
            return null;
        }
    }
    public static bool IsNumber(this string value) {
        if (string.IsNullOrWhiteSpace(value)) {
            return false;
        }
        // \d also matches non-ASCII digits; "-1" and "1.5" fail.
        return System.Text.RegularExpressions.Regex.IsMatch(value, @"^\d+$");
    }
    public static bool IsNotNumber(this string value) {
        return !value.IsNumber();
    }
}
