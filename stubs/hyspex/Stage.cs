// Stand-in for a motorised stage of the hyperspectral camera maker's SDK, configured from one entry
// of hyspex_auxiliary.json. A move runs in real time: it accelerates at "acceleration" up to the set
// speed, cruises, and decelerates at "deceleration" (units/s², 0 = at once) to the target; positions
// are computed from the clock, so isMoving is true until it arrives. Home is where the stage starts;
// setCurrentAsZero moves the origin of the positions (and limits) it reports.
namespace hyspex;

public class Stage : IDisposable {
    private readonly string _type;
    private readonly double _min, _max, _maxSpeed, _acceleration, _deceleration;
    private readonly Lock _lock = new();
    private double _speed, _origin, _from, _to, _start, _accelTime, _cruiseTime, _decelTime, _peak;
    private bool _periodicCheck, _moved;

    internal Stage(string type, double min, double max, double maxSpeed, double acceleration, double deceleration) {
        (_type, _min, _max, _maxSpeed, _speed) = (type, min, max, maxSpeed, maxSpeed);
        _acceleration = acceleration > 0 ? acceleration : double.PositiveInfinity;
        _deceleration = deceleration > 0 ? deceleration : double.PositiveInfinity;
    }

    public ReturnCode getType(out string type) {
        type = _type;
        return ReturnCode.r_OK;
    }

    public void setPeriodicMovementCheckRequired(bool required) => _periodicCheck = required;

    public ReturnCode getSpeed(ref double speed) => Get(ref speed, _speed);
    public ReturnCode getMaxSpeed(ref double speed) => Get(ref speed, _maxSpeed);
    public ReturnCode getAbsoluteMin(ref double position) => Get(ref position, _min - _origin);
    public ReturnCode getAbsoluteMax(ref double position) => Get(ref position, _max - _origin);
    public ReturnCode getAcceleration(ref double acceleration) => Get(ref acceleration, double.IsInfinity(_acceleration) ? 0 : _acceleration);
    public ReturnCode getDeceleration(ref double deceleration) => Get(ref deceleration, double.IsInfinity(_deceleration) ? 0 : _deceleration);

    public ReturnCode getPosition(ref double position) {
        lock (_lock) return Get(ref position, RawPosition(Clock.Now) - _origin);
    }

    private static ReturnCode Get(ref double target, double value) {
        target = value;
        return ReturnCode.r_OK;
    }

    public ReturnCode setSpeed(double speed) {
        if (speed <= 0 || speed > _maxSpeed) {
            Logger.Error($"Stage speed {speed} is outside (0, {_maxSpeed}]");
            return ReturnCode.OutOfRange;
        }
        lock (_lock) _speed = speed;
        return ReturnCode.r_OK;
    }

    public ReturnCode isMoving(ref bool moving) {
        lock (_lock) moving = Clock.Now < End;
        return ReturnCode.r_OK;
    }

    // available: the periodic checker is on and a move has been made; reached: the stage cruises at the set speed.
    public ReturnCode getMoveStatusFromPeriodicChecker(ref bool available, ref bool reached) {
        available = _periodicCheck && _moved;
        reached = available && SpeedReached(Clock.Now);
        return ReturnCode.r_OK;
    }

    internal bool SpeedReached(double time) {
        lock (_lock) {
            double t = time - _start;
            return t >= _accelTime && t < _accelTime + _cruiseTime;
        }
    }

    public ReturnCode stop() {
        lock (_lock) {
            double now = Clock.Now;
            _from = _to = RawPosition(now);
            _start = now;
            _accelTime = _cruiseTime = _decelTime = 0;
        }
        return ReturnCode.r_OK;
    }

    public ReturnCode moveAbsolute(double position) {
        double raw = position + _origin;
        if (raw < _min || raw > _max) {
            Logger.Error($"Stage target {position} is outside [{_min - _origin}, {_max - _origin}]");
            return ReturnCode.OutOfRange;
        }
        lock (_lock) MoveRaw(raw);
        return ReturnCode.r_OK;
    }

    public ReturnCode moveHome() {
        lock (_lock) MoveRaw(0);
        return ReturnCode.r_OK;
    }

    public ReturnCode setCurrentAsZero() {
        lock (_lock) {
            if (Clock.Now < End) return ReturnCode.Busy;
            _origin = _to;
        }
        return ReturnCode.r_OK;
    }

    // Trapezoid profile from the current position; too short for the set speed, a triangle whose peak stays below it.
    private void MoveRaw(double target) {
        double now = Clock.Now, distance;
        _from = RawPosition(now);
        _to = target;
        _start = now;
        _moved = true;
        distance = Math.Abs(_to - _from);
        double v = _speed, a = _acceleration, d = _deceleration;
        double accelDistance = v * v / (2 * a), decelDistance = v * v / (2 * d);
        if (accelDistance + decelDistance > distance) {
            v = double.IsInfinity(a) ? Math.Sqrt(2 * distance * d)
                : double.IsInfinity(d) ? Math.Sqrt(2 * distance * a) : Math.Sqrt(2 * distance * a * d / (a + d));
            accelDistance = v * v / (2 * a);
            decelDistance = v * v / (2 * d);
        }
        _peak = v;
        _accelTime = v / a;
        _decelTime = v / d;
        _cruiseTime = v > 0 ? Math.Max(0, distance - accelDistance - decelDistance) / v : 0;
    }

    private double End => _start + _accelTime + _cruiseTime + _decelTime;

    private double RawPosition(double time) {
        double t = time - _start, total = _accelTime + _cruiseTime + _decelTime, s;
        double distance = Math.Abs(_to - _from);
        if (t <= 0) return _from;
        if (t >= total) return _to;
        if (t < _accelTime) s = 0.5 * _acceleration * t * t;
        else if (t < _accelTime + _cruiseTime) s = _peak * _accelTime / 2 + _peak * (t - _accelTime);
        else s = distance - 0.5 * _deceleration * (total - t) * (total - t);
        return _from + Math.Sign(_to - _from) * s;
    }

    public void Dispose() => stop();
}
