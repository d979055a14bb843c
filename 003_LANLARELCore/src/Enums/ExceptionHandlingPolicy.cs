/*
 * Five policy levels whose default underlying values run from Low 0 to Security 4.
 */
namespace LANLAREL.Core.Enums
{
    public enum ExceptionHandlingPolicy
    {
        Low,
        Medium,
        High,
        Critical,
        Security
    }
}
