/*
 * Names the two focusers on one hub, numbered 0 and 1.
 */
namespace CrossCOM.Focuser.API
{
    public enum Focusers
        : int
    {
        Focuser1 = 0,
        Focuser2 = 1
    }
}
