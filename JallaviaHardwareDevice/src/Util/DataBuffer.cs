namespace Jallavia.Hardware.Device.Util;

/// <summary>The bytes of one frame, as a camera hands them to its OnFrameCallback.</summary>
public class DataBuffer
{
    public DataBuffer(int size)
    {
        Data = new byte[size];
    }

    /// <summary>Wraps the caller's array without copying it.</summary>
    public DataBuffer(ref byte[] data)
    {
        Data = data;
    }

    /// <summary>A buffer of size bytes, each set to value.</summary>
    public DataBuffer(int size, int value) : this(size)
    {
        Array.Fill(Data, (byte)value);
    }

    public byte[] Data { get; }
}
