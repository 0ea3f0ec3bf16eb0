/*
 * Checks the peak.ipl processing classes on tiny images whose output bytes can be worked out by
 * hand: colour correction, chromatic adaption, saturation, gamma and gain, hot-pixel detection,
 * edge enhancement, sharpness scoring, and the MJPEG-in-AVI video writer. Inputs come from the
 * shared Make helper and results are read back with Bytes. The video test walks the written file
 * along the RIFF AVI layout with the local Tag, Int and Find helpers, then plays the file through
 * OpenCV's FFmpeg backend.
 */
using System.Runtime.InteropServices;
using System.Text;
using peak.ipl;
using peak.ipl.container;
using peak.ipl.encoder;
using Cv = OpenCvSharp;
using static TestImages;

public class CorrectionAndVideoTests {
  // ---- L14: colour correction, chromatic adaption, gamma, gain ----

  [Fact]
  public void Correction_AdaptsColoursAndAppliesGammaAndGain() {
    // A single mid-grey pixel makes any colour shift show up as unequal channels.
    using var grey = Make(PixelFormatName.RGB8, 1, 1, 100, 100, 100);
    using var adapter = new ChromaticAdapter();
    using var warm = new ColorCorrector();
    warm.ApplyChromaticAdaption(adapter, 3000);
    byte[] underWarmLight = Bytes(warm.Process(grey));
    Assert.True(underWarmLight[2] > underWarmLight[0]);  // blue raised over red
    // At 12000 the computed matrix keeps factorRR above factorBB.
    using var cold = adapter.CalculateColorCorrectionMatrix(12000);
    Assert.True(cold.factorRR > cold.factorBB);

    // the second letter of a factor names the output channel
    using var factors = new ColorCorrectionFactors(1, 0, 0, 0.5f, 1, 0, 0, 0, 1);
    // The round trip through AsArray and the array constructor must keep all nine factors, which
    // the BGR check below relies on.
    using var array = factors.AsArray();
    using var copied = new ColorCorrectionFactors(array);
    using var corrector = new ColorCorrector();
    corrector.SetColorCorrectionFactors(copied);
    using var bgr = Make(PixelFormatName.BGR8, 1, 1, 0, 0, 100);
    corrector.ProcessInPlace(bgr);
    // The input is B 0, G 0, R 100, and the fourth factor sends half of red into green, giving G
    // 50 while R stays 100.
    Assert.Equal(new byte[] { 0, 50, 100 }, Bytes(bgr));
    corrector.SetSaturation(0);
    Assert.Equal(new byte[] { 59, 59, 59 }, Bytes(corrector.Process(Make(PixelFormatName.RGB8, 1, 1, 100, 0, 0))));  // (100, 50, 0) greyed

    using var gamma = new GammaCorrector();
    gamma.SetGammaCorrectionValue(2);
    // The ends stay at 0 and 255 while 64 rises to 128, since 255·√(64/255) ≈ 127.7.
    Assert.Equal(new byte[] { 0, 128, 255 }, Bytes(gamma.Process(Make(PixelFormatName.Mono8, 3, 1, 0, 64, 255))));

    using var gain = new Gain();
    gain.SetMasterGainValue(1.5f);
    gain.SetRedGainValue(2);
    using var bayer = Make(PixelFormatName.BayerRG8, 2, 2, 10, 10, 10, 10);
    gain.ProcessInPlace(bayer);
    // BayerRG8 puts red at the top-left site, which gives 10·1.5·2 = 30 there and 10·1.5 = 15 at
    // the green and blue sites.
    Assert.Equal(new byte[] { 30, 15, 15, 15 }, Bytes(bayer));
  }

  [Fact]
  public void Correction_RejectsValuesOutsideItsRangesAndMonoImages() {
    using var corrector = new ColorCorrector();
    // Each setter checks its own range: a saturation above SaturationMax names "saturation",
    // ColorCorrector refuses a Mono8 image, and a temperature below the adapter's range or a blue
    // gain above BlueGainMax throws as well.
    Assert.Equal("saturation", Assert.Throws<ArgumentException>(() => corrector.SetSaturation(corrector.SaturationMax() + 1)).ParamName);
    Assert.Throws<ArgumentException>(() => corrector.Process(Make(PixelFormatName.Mono8, 1, 1, 0)));
    using var adapter = new ChromaticAdapter();
    using var range = adapter.TemperatureRange();
    Assert.Throws<ArgumentException>(() => adapter.CalculateColorCorrectionMatrix(range.Minimum() - 1));
    using var gain = new Gain();
    Assert.Throws<ArgumentException>(() => gain.SetBlueGainValue(gain.BlueGainMax() + 1));
  }

  // ---- L15: hot pixels, edges, sharpness ----

  [Fact]
  public void HotPixels_AreFoundAndCorrected_AndEdgesEnhanced() {
    byte[] flat = Enumerable.Repeat((byte)50, 64).ToArray();
    // A single 250 spike sits in a flat field of 50 at index 4·8 + 3, which is x 3, y 4 of the
    // 8-wide image.
    flat[4 * 8 + 3] = 250;
    using var image = Make(PixelFormatName.Mono8, 8, 8, flat);
    using var hotpixels = new HotpixelCorrection();
    using var found = hotpixels.Detect(image);
    Assert.Equal(new[] { (3u, 4u) }, found.Select(p => (p.x, p.y)));
    Assert.All(Bytes(hotpixels.Correct(image, found)), v => Assert.Equal(50, v));
    // The adaptive variant finds and corrects the spike in one call on the same image.
    hotpixels.CorrectAdaptiveInPlace(image);
    Assert.All(Bytes(image), v => Assert.Equal(50, v));

    using var edge = Make(PixelFormatName.Mono8, 4, 1, 50, 50, 200, 200);
    using var enhancement = new EdgeEnhancement();
    byte[] enhanced = Bytes(enhancement.Process(edge));
    // Enhancement overshoots on both sides of the step from 50 to 200, while the two end pixels
    // stay unchanged.
    Assert.True(enhanced[1] < 50 && enhanced[2] > 200);
    Assert.Equal((50, 200), (enhanced[0], enhanced[3]));
  }

  [Fact]
  public void HotPixels_OnABayerMosaic_AreWeighedAgainstTheirOwnColour() {
    byte[] mosaic = new byte[64];
    // Row and column parity pick the site: even row and even column give 200 (red), odd row and
    // odd column give 20 (blue), and the rest give 100 (green), so each colour is uniform.
    for (int i = 0; i < 64; i++) mosaic[i] = (byte)((i / 8 % 2, i % 2) switch { (0, 0) => 200, (1, 1) => 20, _ => 100 });
    using var hotpixels = new HotpixelCorrection();
    using var found = hotpixels.Detect(Make(PixelFormatName.BayerRG8, 8, 8, mosaic));
    // Red at 200 is far above its green neighbours, yet nothing is reported, because each site is
    // weighed against sites of its own colour.
    Assert.Empty(found);
  }

  [Theory]
  [InlineData(Sharpness.SharpnessAlgorithm.Tenengrad)]
  [InlineData(Sharpness.SharpnessAlgorithm.MeanScore)]
  [InlineData(Sharpness.SharpnessAlgorithm.HistogramVariance)]
  [InlineData(Sharpness.SharpnessAlgorithm.Sobel)]
  public void Sharpness_IsHigherForTheSharperImage(Sharpness.SharpnessAlgorithm algorithm) {
    using var sharpness = new Sharpness();
    sharpness.SetAlgorithm(algorithm);
    // Both images have the same stripe pattern, the sharp one swinging from 0 to 255 and the
    // blurred one from 85 to 170, so only the contrast differs.
    using var sharp = Make(PixelFormatName.Mono8, 32, 32, Stripes(32, 32, 0, 255));
    using var blurred = Make(PixelFormatName.Mono8, 32, 32, Stripes(32, 32, 85, 170));
    Assert.True(sharpness.Measure(sharp) > sharpness.Measure(blurred));
  }

  [Fact]
  public void Sharpness_WeighsItsROIs() {
    // The left 32 columns keep the stripes and the right 32 become a flat 128, since i % 64 is the
    // column in a 64-wide image.
    byte[] half = Stripes(64, 32, 0, 255);
    for (int i = 0; i < half.Length; i++) if (i % 64 >= 32) half[i] = 128;
    using var image = Make(PixelFormatName.Mono8, 64, 32, half);
    using var sharpness = new Sharpness();
    using var striped = new Rect2D(0, 0, 32, 32);
    // The flat ROI starts at x 34 and lies wholly inside the flat half.
    using var flat = new Rect2D(34, 0, 16, 32);
    sharpness.SetROI(striped);
    double stripes = sharpness.Measure(image);
    using var strong = new SharpnessROI(striped, 1, 1, Sharpness.SharpnessROIWeight.Strong);
    using var weak = new SharpnessROI(flat, 1, 1, Sharpness.SharpnessROIWeight.Weak);
    using var rois = new std.SharpnessROIList(new[] { strong, weak });
    sharpness.SetROIs(rois);
    // With both ROIs weighted, the score is expected to be 99/132 of the stripes-only score.
    Assert.Equal(stripes * 99 / 132, sharpness.Measure(image), 9);
    using var set = sharpness.GetROIs();
    Assert.Equal(2, set.Count);
    using var small = new Rect2D(0, 0, 2, 2);
    // A 2x2 ROI is refused as too small.
    Assert.Throws<ArgumentException>(() => sharpness.SetROI(small));
  }

  static byte[] Stripes(int width, int height, byte low, byte high) =>
    Enumerable.Range(0, width * height).Select(i => i % 4 < 2 ? low : high).ToArray();

  // ---- L16: video writer, AVI container, MJPEG encoder ----

  [Fact]
  public void VideoWriter_WritesAnAviOfJpegFrames() {
    string folder = TempFolder(), file = Path.Combine(folder, "clip.avi");
    using var writer = new VideoWriter();
    using var encoder = writer.Encoder();
    using var container = writer.Container();
    Assert.Equal((EncoderType.MJPEG, ContainerType.Avi), (encoder.Type(), container.Type()));
    ((MJPEGEncoder)encoder).SetQuality(90);
    ((AVIContainer)container).SetFramerate(10);
    writer.Open(file);
    for (byte i = 0; i < 3; i++)
      writer.Append(Make(PixelFormatName.BGR8, 16, 8, Enumerable.Repeat(new byte[] { 200, 100, (byte)(50 * i) }, 128).SelectMany(p => p).ToArray()));
    // Encoding works through a queue, so the counts are read only after waiting up to 5000 for it
    // to empty.
    writer.WaitUntilQueueEmpty(5000);
    Assert.Equal((3ul, 0ul), (writer.NumFramesEncoded(), writer.NumFramesDropped()));
    // A frame of another format and size is refused with ArgumentException.
    Assert.Throws<ArgumentException>(() => writer.Append(Make(PixelFormatName.RGB8, 8, 8, new byte[192])));
    writer.Close();
    Assert.False(writer.IsOpen());

    byte[] avi = File.ReadAllBytes(file);
    // The RIFF size field counts everything after its own 8-byte header, which is why it equals
    // the length minus 8.
    Assert.Equal(((ulong)avi.Length, "RIFF", avi.Length - 8, "AVI "), (writer.FileSize(), Tag(avi, 0), Int(avi, 4), Tag(avi, 8)));
    // Adding 8 skips each chunk's tag and size field to reach its data.
    int avih = Find(avi, "avih") + 8, strh = Find(avi, "strh") + 8;
    // In the main AVI header, offset 16 holds the total frame count, 32 the width and 36 the
    // height.
    Assert.Equal((3, 16, 8), (Int(avi, avih + 16), Int(avi, avih + 32), Int(avi, avih + 36)));
    // The stream header holds the type at 0, the handler at 4, the scale at 20 and the rate at 24,
    // and rate divided by scale gives the 10 fps set above.
    Assert.Equal(("vids", "MJPG", 10000 / 1000), (Tag(avi, strh), Tag(avi, strh + 4), Int(avi, strh + 24) / Int(avi, strh + 20)));
    // "movi" is the list type right after the list's size field, so the size at movi − 4 runs from
    // movi to the end of the list.
    int movi = Find(avi, "movi"), end = movi + Int(avi, movi - 4), chunks = 0;
    // Each chunk has an 8-byte header and data padded to an even length, so a 1001-byte frame
    // advances the offset by 8 + 1002.
    for (int at = movi + 4; at < end; at += 8 + (Int(avi, at + 4) + 1) / 2 * 2, chunks++)
      Assert.Equal(("00dc", 0xFFD8), (Tag(avi, at), avi[at + 8] << 8 | avi[at + 9]));  // JPEG start of image
    // There are exactly three frame chunks, and the idx1 index follows directly after the movi
    // list.
    Assert.Equal((3, "idx1"), (chunks, Tag(avi, end)));

    // a common player (FFmpeg through OpenCV) plays it
    using var capture = new Cv.VideoCapture(file, Cv.VideoCaptureAPIs.FFMPEG);
    using var frame = new Cv.Mat();
    int played = 0;
    Cv.Vec3b last = default;
    // Frames are read until the capture stops returning them, keeping row 4, column 8 of the last
    // one.
    for (; capture.Read(frame) && !frame.Empty(); played++) last = frame.At<Cv.Vec3b>(4, 8);
    Assert.Equal((3, 10.0), (played, capture.Fps));
    Assert.InRange(last.Item0, 190, 210);  // blue 200 and red 100 of the last frame
    Assert.InRange(last.Item2, 90, 110);

    // a second writer shares the first one's container and encoder
    using var second = new VideoWriter();
    // Opening with the first writer's container and encoder shares them, so the quality of 90 set
    // earlier is read back.
    second.Open(Path.Combine(folder, "second.avi"), container, encoder);
    using var sharedEncoder = second.Encoder();
    IntPtr quality = Marshal.AllocHGlobal(4);
    try {
      // GetOption writes the value into the 4-byte buffer and returns how many bytes it wrote.
      Assert.Equal(4u, sharedEncoder.GetOption(EncoderOption.Quality, quality, 4));
      Assert.Equal(90, Marshal.ReadInt32(quality));
    } finally {
      Marshal.FreeHGlobal(quality);
    }
    second.Close();
    // Appending to a closed writer throws ApplicationException rather than ArgumentException.
    Assert.Throws<ApplicationException>(() => second.Append(Make(PixelFormatName.Mono8, 1, 1, 0)));
  }

  static string Tag(byte[] b, int at) => Encoding.ASCII.GetString(b, at, 4);
  /// <summary>
  /// BitConverter follows the machine's byte order, while AVI fields are little-endian, so these
  /// reads match the file only on little-endian hosts.
  /// </summary>
  static int Int(byte[] b, int at) => BitConverter.ToInt32(b, at);
  /// <summary>
  /// Find returns only the first occurrence of the tag, or -1 when it is absent.
  /// </summary>
  static int Find(byte[] b, string tag) => b.AsSpan().IndexOf(Encoding.ASCII.GetBytes(tag));
}
