// Example of the camera library (peak): lists the devices of a producer file, opens the first, prints
// some node values, sets ExposureTime and grabs buffers.
// Usage: dotnet run --project examples/Peak -- <producer file> [buffers] [exposure time in us]
using peak;
using peak.core;

// Opens the first device found through the producer file given as the first argument, prints some
// of its nodes, sets ExposureTime and then grabs the requested number of buffers.
// Library.Initialize comes before any other peak call, and the finally block closes the library on
// every exit, including the early return when no device is found. Buffers are allocated, announced
// and queued before acquisition starts. Each finished buffer is queued again, and after stopping,
// the stream is flushed and every announced buffer is revoked.
if (args.Length == 0) {
  Console.WriteLine("Usage: dotnet run --project examples/Peak -- <producer file> [buffers] [exposure time in us]");
  // Exit codes: 2 for wrong usage, 1 when no device is found, 0 after a full run.
  return 2;
}
int count = args.Length > 1 ? int.Parse(args[1]) : 5;
double exposure = args.Length > 2 ? double.Parse(args[2]) : 5000;

Library.Initialize();
try {
  Console.WriteLine($"peak {Library.Version()}");
  var manager = DeviceManager.Instance();
  manager.AddProducerLibrary(Path.GetFullPath(args[0]));
  // The policy keeps Update to the producer added above, and the callback prints each update error
  // instead of ending the run.
  manager.Update(DeviceManager.UpdatePolicy.DontScanEnvironmentForProducerLibraries, error => Console.WriteLine($"update error: {error}"));
  var devices = manager.Devices();
  foreach (var descriptor in devices)
    Console.WriteLine($"device {descriptor.SerialNumber()}: {descriptor.ModelName()} on {descriptor.ParentInterface().DisplayName()}");
  if (devices.Count == 0)
    return 1;

  using var device = devices[0].OpenDevice(DeviceAccessType.Control);
  var nodes = device.RemoteDevice().NodeMaps()[0];
  foreach (var name in new[] { "Width", "Height", "PayloadSize" })
    Console.WriteLine($"{name} = {nodes.FindNodeInteger(name).Value()}");
  Console.WriteLine($"PixelFormat = {nodes.FindNodeEnumeration("PixelFormat").CurrentEntry().SymbolicValue()}");
  var exposureTime = nodes.FindNodeFloat("ExposureTime");
  exposureTime.SetValue(exposure);
  Console.WriteLine($"ExposureTime = {exposureTime.Value()} {exposureTime.Unit()}, AcquisitionFrameRate = {nodes.FindNodeFloat("AcquisitionFrameRate").Value()} Hz");

  using var stream = device.DataStreams()[0].OpenDataStream();
  var payload = (uint)nodes.FindNodeInteger("PayloadSize").Value();
  // Only the minimum number of buffers is announced, so a count larger than that works only
  // because the loop below requeues each buffer.
  for (var i = 0; i < stream.NumBuffersAnnouncedMinRequired(); i++)
    stream.QueueBuffer(stream.AllocAndAnnounceBuffer(payload, IntPtr.Zero));
  stream.StartAcquisition();
  nodes.FindNodeCommand("AcquisitionStart").Execute();
  for (var i = 0; i < count; i++) {
    var buffer = stream.WaitForFinishedBuffer(1000);
    Console.WriteLine($"buffer {i + 1}: frame {buffer.FrameID()}, {buffer.Size()} bytes, {buffer.Width()}x{buffer.Height()}");
    // Queuing the buffer again hands it back to the stream for a later frame.
    stream.QueueBuffer(buffer);
  }
  // Teardown runs in reverse order of the start: the camera command, then the stream, then Flush
  // with DiscardAll, before each announced buffer is revoked.
  nodes.FindNodeCommand("AcquisitionStop").Execute();
  stream.StopAcquisition();
  stream.Flush(DataStreamFlushMode.DiscardAll);
  foreach (var buffer in stream.AnnouncedBuffers())
    stream.RevokeBuffer(buffer);
  return 0;
} finally {
  Library.Close();
}
