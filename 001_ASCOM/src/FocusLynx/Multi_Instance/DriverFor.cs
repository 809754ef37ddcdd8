/*
 * Names a hub's two focusers; ServedClassName shows these values.
 */
namespace ASCOM.FocusLynx.Multi_Instance
{
    enum DriverFor
    {
        Focuser1 = 1,
        Focuser2 = 2
    }
}
