/*
 * Outcome flag of ResponseObject: Success is 0 and so the default, Error is 1.
 */
namespace LANLAREL.Core.Enums
{
    public enum ResponseType
    {
        Success,
        Error
    }
}
