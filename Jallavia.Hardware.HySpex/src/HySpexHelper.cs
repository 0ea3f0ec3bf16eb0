/*
 * Static helpers linking the hyspex camera library to the application: field-of-view conversion,
 * locating the settings folder, formatting wavelength lists, and copying a camera's calibration
 * into a HySpexHeader. CreateHeader relies on GetMatrixIndex to place extension matrices in
 * numbered header slots. Camera here is the hyspex type, not the device-layer class.
 */
using System.Text;
using hyspex;
using Jallavia.Breeze.Api.Util;
using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;
using Camera = hyspex.Camera;

namespace Jallavia.Hardware.HySpex;

public class HySpexHelper
{
    public static double GetFieldOfView(Camera camera, string motorType = "translation")
    {
        double lensFov = 0;
        // A negative return code from the camera makes every branch yield 0.0.
        if (camera.getLensFieldOfView(ref lensFov) < 0) return 0.0;

        if (StringHelper.EqualsIgnoreCase(motorType, "translation"))
        {
            double workingDistance = 0;
            if (camera.getLensWorkingDistance(ref workingDistance) < 0) return 0.0;
            // The width is 20 × working distance × tan(half-angle); a field of view of 0.2 rad at
            // distance 30 gives 600 × tan(0.1) ≈ 60.2.
            return 20 * workingDistance * Math.Tan(lensFov / 2);
        }

        if (StringHelper.EqualsIgnoreCase(motorType, "rotation"))
        {
            // Convert radians to degrees
            return lensFov * (180 / Math.PI);
        }

        // Any other motor type receives the lens value unchanged.
        return lensFov;
    }

    public static string HySpexDefaultHome(CommandArgs arguments)
    {
        var defaultPath = GetHySpexDefaultHome();
        var setFilePath = arguments.GetValue("SetFilePath", defaultPath);
        // An empty SetFilePath falls back to the default path, which may itself be empty.
        if (setFilePath.Length > 0) return setFilePath;
        return defaultPath;
    }

    public static string GetHySpexDefaultHome()
    {
        // The first of the two folders that exists wins; when neither exists the result is an
        // empty string.
        return new[] { @"C:\Users\Public\HySpex", @"C:\Users\Public\Documents\HySpex" }
            .FirstOrDefault(Directory.Exists) ?? "";
    }

    public static string GetWavelengthsFromVector(ConstBufferDouble spectralCalib)
    {
        var doubleVector = spectralCalib.getList();

        var builder = new StringBuilder();
        for (var index = 0; index < doubleVector.Count; index++)
        {
            if (index > 0) builder.Append(';');
            // Invariant culture keeps '.' as the decimal mark so ';' stays the only separator:
            // [400.5, 401.25] becomes "400.5;401.25", and an empty buffer gives an empty string.
            builder.Append(doubleVector[index].ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        return builder.ToString();
    }

    public static HySpexHeader CreateHeader(Camera camera, string settingsFolderPath)
    {
        var calibrationParameters = camera.getCalibrationParameters();

        // The calibration SF value fills both SF and scalingFactor.
        var header = new HySpexHeader(camera.getSpectralSize(), camera.getSpatialSize(), 0)
        {
            serialNumber = camera.getSerialNumber(),
            ID = camera.getId(),
            dw = (int)calibrationParameters.dw,
            SF = calibrationParameters.SF,
            integrationtime = camera.getIntegrationTime(),
            frameperiod = camera.getFramePeriod(),
            pixelSizeX = calibrationParameters.pixelsize_x,
            pixelSizeY = calibrationParameters.pixelsize_y,
            scalingFactor = calibrationParameters.SF,
            apertureSize = calibrationParameters.aperture_size,
            bitshift = calibrationParameters.bitshift,
            imageFormat = 0,
            shutter = 1
        };

        // Return codes of these reads are not checked.
        camera.getSensorTemperature(ref header.temperature_start);
        camera.getParameter("Temperature_Calibration", ref header.temperature_calibration);

        camera.getParameter("default_R", ref header.defaultR);
        camera.getParameter("default_G", ref header.defaultG);
        camera.getParameter("default_B", ref header.defaultB);
        var bp = camera.getBadPixels();
        // The first getBadPixels call supplies the count that sizes the array, and a second call
        // fills it.
        header.nobp = (int)bp.size;
        header.badPixels = new int[header.nobp];
        camera.getBadPixels().copyToDestination(header.badPixels);

        // These copy into the header's existing spectralCalib, RE and QE arrays.
        camera.getSpectralCalibrationPerBand().copyToDestination(header.spectralCalib);
        camera.getREMatrix().copyToDestination(header.RE);
        camera.getQEMatrix().copyToDestination(header.QE);

        // Store extensions
        header.extensionVersion = 2; // First version had no version number and has no extensions
        Array.Fill(header.availableMatrices, (byte)1, 0, 6); // First 6 matrices were always available

        header.resampled_spatial_size = camera.getResampledSpatialSize();
        header.resampled_spectral_size = camera.getResampledSpectralSize();
        // A matrix is copied and flagged only when it maps to slot 6 or higher, the camera reports
        // it available, and both buffers exist; values that fall to 0 through the default arm are
        // skipped with the first six.
        foreach (calib_matrix_e matrix in Enum.GetValues(typeof(calib_matrix_e)))
        {
            var index = GetMatrixIndex(matrix);
            if (index < 6) continue;

            if (!camera.getCalibrationMatrixAvailable(matrix)) continue;

            ConstBufferDouble? calibrationMatrix = camera.getCalibrationMatrix(matrix);
            var headerMatrix = header.GetMatrix(index);
            if (calibrationMatrix == null || headerMatrix == null) continue;

            header.availableMatrices[index] = 1; // True
            calibrationMatrix.copyToDestination(header.GetMatrix(index));
        }

        return header;
    }

    /// <summary>
    /// Slots 7, 15 and 16 get no matrix from this mapping, and any unlisted value yields 0.
    /// </summary>
    public static int GetMatrixIndex(calib_matrix_e matrix)
    {
        return matrix switch
        {
            calib_matrix_e.MATRIX_EXTINCTION_FILTER => 6,
            calib_matrix_e.MATRIX_ABSORBENCE => 8,
            calib_matrix_e.MATRIX_BELAC_ABSORBENCE => 9,
            calib_matrix_e.MATRIX_BELAC_ABSORBENCE_MEAN => 10,
            calib_matrix_e.MATRIX_EXTINCTION => 11,
            calib_matrix_e.MATRIX_EXTINCTION_ABSORPTION => 12,
            calib_matrix_e.MATRIX_EXTINCTION_NOMAD => 13,
            calib_matrix_e.MATRIX_EXTINCTION_VECTOR => 14,
            calib_matrix_e.MATRIX_SAM_BEST_FIT => 17,
            calib_matrix_e.MATRIX_ARTEMID_COMBINED => 18,
            calib_matrix_e.MATRIX_VRSE => 19,
            _ => 0
        };
    }
}
