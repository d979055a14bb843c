/*
 * Reply envelope: the outcome flag, the result on success, the message on error.
 */
using LANLAREL.Core.Enums;

namespace LANLAREL.Core.Models
{
    public class ResponseObject<T>
    {
        public ResponseType ResponseType { get; set; }
        public T ResultSet { get; set; }
        public string Message { get; set; }
    }
}
