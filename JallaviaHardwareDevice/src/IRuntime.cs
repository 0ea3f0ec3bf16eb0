namespace Jallavia.Hardware.Device;

/// <summary>
/// The loading program's side, handed to every device it creates. The plug-ins here only pass it
/// on to their base class and call none of its services, so it declares none.
/// </summary>
public interface IRuntime
{
}
