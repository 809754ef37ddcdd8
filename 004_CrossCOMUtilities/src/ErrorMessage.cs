/*
 * Declares an internal class named ErrorMessage that has no members.
 */
namespace CrossCOM.Utilities
{
    class ErrorMessage
    {
    }
}
