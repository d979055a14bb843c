/*
 * Generic envelope that wraps one incoming value of type T in Object.
 */
namespace LANLAREL.Core.Models
{
    public class RequestObject<T>
    {
        public T Object { get; set; }
    }
}
