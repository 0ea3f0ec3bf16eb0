using System.Globalization;

namespace Jallavia.Hardware.Device;

/// <summary>
/// The Key=Value arguments the loading program hands to a device. Keys are matched without regard
/// to case. A one-argument getter gives the type's default (null, 0, false) for an absent key; a
/// value that does not parse as the asked type throws FormatException. Numbers use the invariant
/// culture, so "0.5" is read the same everywhere; booleans are "true" or "false".
/// </summary>
public class CommandArgs
{
    private readonly Dictionary<string, string> _values = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Each argument is "Key=Value", split at the first '='; a later key replaces an earlier one.</summary>
    public CommandArgs(params IEnumerable<string> arguments)
    {
        foreach (var argument in arguments)
        {
            var separator = argument.IndexOf('=');
            if (separator <= 0)
            {
                throw new ArgumentException($"Argument '{argument}' is not of the form Key=Value");
            }

            _values[argument[..separator].Trim()] = argument[(separator + 1)..];
        }
    }

    public ProgressManager ProgressManager { get; set; } = new();

    /// <summary>Where a device reports errors that happen outside a call (null when nobody listens).</summary>
    public Action<Exception>? OnError { get; set; }

    public bool Contains(string key) => _values.ContainsKey(key);

    public string GetValueOrThrowException(string key)
    {
        return _values.TryGetValue(key, out var value)
            ? value
            : throw new KeyNotFoundException($"Missing argument '{key}'");
    }

    public string? GetValue(string key, string? def = null) => _values.GetValueOrDefault(key, def!);

    public T GetValue<T>(string key, T def)
    {
        return _values.TryGetValue(key, out var value) ? Parse<T>(key, value) : def;
    }

    public int GetValueInt(string key, int def = 0) => GetValue(key, def);

    public float GetValueFloat(string key, float def = 0) => GetValue(key, def);

    public bool GetValueBool(string key, bool def = false) => GetValue(key, def);

    private static T Parse<T>(string key, string value)
    {
        try
        {
            // Floats take no thousands separators, so "1,5" is refused rather than read as 15.
            object parsed = typeof(T) == typeof(float) ? float.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture)
                : typeof(T) == typeof(double) ? double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture)
                : Convert.ChangeType(value.Trim(), typeof(T), CultureInfo.InvariantCulture);
            return (T)parsed;
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            throw new FormatException($"Argument '{key}={value}' is not a valid {typeof(T).Name}", e);
        }
    }
}

/// <summary>
/// Progress of a long call: the device writes what it is doing to InfoText, and asks IsAborted()
/// whether the user has given up waiting.
/// </summary>
public class ProgressManager
{
    private volatile bool _aborted;
    private string _infoText = "";

    /// <summary>Called with each new InfoText.</summary>
    public event Action<string>? InfoTextChanged;

    public string InfoText
    {
        get => _infoText;
        set
        {
            _infoText = value;
            InfoTextChanged?.Invoke(value);
        }
    }

    public void Abort() => _aborted = true;

    public bool IsAborted() => _aborted;
}
