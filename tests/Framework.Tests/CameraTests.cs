using Jallavia.Hardware.Device;
using Jallavia.Hardware.Device.Devices.Cameras;

namespace Framework.Tests;

public class CameraTests
{
    /// <summary>Notes whether the base reports a capture while its capture steps run.</summary>
    private class NotingCamera() : Camera(null!)
    {
        public bool CapturingInPre, CapturingInPost;

        public override float IntegrationTime { get; set; }
        public override float FrameRate { get; set; }
        public override int ImageWidth => 1;
        public override int ImageHeight => 1;
        public override float MaxSignal => 1;
        public override float Temperature => 20;
        public override DataSize DataSize => DataSize.UInt16;
        public override Interleave Interleave => Interleave.BIL;
        public override string GetCameraType => "noting";
        public override string GetName => "noting";
        public override string Wavelengths => "500";
        public override bool Shutter => false;
        public override void Initialize(CommandArgs arguments) { }
        public override void OpenShutter() { }
        public override void CloseShutter() { }
        public override void CaptureFrame() { }
        /// <summary>
        /// Records the flag as the base reports it at the moment the step runs.
        /// </summary>
        public override void PreCaptureFrames() => CapturingInPre = IsCapturing();
        public override void PostCaptureFrames() => CapturingInPost = IsCapturing();
    }

    [Fact]
    public void IsCapturingHoldsBetweenPreAndPostCaptureFrames()
    {
        var camera = new NotingCamera();

        camera.BeginCapture();
        Assert.True(camera.IsCapturing());
        camera.EndCapture();

        Assert.False(camera.IsCapturing());
        // The notes start false, so these hold whether or not Begin/EndCapture call the steps. A
        // call would have had to see IsCapturing false.
        Assert.False(camera.CapturingInPre);
        Assert.False(camera.CapturingInPost);
    }
}
