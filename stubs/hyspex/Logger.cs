// Stand-in for the logger of the hyperspectral camera maker's .NET SDK: every message the stand-in's
// cameras, stages and managers log goes to each LoggerCallback alive at that time (a callback
// registers itself when it is created, once Logger.createInstance has been called).
namespace hyspex;

public class Logger {
    public enum hyspex_logtype_t { hyspex_logtype_info, hyspex_logtype_debug, hyspex_logtype_error, hyspex_logtype_warning, hyspex_logtype_perf }

    private static Logger _instance;
    private readonly bool _echoToConsole;
    private readonly List<LoggerCallback> _callbacks = [];

    private Logger(bool echoToConsole) => _echoToConsole = echoToConsole;

    public static Logger createInstance(bool echoToConsole) {
        lock (typeof(Logger)) return _instance ??= new Logger(echoToConsole);
    }

    internal static void Register(LoggerCallback callback, bool add) {
        Logger logger = _instance;
        if (logger == null) return;
        lock (logger._callbacks) {
            if (add) logger._callbacks.Add(callback);
            else logger._callbacks.Remove(callback);
        }
    }

    internal static void Info(string message) => Log(hyspex_logtype_t.hyspex_logtype_info, "INFO: " + message);
    internal static void Warn(string message) => Log(hyspex_logtype_t.hyspex_logtype_warning, "WARN: " + message);
    internal static void Error(string message) => Log(hyspex_logtype_t.hyspex_logtype_error, "ERROR: " + message);

    private static void Log(hyspex_logtype_t type, string message) {
        Logger logger = _instance;
        if (logger == null) return;
        DateTimeOffset now = DateTimeOffset.UtcNow;
        if (logger._echoToConsole) Console.Error.WriteLine(message);
        LoggerCallback[] callbacks;
        lock (logger._callbacks) callbacks = logger._callbacks.ToArray();
        foreach (LoggerCallback callback in callbacks) callback.handle(now.ToUnixTimeSeconds(), (ulong)now.Millisecond, type, message);
    }
}

public abstract class LoggerCallback : IDisposable {
    protected LoggerCallback() => Logger.Register(this, true);

    public virtual void handle(long secondsSinceEpoch, ulong milliseconds, Logger.hyspex_logtype_t type, string message) { }

    public void Dispose() {
        Logger.Register(this, false);
        GC.SuppressFinalize(this);
    }
}
