/*
 * Names container settings; Framerate, the only member, is also the enum's default value.
 */
namespace peak.ipl.container
{
    public enum ContainerOption
    {
        Framerate = 0,
    }
}
