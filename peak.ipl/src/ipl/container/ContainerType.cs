/*
 * Names container formats; Avi, the only member, is zero and so the default.
 */
namespace peak.ipl.container
{
    public enum ContainerType
    {
        Avi = 0,
    }
}
