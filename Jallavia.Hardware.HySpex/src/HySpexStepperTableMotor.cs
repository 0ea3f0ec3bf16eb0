/*
 * Wraps the hyspex stage library as a MotorDriver for a table with a translation stage and an
 * optional focus stage. Initialize loads the stage configuration into a StageManager held in a
 * static field, so all instances share it, and rebuilds it only when the configuration path
 * changes. Each stage sits in a StageWrapper, which scales native units and makes Move block until
 * motion ends. Vertical moves go to the focus stage and all others to the translation stage; most
 * members delegate to the translation stage and need a successful Initialize first.
 */
using NLog;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Motors;
using Jallavia.Hardware.Device.Util;

namespace Jallavia.Hardware.HySpex;

public class HySpexStepperTableMotor : MotorDriver
{
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Shared by all instances; Dispose(true) on any instance disposes and clears it for every one
    /// of them.
    /// </summary>
    private static hyspex.StageManager? _stageManager;


    /// <summary>
    /// Converts between native stage units and driver units, and turns stage moves into blocking
    /// calls through _resetEvent.
    /// </summary>
    public class StageWrapper : IDisposable
    {
        private readonly hyspex.Stage _stage;
        private readonly string _type;
        /// <summary>
        /// Reset at the end of Move and set by Stop or Dispose to end the wait in DetectRunFinished
        /// early.
        /// </summary>
        private readonly AutoResetEvent _resetEvent;

        private readonly float _factor;

        public StageWrapper(hyspex.Stage stage, string type)
        {
            _stage = stage;
            _type = type;
            _resetEvent = new AutoResetEvent(false);

            // Values read from the stage are multiplied by this and values sent are divided by it;
            // "rotation" uses 1, every other type 10, so a native position of 2.5 reads as 25 on a
            // translation stage.
            _factor = _type == "rotation" ? 1 : 10;

            // Enables the periodic checker that IsSpeedReached reads.
            _stage.setPeriodicMovementCheckRequired(true);
        }

        public string Type => _type;

        public float Speed
        {
            get
            {
                double speed = 0;
                _stage.getSpeed(ref speed);
                return (float)(speed * _factor);
            }
            set
            {
                double maxAbsSpeed = 0;
                _stage.getMaxSpeed(ref maxAbsSpeed);
                // Clamps to the full native maximum after scaling: 50 on a translation stage with
                // native max 4 sends 4.
                _stage.setSpeed(Math.Min(maxAbsSpeed, value / _factor));
            }
        }

        public float MaxSpeedMm
        {
            get
            {
                double maxSpeed = 0;
                _stage.getMaxSpeed(ref maxSpeed);
                return (float)(maxSpeed * _factor);
            }
        }

        public float MinLengthMm
        {
            get
            {
                double absoluteMin = 0;
                _stage.getAbsoluteMin(ref absoluteMin);
                return (float)(absoluteMin * _factor);
            }
        }

        public float MaxLengthMm
        {
            get
            {
                double absoluteMax = 0;
                _stage.getAbsoluteMax(ref absoluteMax);
                return (float)(absoluteMax * _factor);
            }
        }

        public bool IsSpeedReached
        {
            get
            {
                bool reached = false;
                bool movementSpeedAvailable = false;
                _stage.getMoveStatusFromPeriodicChecker(ref movementSpeedAvailable, ref reached);
                // Both flags must be true, so the result stays false until the checker has a speed
                // reading.
                return movementSpeedAvailable && reached;
            }
        }

        public float Position
        {
            get
            {
                double position = 0;
                _stage.getPosition(ref position);
                return (float)(position * _factor);
            }
        }

        public bool IsRunning
        {
            get
            {
                bool isMoving = false;
                var returnCode = _stage.isMoving(ref isMoving);
                if (returnCode == hyspex.ReturnCode.r_OK) return isMoving;

                // A failed query counts as not running, which also ends the wait in
                // DetectRunFinished.
                Logger.Warn($"Stage isMoving command failed with: {returnCode}");
                return false;
            }
        }

        public void Move(float location, MotorDriveMode driveMode, float speed, Time timeout)
        {
            // Any current motion stops before the new speed and target are sent.
            _stage.stop();

            double maxSpeed = 0;
            _stage.getMaxSpeed(ref maxSpeed);
            // Capped at 95% of the native maximum, unlike the Speed setter: 50 on a translation
            // stage with native max 4 gives min(3.8, 5) = 3.8.
            double nativeSpeed = Math.Min(maxSpeed * 0.95, speed / _factor);
            var setSpeedCode = _stage.setSpeed(nativeSpeed);
            if (setSpeedCode != hyspex.ReturnCode.r_OK)
            {
                throw new Exception($"Unable to set speed {nativeSpeed}. Error code: {setSpeedCode}");
            }


            hyspex.ReturnCode returnCode;
            switch (driveMode)
            {
                case MotorDriveMode.Relative:
                    // Relative mode sends the scaled location to moveAbsolute.
                    returnCode = _stage.moveAbsolute(location / _factor);
                    break;
                case MotorDriveMode.Home:
                    if (_type == "rotation")
                    {
                        // RapidPair can only have one home position so we need to manually move to zero
                        _stage.setCurrentAsZero();
                        returnCode = hyspex.ReturnCode.r_OK;
                    }
                    else
                    {
                        returnCode = _stage.moveHome();
                    }

                    break;
                default:
                    throw new NotSupportedException();
            }

            if (returnCode != hyspex.ReturnCode.r_OK)
            {
                throw new Exception($"Movement failed. Error code: {returnCode}");
            }

            // The event is cleared only after the command is accepted; the call then blocks,
            // polling every 100 ms, until the stage stops or Stop or Dispose sets the event.
            _resetEvent.Reset();
            DetectRunFinished();
        }

        /// <summary>
        /// Returns true only if the stop command and every later isMoving query succeed; on success
        /// it polls every 100 ms until motion ends, then releases any blocked Move.
        /// </summary>
        public bool Stop()
        {
            var returnCode = _stage.stop();
            if (returnCode != hyspex.ReturnCode.r_OK)
            {
                Logger.Warn($"Stop command failed with: {returnCode}");
            }


            bool isMoving = true;
            while (isMoving && returnCode == hyspex.ReturnCode.r_OK)
            {
                returnCode = _stage.isMoving(ref isMoving);
                Thread.Sleep(100);
            }

            if (returnCode == hyspex.ReturnCode.r_OK)
            {
                _resetEvent.Set();
                return true;
            }

            return false;
        }

        private void DetectRunFinished()
        {
            while (!_resetEvent.WaitOne(100))
            {
                if (!IsRunning) break;
            }
        }


        /// <summary>
        /// Assumes constant acceleration from standstill, t = v / a and d = ½·a·t², i.e. v² / 2a.
        /// Example: speed 20 with native acceleration 10, scaled to 100, gives t = 0.2 and a
        /// distance of 2.
        /// </summary>
        public (float accelerationDistance, float decelerationDistance)
            CalcDistance(float scanningSpeed)
        {
            double maxAcceleration = 0;
            _stage.getAcceleration(ref maxAcceleration);

            double maxDeceleration = 0;
            _stage.getDeceleration(ref maxDeceleration);

            if (_type != "rotation")
            {
                // Same factor of 10 as _factor, so acceleration is in the units of the speed
                // passed in.
                maxAcceleration *= 10;
                maxDeceleration *= 10;
            }

            var accelerationTime = (scanningSpeed - 0 /* 0 is the starting speed */) / maxAcceleration;
            var decelerationTime = (scanningSpeed - 0) / maxDeceleration;
            var accelerationDistance =
                0.5f * maxAcceleration * accelerationTime * accelerationTime;
            var decelerationDistance =
                0.5f * maxDeceleration * decelerationTime * decelerationTime;

            return ((float)accelerationDistance, (float)decelerationDistance);
        }

        public hyspex.Stage Stage => _stage;

        public void Dispose()
        {
            // Setting the event first releases any Move still blocked in DetectRunFinished before
            // the stage goes away.
            _resetEvent.Set();
            _stage.Dispose();
        }
    }


    private StageWrapper _translationStage;

    private StageWrapper _focusStage;

    /// <summary>
    /// Configuration path the shared manager was loaded from; each Initialize compares against it
    /// to decide whether to reload.
    /// </summary>
    private static string _path;


    ~HySpexStepperTableMotor() { Dispose(false); }

    public override string GetName()
    {
        return "HySpex Stepper Table";
    }

    public override void Initialize(CommandArgs arguments)
    {
        // With no SetFilePath and no default folder, only the file name remains and is looked up
        // relative to the working directory.
        var path = Path.Combine(HySpexHelper.HySpexDefaultHome(arguments), "hyspex_auxiliary.json");
        if (_stageManager != null && path != _path)
        {
            // A changed path disposes this instance's stages and the shared manager so the block
            // below rebuilds it.
            Dispose(true);
        }

        if (_stageManager == null)
        {
            _path = path;
            if (!File.Exists(_path))
            {
                throw new FileNotFoundException("File not found " + _path);
            }

            Logger.Info("Loading settings from " + _path);

            try
            {
                _stageManager = new hyspex.StageManager();
                _stageManager.readStagesConfigFile(_path);
                _stageManager.detectStages();
            }
            catch (Exception e)
            {
                Logger.Warn(e, "Error reading stages");
                // After a load failure the partly built manager is disposed and cleared so the
                // next Initialize starts over, and the exception propagates.
                Dispose(true);
                throw;
            }
        }

        // The existing translation stage is stopped before the wrappers are rebuilt.
        if (_translationStage != null) Stop();

        var stageCount = _stageManager.getStageCount();

        if (stageCount > 0)
        {
            for (uint i = 0; i < stageCount; i++)
            {
                var tmpStage = _stageManager.getStageByIndex(i);
                tmpStage.getType(out var type);
                // Type "focus" becomes the focus stage and every other type the translation stage;
                // with several of either, the last one wins and earlier wrappers are disposed.
                if (type.Equals("focus"))
                {
                    _focusStage?.Dispose();
                    _focusStage = new StageWrapper(tmpStage, type);
                    Logger.Info("Focus stage available");
                }
                else
                {
                    _translationStage?.Dispose();
                    _translationStage = new StageWrapper(tmpStage, type);
                }
            }

            SerialPortName = "Auto";
            if (_translationStage != null) Stop();
        }

        // Also reached when stageCount is zero; initialization fails without a translation stage.
        if (_translationStage == null)
        {
            throw new StageNotFoundException(
                "Unable to detect stage. Ensure that the stage is connected and that it is not in use by another application.");
        }
    }

    public override bool SupportVerticalMovement => _focusStage != null;

    public override float MaxSpeedMm => _translationStage.MaxSpeedMm;

    public override float MinLength => _translationStage.MinLengthMm;

    public override float MaxLength => _translationStage.MaxLengthMm;

    public override bool IsSpeedReached => _translationStage.IsSpeedReached;

    public float Speed => _translationStage.Speed;

    public override string Type => _translationStage.Type;

    public override float Position => _translationStage.Position;

    public override bool IsRunning => _translationStage.IsRunning;

    public hyspex.Stage TranslationStage => _translationStage.Stage;

    public override (float accelerationDistance, float decelerationDistance) CalcDistance(float scanningSpeed)
    {
        return _translationStage.CalcDistance(scanningSpeed);
    }

    public override Time DefaultScanTimeOut => new Time.Minutes(1);

    /// <summary>
    /// IsVertical picks the stage and direction is not passed further; the vertical path throws
    /// when no focus stage was detected.
    /// </summary>
    public override void Move(float location, MotorDriveMode driveMode, MotorDirection direction, float speed,
        Time timeout)
    {
        if (IsVertical(direction))
        {
            if (_focusStage == null) throw new Exception("No focus stage available");
            _focusStage.Move(location, driveMode, speed, timeout);
        }
        else
        {
            _translationStage.Move(location, driveMode, speed, timeout);
        }
    }

    /// <summary>
    /// The focus stop result is discarded; only the translation stage's result is returned.
    /// </summary>
    public override bool Stop(bool stopDemo = true)
    {
        base.Stop(stopDemo);
        _focusStage?.Stop();
        return _translationStage.Stop();
    }

    public override void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The finalizer (freeManagedObjectsAlso false) leaves the stages and the shared manager alone,
    /// since other instances may still use them.
    /// </summary>
    protected void Dispose(bool freeManagedObjectsAlso)
    {
        if (!freeManagedObjectsAlso) return;
        _translationStage?.Dispose();
        _focusStage?.Dispose();
        _stageManager?.Dispose();
        _stageManager = null;
        _translationStage = null;
        _focusStage = null;
    }
}
