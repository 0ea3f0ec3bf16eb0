using System.Runtime.InteropServices;
using peak.ipl;

/// <summary>Images with given pixel bytes, and the bytes of an image, for the peak.ipl tests.</summary>
static class TestImages {
  public static Image Make(PixelFormatName format, uint width, uint height, params byte[] bytes) {
    var image = new Image(format, width, height);
    Marshal.Copy(bytes, 0, image.Data(), bytes.Length);
    return image;
  }

  public static byte[] Bytes(Image image) {
    var bytes = new byte[image.ByteCount()];
    Marshal.Copy(image.Data(), bytes, 0, bytes.Length);
    return bytes;
  }

  /// <summary>A fresh folder under the temp folder, for one test.</summary>
  public static string TempFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ipl-tests-" + Guid.NewGuid())).FullName;
}
