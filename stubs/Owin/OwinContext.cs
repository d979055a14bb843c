// Stand-in for Katana's Microsoft.Owin request and response types (Microsoft.Owin is not served
// here): one HTTP exchange, with the request body buffered.
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;

namespace Microsoft.Owin
{
    public class OwinContext
    {
        public OwinRequest Request { get; } = new OwinRequest();
        public OwinResponse Response { get; } = new OwinResponse();
    }

    public class OwinRequest
    {
        private NameValueCollection _form;

        public string Method { get; set; }
        public Uri Uri { get; set; }
        public string Path => Uri.AbsolutePath;
        public NameValueCollection Headers { get; set; } = new NameValueCollection();
        public byte[] Body { get; set; } = new byte[0];
        /// <summary>
        /// Set by bearer authentication; null when the request carries no valid token.
        /// </summary>
        public ClaimsPrincipal User { get; set; }

        /// <summary>
        /// The url-encoded form of the body, parsed once; later calls get the same collection.
        /// (System.Web's parser is not used: on Mono it switches the process to web configuration.)
        /// </summary>
        public Task<NameValueCollection> ReadFormAsync()
        {
            if (_form == null)
            {
                _form = new NameValueCollection();
                foreach (string pair in Encoding.UTF8.GetString(Body).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = pair.Split(new[] { '=' }, 2);
                    _form.Add(Decode(parts[0]), parts.Length > 1 ? Decode(parts[1]) : "");
                }
            }
            return Task.FromResult(_form);
        }

        private static string Decode(string value)
        {
            return Uri.UnescapeDataString(value.Replace('+', ' '));
        }
    }

    public class OwinResponse
    {
        public int StatusCode { get; set; } = 200;
        public NameValueCollection Headers { get; } = new NameValueCollection();
        public byte[] Body { get; set; } = new byte[0];

        public void WriteJson(object value)
        {
            Headers["Content-Type"] = "application/json;charset=UTF-8";
            Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
        }
    }

    public class PathString
    {
        public PathString(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
