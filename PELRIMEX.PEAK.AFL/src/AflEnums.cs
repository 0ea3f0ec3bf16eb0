#pragma warning disable

namespace PELRIMEX.PEAK.AFL
{
    public enum peak_afl_status
    {
        /// <summary>
        /// Zero is success, and the members from 1 to 9 report other outcomes.
        /// </summary>
        PEAK_AFL_STATUS_SUCCESS = 0,
        PEAK_AFL_STATUS_ERROR = 1,
        PEAK_AFL_STATUS_NOT_INITIALIZED = 2,
        PEAK_AFL_STATUS_INVALID_PARAMETER = 3,
        PEAK_AFL_STATUS_ACCESS_DENIED = 4,
        PEAK_AFL_STATUS_BUSY = 5,
        PEAK_AFL_STATUS_BUFFER_TOO_SMALL = 6,
        PEAK_AFL_STATUS_INVALID_IMAGE_FORMAT = 7,
        PEAK_AFL_STATUS_NOT_SUPPORTED = 8,
        PEAK_AFL_STATUS_VALUE_ADJUSTED = 9,
    }

    public enum peak_afl_controller_status
    {
        /// <summary>
        /// UNDEFINED is 0, so a default-initialized value of this type reads as UNDEFINED.
        /// </summary>
        PEAK_AFL_CONTROLLER_STATUS_UNDEFINED = 0,
        PEAK_AFL_CONTROLLER_STATUS_OFF = 1,
        PEAK_AFL_CONTROLLER_STATUS_IN_PROGRESS = 2,
        PEAK_AFL_CONTROLLER_STATUS_FINISHED = 3,
        PEAK_AFL_CONTROLLER_STATUS_BUSY = 4,
        PEAK_AFL_CONTROLLER_STATUS_CANCELED = 5,
        PEAK_AFL_CONTROLLER_STATUS_ERROR = 6,
        PEAK_AFL_CONTROLLER_STATUS_SKIPPED = 7
    }

    public enum peak_afl_controller_sharpness_algorithm
    {
        /// <summary>
        /// AUTO is 0, so it is the default value of this type.
        /// </summary>
        PEAK_AFL_CONTROLLER_SHARPNESS_ALGORITHM_AUTO = 0,
        PEAK_AFL_CONTROLLER_SHARPNESS_ALGORITHM_TENENGRAD = 1,
        PEAK_AFL_CONTROLLER_SHARPNESS_ALGORITHM_SOBEL = 2,
        PEAK_AFL_CONTROLLER_SHARPNESS_ALGORITHM_MEAN_SCORE = 3,
        PEAK_AFL_CONTROLLER_SHARPNESS_ALGORITHM_HISTOGRAM_VARIANCE = 4,
    }

    public enum peak_afl_controller_brightness_component
    {
        /// <summary>
        /// INVALID is 0, so an unset value of this type is INVALID.
        /// </summary>
        PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_INVALID = 0,
        PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_EXPOSURE = 1,
        PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_GAIN = 2,
        PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_ANALOG_GAIN = 3,
        PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_DIGITAL_GAIN = 4,
        PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_COMBINED_GAIN = 5,
        PEAK_AFL_CONTROLLER_BRIGHTNESS_COMPONENT_HOST_GAIN = 6,
    }

    public enum peak_afl_roi_weight
    {
        /// <summary>
        /// The weights are 33, 66 and 99, so the default value 0 matches no named member.
        /// </summary>
        PEAK_AFL_CONTROLLER_ROI_WEIGHT_WEAK = 33,
        PEAK_AFL_CONTROLLER_ROI_WEIGHT_MEDIUM = 66,
        PEAK_AFL_CONTROLLER_ROI_WEIGHT_STRONG = 99,
    }

    public enum peak_afl_roi_preset
    {
        /// <summary>
        /// CENTER is the only preset and is also the default value.
        /// </summary>
        PEAK_AFL_CONTROLLER_ROI_PRESET_CENTER = 0,
    }
}
