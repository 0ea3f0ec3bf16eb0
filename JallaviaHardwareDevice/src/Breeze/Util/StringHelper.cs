namespace Jallavia.Breeze.Api.Util;

public static class StringHelper
{
    /// <summary>Ordinal comparison ignoring case; null equals only null.</summary>
    public static bool EqualsIgnoreCase(this string? value, string? other) =>
        string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
}
