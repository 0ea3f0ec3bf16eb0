/*
 * Specializes the Allied Vision camera for imagers whose per-unit settings are read through a
 * native wrapper before the camera is opened. Initialize parses the returned "key: value" lines
 * into a dictionary, takes the imager name from it, then calls the base Initialize, which calls
 * back into SetRgbBands. That override falls back to built-in coefficients when none were read and
 * applies the imager's ROI height and Y offset to the camera. It then builds RGB bands from the
 * per-row wavelengths given by the stored quadratic coefficients.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Jallavia.Breeze.Api.ErrorHandling;
using Jallavia.Breeze.Api.Util.Type;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;

namespace Jallavia.Hardware.AlliedVision.Cameras;

public class ResononAlliedVisionCamera : AlliedVisionCamera {
    /// <summary>
    /// Fills destOutput with the settings text for a camera ID and returns 0 on success; the
    /// negative codes are those CheckReadError maps.
    /// </summary>
    [DllImport("ResononVimbaWrapper.dll", EntryPoint = "get_resonon_data", CharSet = CharSet.Ansi)]
    private static extern int GetUserData(string cameraId, [Out] StringBuilder destOutput);

    /// <summary>
    /// Gives one wavelength per image row, so binning and the ROI height must already be on the
    /// camera. string.Join formats the doubles in the current culture, so the replace turns decimal
    /// commas into points without touching the ';' separators.
    /// </summary>
    public override string Wavelengths {
        get {
            int spectralBinning = BinningSpectral;
            List<double> wavelengths = Enumerable.Range(0, ImageHeight)
                                                 .Select(i => GetWavelengthForChannel(i, spectralBinning))
                                                 .ToList();
            return string.Join(';', wavelengths).Replace(",", ".");
        }
        
    }
    /// <summary>
    /// Evaluates a*x^2 + b*x + c at the centre of the binned sensor rows and rounds to 2 decimals.
    /// With _yOffset 10, band 2 and binning 2: x = 10 + 4 + 0.5 = 14.5, the midpoint of rows 14 and
    /// 15. With binning 1 the last term is 0.
    /// </summary>
    private double GetWavelengthForChannel(int bandNumber, int binningSpectral) {
        double xCoord = _yOffset + (bandNumber * binningSpectral) + ((binningSpectral / 2.0) - 0.5);
        return Math.Round((_a * Math.Pow(xCoord, 2)) + (_b * xCoord) + _c, 2);
    }

    public ResononAlliedVisionCamera(IRuntime runtime) : base(runtime) { }

    public override string GetName => "Resonon Allied-based";

    private Dictionary<string, string> _userData;
    private double _a;
    private double _b;
    private double _c;
    private int _yOffset;

    private record ImagerInfo(string Name, int RoiHeight);

    /// <summary>
    /// Maps the imager name read from the camera to the reported camera type and the ROI height
    /// written to Height; several entries share a reported name but differ in height. A name
    /// missing from the table throws in ResononSpecificConfiguration.
    /// </summary>
    private static readonly Dictionary<string, ImagerInfo> ImagerDataDict = new() {
        { "Pika IR", new ImagerInfo("Pika IR", 168) },
        { "Pika NIR320", new ImagerInfo("Pika IR", 168) },
        { "Pika IR+", new ImagerInfo("Pika IR+", 336) },
        { "Pika IR rev2", new ImagerInfo("Pika IR+", 172) },
        { "Pika IR+ rev2", new ImagerInfo("Pika IR+", 336) },
        { "Pika IR L", new ImagerInfo("Pika IR L", 240) },
        { "Pika IR L+", new ImagerInfo("Pika IR L+", 478) }
    };

    private ImagerInfo _currentImager;
    /// <summary>
    /// Falls back to the base device string until the imager is resolved.
    /// </summary>
    public override string GetCameraType => _currentImager?.Name ?? base.GetCameraType;

    public override void Initialize(CommandArgs arguments) {
        string   cameraId = arguments.GetValueOrThrowException("CameraType").Split(" ")[^1];
        StringBuilder sb  = new(512);
        arguments.ProgressManager.InfoText = "Reading Resonon specific settings from camera";
        // Runs before base.Initialize opens the camera; a nonzero result is logged and handed to
        // CheckReadError.
        int result        = GetUserData(cameraId, sb);
        if (result != 0) {
            Logger.Warn("Failed to collect data from camera, error_code=" + result);
            CheckReadError(result);
        }

        string[] lines = sb.ToString().Split('\n');

        // Keeps only lines with a colon: the key is the untrimmed text before the first colon, and
        // the value is the trimmed text up to any second colon. A repeated key makes ToDictionary
        // throw.
        _userData = lines
                    .Where(s => s.Contains(':'))
                    .Select(s => s.Split(':'))
                    .ToDictionary(s => s[0], s => s[1].Trim());
        // Must be set before base.Initialize, which shows it as progress text and uses it for the
        // table lookup; a missing "Imager" key throws here.
        CameraDisplayName = _userData["Imager"];

        // The base Initialize calls SetRgbBands, which sets Height, OffsetY and the coefficients
        // through ResononSpecificConfiguration before it computes the bands.
        base.Initialize(arguments);
    }

    /// <summary>
    /// The chained assignment writes the parsed offset to the camera and to _yOffset in one step.
    /// The coefficients are parsed in the invariant culture, so they read with a decimal point
    /// under any locale.
    /// </summary>
    private void ResononSpecificConfiguration() {
        _currentImager                                                      = ImagerDataDict[CameraDisplayName];
        ConnectedCamera.Features["Height"].IntValue  = _currentImager.RoiHeight;
        ConnectedCamera.Features["OffsetY"].IntValue = _yOffset              = int.Parse(_userData!["Y_offset"]);
        _a                                                                  = double.Parse(_userData["Coeff A"], CultureInfo.InvariantCulture);
        _b                                                                  = double.Parse(_userData["Coeff B"], CultureInfo.InvariantCulture);
        _c                                                                  = double.Parse(_userData["Coeff C"], CultureInfo.InvariantCulture);
    }


    protected override void SetRgbBands() {
        // Covers both a null dictionary and one without coefficients. The default Y_offset is the
        // camera's current OffsetY, so writing it back leaves the offset unchanged.
        if (_userData?.ContainsKey("Coeff A") != true) {
            Logger.Warn("Could not load camera specific setting, using default values");
            _userData = new Dictionary<string, string> {
                { "Coeff A", "0.0007211" },
                { "Coeff B", "4.757857" },
                { "Coeff C", "698.131" },
                { "Y_offset", ConnectedCamera.Features["OffsetY"].IntValue.ToString() }
            };
        }

        // Wavelengths are computed from the _a, _b, _c and _yOffset fields, so they are loaded first.
        ResononSpecificConfiguration();
        // ImageHeight now returns the ROI height just written, giving one band per row named by
        // its wavelength.
        RgbBands = Jallavia.Breeze.Api.Util.Type.RgbBands.FromDefault(new BandCount(ImageHeight),
                                        BandNames.FromSemiColonSeparatedWavelengthList(Wavelengths)!).ToCommaSeparatedString();
    }


    public new static string[] GetAvailableDevices(CommandArgs args) {
        return AlliedVisionCamera.GetAvailableDevices(args);
    }

    /// <summary>
    /// Codes that are not listed, such as -20, return without throwing.
    /// </summary>
    private static void CheckReadError(int errorCode) {
        switch (errorCode) {
            case -1:
                throw new CodedException(CodedMessage.VimbaError, "Unexpected fault in VimbaC or driver");
            case -2:
                throw new CodedException(CodedMessage.VimbaError,
                                         "VmbStartup() was not called before the current command");
            case -3:
                throw new CodedException(CodedMessage.VimbaError,
                                         "The designated instance (camera, feature etc.) cannot be found");
            case -4:
                throw new CodedException(CodedMessage.VimbaError, "The given handle is not valid");
            case -5:
                throw new CodedException(CodedMessage.VimbaError, "Device was not opened for usage");
            case -6:
                throw new CodedException(CodedMessage.VimbaError,
                                         "Operation is invalid with the current access mode");
            case -7:
                throw new CodedException(CodedMessage.VimbaError,
                                         "One of the parameters is invalid (usually camera already connected to other program)");
            case -8:
                throw new CodedException(CodedMessage.VimbaError,
                                         "The given struct size is not valid for this version of the API");
            case -9:
                throw new CodedException(CodedMessage.VimbaError,
                                         "More data available in a string/list than space is provided");
            case -10:
                throw new CodedException(CodedMessage.VimbaError,
                                         "Wrong feature type for this access function ");
            case -11:
                throw new CodedException(CodedMessage.VimbaError,
                                         "The value is not valid; either out of bounds or not an increment of the minimum");
            case -12:
                throw new CodedException(CodedMessage.VimbaError, "Timeout during wait");
            case -13:
                throw new CodedException(CodedMessage.VimbaError, "Other error");
            case -14:
                throw new CodedException(CodedMessage.VimbaError, "Resources not available (e.g. memory)");
            case -15:
                throw new CodedException(CodedMessage.VimbaError,
                                         "Call is invalid in the current context (e.g. callback)");
            case -16:
                throw new CodedException(CodedMessage.VimbaError, "No transport layers are found ");
            case -17:
                throw new CodedException(CodedMessage.VimbaError, "API feature is not implemented");
            case -18:
                throw new CodedException(CodedMessage.VimbaError, "API feature is not supported");
            case -19:
                throw new CodedException(CodedMessage.VimbaError,
                                         "The current operation was not completed (e.g. a multiple registers read or write)");
            case -21:
                throw new CodedException(CodedMessage.VimbaError,
                                         "Low level IO error in transport layer");
        }
    }
}
