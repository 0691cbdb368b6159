/*
 * String helpers for Base64 encoding of UTF-8 text, for keeping only digits or only letters and
 * digits, and for repeating a query parameter.
 */
namespace SharedKernel.Common.Extensions;

public static class StringExtensions
{
    public static string ToBase64(this string text)
    {
        return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));
    }

    /// <summary>
    /// Null, empty or whitespace-only input returns an empty string.
    /// </summary>
    public static string OnlyNumbers(this string? value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        return !string.IsNullOrWhiteSpace(value)
            ? new string(value.Where(char.IsDigit).ToArray())
            : string.Empty;
    }

    public static string OnlyAlphaNumeric(this string? value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        return !string.IsNullOrWhiteSpace(value)
            ? new string(value.Where(char.IsLetterOrDigit).ToArray())
            : string.Empty;
    }

    /// <summary>
    /// Joins the values, then replaces each separator with "&amp;parameter=", so [1, 2, 3] with ","
    /// and "id" gives "id=1&amp;id=2&amp;id=3".
    /// </summary>
    public static string FormatAsQueryParams(int[] value, string separator, string parameter)
    {
        return parameter + "=" + string.Join(separator, value).Replace(separator, "&" + parameter + "=");
    }
}
