// Stand-in for a camera feature of the camera maker's .NET SDK: an integer, float, enumeration or
// command held in memory; reading or writing it as another type is an error.
using System.Globalization;

namespace AVT.VmbAPINET;

/// <summary>
/// Computed integers reject writes, and SetStart parses only integer and float values, so
/// enumerations always start at their first entry.
/// </summary>
public class Feature {
    private object _value;
    private readonly Func<long> _computed;
    private readonly string[] _entries;
    private readonly Action _command;

    internal Feature(string name, long value) => (Name, _value) = (name, value);
    internal Feature(string name, double value) => (Name, _value) = (name, value);
    internal Feature(string name, Func<long> computed) => (Name, _computed) = (name, computed);
    internal Feature(string name, params string[] entries) => (Name, _value, _entries) = (name, entries[0], entries);
    internal Feature(string name, Action command) => (Name, _command) = (name, command);

    internal string Name { get; }

    public long IntValue {
        get => _computed?.Invoke() ?? As<long>();
        set {
            if (_computed != null) throw new InvalidOperationException(Name + " is read-only");
            As<long>();
            _value = value;
        }
    }

    public double FloatValue {
        get => As<double>();
        set {
            As<double>();
            _value = value;
        }
    }

    public string EnumValue {
        get => As<string>();
        set {
            As<string>();
            _value = _entries.Contains(value) ? value : throw new ArgumentException($"{Name} has no entry {value}");
        }
    }

    public void RunCommand() => (_command ?? throw new InvalidOperationException(Name + " is not a command"))();

    /// <summary>
    /// Always true here, because commands run at once; the SDK reports false while a command is
    /// still running.
    /// </summary>
    public bool IsCommandDone() => _command != null ? true : throw new InvalidOperationException(Name + " is not a command");

    internal void SetStart(string text) {
        if (_value is long) _value = long.Parse(text, CultureInfo.InvariantCulture);
        else if (_value is double) _value = double.Parse(text, CultureInfo.InvariantCulture);
    }

    private T As<T>() => _value is T v ? v : throw new InvalidOperationException($"{Name} is not of type {typeof(T).Name}");
}
