/*
 * Tests the peak.ipl image types on images of a few bytes whose results can be traced by hand:
 * images over caller buffers, pixel access, the editable collections the library hands out, pixel
 * formats, conversions, file writing, histograms, binning, decimation and rotation. Most inputs
 * come from TestImages.Make and are compared through Bytes, and written files are read back with
 * OpenCV. Failing calls are expected to throw ArgumentException or ApplicationException and to
 * leave the objects usable.
 */
using System.Runtime.InteropServices;
using peak.ipl;
using Cv = OpenCvSharp;
using static TestImages;

public class IplTests {
  // ---- L10: image from a buffer, its pixels, lines and parts ----

  [Fact]
  public void Version_PrintsItsParts() {
    using var version = new Version_t { major = 2, minor = 5, subminor = 13 };
    // Interpolating the version joins major, minor and subminor with dots.
    Assert.Equal("2.5.13", $"{version}");
  }

  [Fact]
  public void Image_OnCallerBuffer_ReadsPixelsLinesAndParts() {
    byte[] raw = { 0, 1, 2, 3, 10, 11, 12, 13, 20, 21, 22, 23 };
    // The buffer is pinned so the address given to Image stays valid, and because the image is
    // declared inside try, it is disposed before finally frees the pin.
    var pin = GCHandle.Alloc(raw, GCHandleType.Pinned);
    try {
      // A Mono8 4x3 image is laid over the 12 bytes with timestamp 77, and it reads the caller's
      // bytes in place, as the later change to raw[0] shows.
      using var image = new Image(PixelFormatName.Mono8, pin.AddrOfPinnedObject(), (uint)raw.Length, 4, 3, 77);
      Assert.Equal((4u, 3u, 12u, 77ul), (image.Width(), image.Height(), image.ByteCount(), image.Timestamp()));
      // PixelPointer takes x before y, so (1, 2) is byte 2·4 + 1 = 9, which holds 21.
      Assert.Equal(21, Marshal.ReadByte(image.PixelPointer(1, 2)));
      using var row = new PixelRow(image, 1);
      using var rowChannels = row.Channels();
      Assert.Equal(new uint[] { 10, 11, 12, 13 }, rowChannels[0].Values);
      using var column = new PixelLine(image, Orientation.Vertical, 2);
      using var columnChannels = column.Channels();
      Assert.Equal(new uint[] { 2, 12, 22 }, columnChannels[0].Values);

      using var pos = Point2D.New(1, 1);
      using var size = Size2D.New(2, 2);
      // Cropping 2x2 from (1, 1) takes rows 1 and 2, columns 1 and 2.
      using var part = image.Crop(pos, size);
      Assert.Equal(new byte[] { 11, 12, 21, 22 }, Bytes(part));
      using var half = Size2D.New(2, 1);
      using var scaled = image.Scale(half, InterpolationAlgorithm.nearest);
      // Halving to 2x1 with nearest neighbour picks row 1, columns 1 and 3.
      Assert.Equal(new byte[] { 11, 13 }, Bytes(scaled));

      using var clone = image.Clone();
      raw[0] = 99;
      // The clone owns a copy of the data, so the later write to raw shows up only in the original
      // image.
      Assert.Equal(0, Bytes(clone)[0]);
      Assert.Equal(99, Bytes(image)[0]);
    } finally {
      pin.Free();
    }
  }

  [Fact]
  public void Collections_TheLibraryHandsOut_AreEditableCopies() {
    using var image = Make(PixelFormatName.Mono8, 3, 2, 1, 2, 3, 4, 5, 6);
    using var row = new PixelRow(image, 1);
    using var channels = row.Channels();
    // This builds a second channel holding the same values as the first.
    using var copy = new PixelLine.Channel { Values = channels[0].Values };
    channels.Add(copy);
    channels.Insert(0, new PixelLine.Channel());
    // Inserting an empty channel at 0 gives value counts of 0, 3 and 3.
    Assert.Equal(new[] { 0, 3, 3 }, channels.Cast<PixelLine.Channel>().Select(c => c.Values.Count));
    channels.RemoveAt(0);
    // Once the empty channel is removed, index 1 is the added copy holding row 1's values 4, 5 and
    // 6.
    Assert.Equal(new uint[] { 4, 5, 6 }, channels[1].Values);
    channels.Clear();
    Assert.True(channels.IsEmpty);
    using (var again = row.Channels())
      Assert.Equal(1, again.Count);

    using var converter = new ImageConverter();
    using var outputs = converter.SupportedOutputPixelFormatNames(PixelFormatName.BayerRG8);
    var count = outputs.Count;
    outputs.Insert(0, PixelFormatName.Mono16);
    outputs[1] = PixelFormatName.Mono12;
    // count is the original length; after the insert the list holds count + 1 items, so two items
    // written from count − 1 end exactly at the last index.
    outputs.SetRange(count - 1, outputs.GetRange(0, 2));
    Assert.Equal(new[] { PixelFormatName.Mono16, PixelFormatName.Mono12 }, outputs.GetRange(count - 1, 2));
    // Starting at count would need count + 2 items, which is one past the end.
    Assert.Throws<ArgumentException>(() => outputs.SetRange(count, outputs.GetRange(0, 2)));
    outputs.Clear();
    Assert.Equal(0, outputs.Count);
  }

  [Theory]
  [InlineData(PixelFormatName.Mono12, "Mono12", 1u, 12u, 16u, 4095u, BayerPattern.None)]
  [InlineData(PixelFormatName.BGRa8, "BGRa8", 4u, 8u, 32u, 255u, BayerPattern.None)]
  [InlineData(PixelFormatName.BayerGB8, "BayerGB8", 1u, 8u, 8u, 255u, BayerPattern.Bayer_GB)]
  public void PixelFormat_DescribesItsLayout(PixelFormatName name, string text, uint channels, uint bits, uint storageBitsPerPixel,
                                             uint max, BayerPattern pattern) {
    using var format = new PixelFormat(name);
    Assert.Equal(text, format.Name());
    Assert.Equal((channels, bits, storageBitsPerPixel, max, pattern),
                 (format.NumChannels(), format.NumSignificantBitsPerChannel(), format.NumStorageBitsPerPixel(),
                  format.MaximumValuePerChannel(), format.BayerPattern()));
    // Ten pixels need 10·storage bits / 8 bytes: 20 for Mono12 stored in 16 bits, 40 for BGRa8 and
    // 10 for BayerGB8.
    Assert.Equal(10ul * storageBitsPerPixel / 8, format.CalculateStorageSizeOfPixels(10));
  }

  [Fact]
  public void BadArguments_ThrowArgumentException_AndLeaveNothingPending() {
    var buffer = Marshal.AllocHGlobal(10);
    try {
      // Mono16 at 4x3 needs 24 bytes, so the 10-byte buffer is refused and the exception names the
      // parameter.
      Assert.Equal("bufferSize", Assert.Throws<ArgumentException>(() => new Image(PixelFormatName.Mono16, buffer, 10, 4, 3)).ParamName);
    } finally {
      Marshal.FreeHGlobal(buffer);
    }
    // PixelFormat's constructor refuses Mono10p.
    Assert.Throws<ArgumentException>(() => new PixelFormat(PixelFormatName.Mono10p));
    using var image = new Image(PixelFormatName.Mono8, 4, 3);
    // Coordinates are 0-based: x 4 is past a 4-wide image, row 3 is past a 3-high one, and a
    // 2-wide crop at x 3 would end at 5.
    Assert.Throws<ArgumentException>(() => image.PixelPointer(4, 0));
    Assert.Throws<ArgumentException>(() => new PixelRow(image, 3));
    using var pos = Point2D.New(3, 0);
    using var size = Size2D.New(2, 2);
    Assert.Throws<ArgumentException>(() => image.Crop(pos, size));
    // The image still reports its width after all the refused calls.
    Assert.Equal(4u, image.Width());
  }

  [Theory]
  [InlineData(1u, 0u, PixelFormatName.BayerGR8)]
  [InlineData(0u, 1u, PixelFormatName.BayerGB8)]
  [InlineData(1u, 1u, PixelFormatName.BayerBG8)]
  public void Crop_OfBayerImage_TakesThePatternItStartsWith(uint x, uint y, PixelFormatName expected) {
    // The RG mosaic rows run R G R G and G B G B, so a crop starting one column right begins G R,
    // one row down begins G B, and at (1, 1) begins B G.
    using var bayer = new Image(PixelFormatName.BayerRG8, 4, 4);
    using var pos = Point2D.New(x, y);
    using var size = Size2D.New(2, 2);
    using var part = bayer.Crop(pos, size);
    using var format = part.PixelFormat();
    Assert.Equal(expected, format.PixelFormatName());
  }

  // ---- L11: pixel format conversion ----

  [Fact]
  public void ConvertTo_DemosaicsBayer_AndRejectsAnUnsupportedPair() {
    using var bayer = Make(PixelFormatName.BayerRG8, 2, 2, 200, 100, 50, 10);
    using var rgb = bayer.ConvertTo(PixelFormatName.RGB8);
    // The sites are R 200, G 100 and 50, and B 10; every pixel gets R 200 and B 10, the red and
    // blue sites get green (100 + 50) / 2 = 75, and each green site keeps its own value.
    Assert.Equal(new byte[] { 200, 75, 10, 200, 100, 10, 200, 50, 10, 200, 75, 10 }, Bytes(rgb));
    // RGB8 cannot be turned back into a mosaic, and the exception names the output format
    // parameter.
    Assert.Equal("outputPixelFormat", Assert.Throws<ArgumentException>(() => rgb.ConvertTo(PixelFormatName.BayerRG8)).ParamName);
  }

  [Theory]
  [InlineData(PixelFormatName.Mono12, new byte[] { 0xFF, 0x0F, 0x00, 0x01 }, PixelFormatName.Mono8, new byte[] { 255, 16 })]
  [InlineData(PixelFormatName.Mono8, new byte[] { 255, 16 }, PixelFormatName.Mono12, new byte[] { 0xF0, 0x0F, 0x00, 0x01 })]
  [InlineData(PixelFormatName.RGB8, new byte[] { 1, 2, 3, 100, 150, 200 }, PixelFormatName.BGRa8, new byte[] { 3, 2, 1, 255, 200, 150, 100, 255 })]
  [InlineData(PixelFormatName.BGRa8, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, PixelFormatName.RGBa8, new byte[] { 3, 2, 1, 4, 7, 6, 5, 8 })]
  [InlineData(PixelFormatName.RGB8, new byte[] { 100, 150, 200, 0, 0, 255 }, PixelFormatName.Mono8, new byte[] { 141, 29 })]
  [InlineData(PixelFormatName.Mono8, new byte[] { 7, 200 }, PixelFormatName.BGR8, new byte[] { 7, 7, 7, 200, 200, 200 })]
  public void ConvertTo_MapsChannelsAndDepth(PixelFormatName from, byte[] input, PixelFormatName to, byte[] expected) {
    // Mono12 is stored as little-endian 16-bit values: 0x0FFF = 4095 shifts down to 255 and 0x0100
    // = 256 to 16, while Mono8 shifts up the other way, turning 255 into 0x0FF0.
    using var image = Make(from, 2, 1, input);
    using var converted = image.ConvertTo(to);
    // Colour to mono gives 141 for (100, 150, 200) and 29 for pure blue, matching 0.299·R +
    // 0.587·G + 0.114·B rounded; mono to BGR repeats the value in all three channels, and the
    // alpha added by RGB8 to BGRa8 is 255.
    Assert.Equal(expected, Bytes(converted));
  }

  [Fact]
  public void ConvertWithFactor_AndFromInterval_MapValuesIntoTheOutputRange() {
    using var mono = Make(PixelFormatName.Mono8, 3, 1, 0, 100, 200);
    using var doubled = mono.ConvertToWithFactor(PixelFormatName.Mono8, 2, 5);
    // Each value is doubled, offset by 5 and clamped, so 0 becomes 5, 100 becomes 205, and 200
    // becomes 405, clamped to 255.
    Assert.Equal(new byte[] { 5, 205, 255 }, Bytes(doubled));
    using var wide = mono.ConvertToWithFactor(PixelFormatName.Mono16, 257);
    // A factor of 257 spreads 8 bits over 16, turning 100 into 25700 = 0x6464, written low byte
    // first.
    Assert.Equal(new byte[] { 0, 0, 0x64, 0x64, 0xC8, 0xC8 }, Bytes(wide));
    using var interval = new IntervalDouble(50, 150);
    using var spread = mono.ConvertToFromInterval(PixelFormatName.Mono8, interval);
    // The interval 50 to 150 is stretched onto 0 to 255, so 100 gives 127.5, rounded to 128, and
    // values outside the interval clamp to 0 and 255.
    Assert.Equal(new byte[] { 0, 128, 255 }, Bytes(spread));
  }

  [Fact]
  public void ImageConverter_ListsOutputs_UsesItsMode_AndWritesIntoTheCallersBuffer() {
    // R sites at x 0 and 2 of the first row; only x 2 is bright.
    using var bayer = Make(PixelFormatName.BayerRG8, 4, 2, 0, 0, 200, 0, 0, 0, 0, 0);
    using var converter = new ImageConverter();
    using (var fromBayer = converter.SupportedOutputPixelFormatNames(PixelFormatName.BayerRG8))
      Assert.Contains(PixelFormatName.BayerRG8, fromBayer);
    using (var fromRgb = converter.SupportedOutputPixelFormatNames(PixelFormatName.RGB8))
      Assert.DoesNotContain(PixelFormatName.BayerRG8, fromRgb);

    converter.SetConversionMode(ConversionMode.Fast);
    Assert.Equal(ConversionMode.Fast, converter.ConversionMode());
    var output = new byte[24];
    var pin = GCHandle.Alloc(output, GCHandleType.Pinned);
    try {
      // The output goes straight into the pinned caller buffer of 4·2·3 = 24 bytes, and the
      // returned image wraps that same address.
      using var fast = converter.Convert(bayer, PixelFormatName.RGB8, pin.AddrOfPinnedObject(), (uint)output.Length);
      Assert.Equal(pin.AddrOfPinnedObject(), fast.Data());
      Assert.Equal(0, output[3]);  // red of pixel (1, 0) from its own 2x2 cell
      // A buffer one byte short is refused.
      Assert.Throws<ArgumentException>(() => converter.Convert(bayer, PixelFormatName.RGB8, pin.AddrOfPinnedObject(), 23));
    } finally {
      pin.Free();
    }
    // HighQuality interpolates between the red sites at x 0 (value 0) and x 2 (value 200), giving
    // 100.
    using var highQuality = bayer.ConvertTo(PixelFormatName.RGB8, ConversionMode.HighQuality);
    Assert.Equal(100, Bytes(highQuality)[3]);  // red of pixel (1, 0) between its neighbours
  }

  [Fact]
  public void ImageConverter_PreAllocated_ReusesAFreedOutputBuffer() {
    using var bayer = new Image(PixelFormatName.BayerRG8, 4, 2);
    using var converter = new ImageConverter();
    converter.PreAllocateConversion(PixelFormatName.BayerRG8, PixelFormatName.RGB8, 4, 2);
    IntPtr first;
    // Disposing the first output hands its pre-allocated buffer back to the converter.
    using (var image = converter.Convert(bayer, PixelFormatName.RGB8))
      first = image.Data();
    using var again = converter.Convert(bayer, PixelFormatName.RGB8);
    Assert.Equal(first, again.Data());
    // While again still holds the buffer, a new conversion gets a different one.
    using var other = converter.Convert(bayer, PixelFormatName.RGB8);
    Assert.NotEqual(first, other.Data());
    // Pre-allocation is refused for a pair the converter cannot convert.
    Assert.Throws<ArgumentException>(() => converter.PreAllocateConversion(PixelFormatName.RGB8, PixelFormatName.BayerRG8, 4, 2));
  }

  // ---- L12: image files ----

  [Fact]
  public void ImageWriter_WritesFilesThatReadBack() {
    string dir = TempFolder();
    using var rgb = Make(PixelFormatName.RGB8, 2, 2, 255, 0, 0, 0, 255, 0, 0, 0, 255, 10, 20, 30);
    string png = Path.Combine(dir, "a.png"), bmp = Path.Combine(dir, "a.bmp"), jpg = Path.Combine(dir, "a.jpg"), raw = Path.Combine(dir, "a.raw");
    ImageWriter.WriteAsPNG(png, rgb);
    ImageWriter.WriteAsBMP(bmp, rgb);
    using (var quality = new ImageWriter.JPEGParameter { Quality = 95 })
      ImageWriter.WriteAsJPG(jpg, rgb, quality);
    ImageWriter.WriteAsRAW(raw, rgb);

    foreach (string lossless in new[] { png, bmp }) {
      // Only PNG and BMP are compared pixel by pixel; JPEG is lossy, so only its size is checked.
      using var read = Cv.Cv2.ImRead(lossless, Cv.ImreadModes.Unchanged);
      Assert.Equal((2, 2, 3), (read.Width, read.Height, read.Channels()));
      Assert.Equal(new Cv.Vec3b(0, 0, 255), read.At<Cv.Vec3b>(0, 0));   // BGR
      // At takes the row before the column, so (1, 1) is the last pixel with (10, 20, 30)
      // reversed.
      Assert.Equal(new Cv.Vec3b(30, 20, 10), read.At<Cv.Vec3b>(1, 1));
    }
    using (var read = Cv.Cv2.ImRead(jpg))
      Assert.Equal((2, 2), (read.Width, read.Height));
    // RAW holds exactly the image bytes with nothing added.
    Assert.Equal(Bytes(rgb), File.ReadAllBytes(raw));
    Directory.Delete(dir, true);
  }

  [Theory]
  [InlineData("x.PNG", 1)]
  [InlineData("x.bmp", 3)]
  [InlineData("x.jpeg", 3)]
  public void Write_PicksTheFormatByExtension(string name, int channels) {
    string dir = TempFolder(), path = Path.Combine(dir, name);
    using var mono = Make(PixelFormatName.Mono8, 3, 2, 0, 50, 100, 150, 200, 250);
    // The format is chosen from the extension without regard to case, as "x.PNG" shows; PNG keeps
    // one channel, while BMP and JPEG read back with three.
    ImageWriter.Write(path, mono);
    using (var read = Cv.Cv2.ImRead(path, Cv.ImreadModes.Unchanged))
      Assert.Equal((3, 2, channels), (read.Width, read.Height, read.Channels()));
    Directory.Delete(dir, true);
  }

  [Fact]
  public void ImageWriter_ReportsWhatItCannotWrite() {
    string dir = TempFolder();
    using var mono16 = new Image(PixelFormatName.Mono16, 2, 2);
    using var mono8 = new Image(PixelFormatName.Mono8, 2, 2);
    // PNG refuses Mono16, an unknown extension is reported under filePath, and a missing folder
    // comes back as ApplicationException instead.
    Assert.Throws<ArgumentException>(() => ImageWriter.WriteAsPNG(Path.Combine(dir, "a.png"), mono16));
    Assert.Equal("filePath", Assert.Throws<ArgumentException>(() => ImageWriter.Write(Path.Combine(dir, "a.tif"), mono8)).ParamName);
    Assert.Throws<ApplicationException>(() => ImageWriter.WriteAsBMP(Path.Combine(dir, "missing", "a.bmp"), mono8));
    Directory.Delete(dir, true);
  }

  // ---- L13: histogram, binning, decimation, mirror and rotate ----

  [Fact]
  public void Histogram_Binning_Decimation_AndTransforms_WorkOnThePixels() {
    using var mono = Make(PixelFormatName.Mono8, 4, 2, 1, 2, 3, 4, 5, 6, 7, 8);
    using (var histogram = new Histogram(mono))
    using (var channels = histogram.Channels()) {
      var channel = Assert.Single(channels);
      // The eight pixels sum to 36, 8 bits give 256 bins, and the single 5 lands in bin 5.
      Assert.Equal((8ul, 36ul, 256, 1ul), (channel.PixelCount, channel.PixelSum, channel.Bins.Count, channel.Bins[5]));
    }
    using var binning = new Binning();
    using (var average = binning.Process(mono))
      Assert.Equal(new byte[] { 4, 6 }, Bytes(average));
    binning.SetMode(Binning.BinningMode.Sum);
    using (var sum = binning.Process(mono))
      Assert.Equal(new byte[] { 14, 22 }, Bytes(sum));
    using var decimation = new Decimation();
    using (var decimated = decimation.Process(mono))
      Assert.Equal(new byte[] { 1, 3 }, Bytes(decimated));

    using var transformer = new ImageTransformer();
    using (var rotated = transformer.Rotate(mono, ImageTransformer.RotationAngle.Degree90Clockwise)) {
      Assert.Equal((2u, 4u), (rotated.Width(), rotated.Height()));
      // A clockwise turn makes each new row an old column read bottom to top, so column 0 gives 5,
      // 1.
      Assert.Equal(new byte[] { 5, 1, 6, 2, 7, 3, 8, 4 }, Bytes(rotated));
    }
    transformer.MirrorLeftRightInPlace(mono);
    Assert.Equal(new byte[] { 4, 3, 2, 1, 8, 7, 6, 5 }, Bytes(mono));
    // An angle outside the enum is refused.
    Assert.Throws<ArgumentException>(() => transformer.Rotate(mono, (ImageTransformer.RotationAngle)45));
  }

  [Fact]
  public void Binning_ChecksFactorsAndFormats_AndClampsSums() {
    using var binning = new Binning();
    // A binning factor of 9 is refused.
    Assert.Throws<ArgumentException>(() => binning.SetBinningX(9));
    using var input = Size2D.New(5, 3);
    using (var expected = binning.ExpectedOutputSize(input, PixelFormatName.Mono8))
      Assert.Equal((2u, 1u), (expected.width, expected.height));
    Assert.False(binning.IsPixelFormatSupported(PixelFormatName.BayerRG8));
    using var bayer = new Image(PixelFormatName.BayerRG8, 4, 4);
    Assert.Throws<ArgumentException>(() => binning.Process(bayer));
    binning.SetMode(Binning.BinningMode.Sum);
    using var bright = Make(PixelFormatName.Mono8, 2, 2, 200, 200, 200, 200);
    using var sum = binning.Process(bright);
    // Four values of 200 sum to 800, which clamps to 255 in 8 bits.
    Assert.Equal(new byte[] { 255 }, Bytes(sum));
  }

  [Fact]
  public void Histogram_OfBayerImage_CountsRedGreenAndBlueSites() {
    using var bayer = Make(PixelFormatName.BayerRG8, 2, 2, 200, 100, 50, 10);
    using var histogram = new Histogram(bayer);
    using var channels = histogram.Channels();
    // The channels come red, green, blue: red 200 from one site, green 100 + 50 from two, and blue
    // 10 from one.
    Assert.Equal(new ulong[] { 200, 150, 10 }, channels.Select(c => c.PixelSum));
    Assert.Equal(new ulong[] { 1, 2, 1 }, channels.Select(c => c.PixelCount));
  }

  [Theory]
  [InlineData(ImageTransformer.RotationAngle.Degree90Counterclockwise, PixelFormatName.BayerGB8, 2u)]
  [InlineData(ImageTransformer.RotationAngle.Degree180, PixelFormatName.BayerBG8, 4u)]
  [InlineData(ImageTransformer.RotationAngle.Degree90Clockwise, PixelFormatName.BayerGR8, 2u)]
  public void Rotate_OfBayerImage_GivesThePatternItEndsUpWith(ImageTransformer.RotationAngle angle, PixelFormatName expected, uint width) {
    using var bayer = new Image(PixelFormatName.BayerRG8, 4, 2);
    using var transformer = new ImageTransformer();
    transformer.RotateInPlace(bayer, angle);
    using var format = bayer.PixelFormat();
    // The 4x2 rows run R G R G and G B G B: clockwise, the new top-left is old (0, 1) G followed
    // by old (0, 0) R; 180 starts at old (3, 1) B then G; counterclockwise, old (3, 0) G then old
    // (3, 1) B. A quarter turn leaves width 2 and a half turn width 4, with height 8 / width.
    Assert.Equal((expected, width, 8 / width), (format.PixelFormatName(), bayer.Width(), bayer.Height()));
  }
}
