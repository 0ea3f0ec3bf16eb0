// Example of the image library (peak.ipl): makes a Bayer image from a buffer, converts it to RGB8,
// writes it as PNG and prints its histogram.
// Usage: dotnet run --project examples/Ipl -- [output.png] [width] [height]
using System.Runtime.InteropServices;
using peak.ipl;

string path = args.Length > 0 ? args[0] : "ipl-example.png";
uint width = args.Length > 1 ? uint.Parse(args[1]) : 320;
uint height = args.Length > 2 ? uint.Parse(args[2]) : 240;

// A BayerRG8 frame as a camera delivers it: red rises to the right, blue downwards, green is flat.
byte[] raw = new byte[width * height];
for (uint y = 0; y < height; y++)
  for (uint x = 0; x < width; x++)
    raw[y * width + x] = (x % 2, y % 2) switch {
      (0, 0) => (byte)(255 * x / width),
      (1, 1) => (byte)(255 * y / height),
      _ => 128,
    };

GCHandle pin = GCHandle.Alloc(raw, GCHandleType.Pinned);
try {
  using var bayer = new Image(PixelFormatName.BayerRG8, pin.AddrOfPinnedObject(), (uint)raw.Length, width, height);
  using var rgb = bayer.ConvertTo(PixelFormatName.RGB8);
  ImageWriter.WriteAsPNG(path, rgb);
  using var format = rgb.PixelFormat();
  Console.WriteLine($"{bayer.Width()}x{bayer.Height()} {format.Name()} written to {Path.GetFullPath(path)}");

  using var histogram = new Histogram(rgb);
  using var channels = histogram.Channels();
  string[] names = { "R", "G", "B" };
  for (int c = 0; c < channels.Count; c++) {
    var channel = channels[c];
    using var bins = channel.Bins;
    // 256 bins summed into 8 groups of 32 values
    var groups = Enumerable.Range(0, 8).Select(g => Enumerable.Range(g * 32, 32).Sum(i => (long)bins[i]));
    Console.WriteLine($"{names[c]}: pixels {channel.PixelCount}, mean {(double)channel.PixelSum / channel.PixelCount:F1}, " +
                      $"bins/32: {string.Join(" ", groups)}");
  }
} finally {
  pin.Free();
}
