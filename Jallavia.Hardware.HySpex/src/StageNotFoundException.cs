/*
 * Exception for when stage detection yields no usable translation stage.
 */
namespace Jallavia.Hardware.HySpex;

public class StageNotFoundException : Exception
{
    public StageNotFoundException(string msg) : base(msg)
    {
    }
}
