// Stand-in for Microsoft.Owin.Security and its Infrastructure namespace (not served here): tickets,
// and the tokens that stand for them. A token is a random handle kept with a copy of its ticket in
// this process's memory, so no data protection is needed.
using System;
using System.Collections.Concurrent;
using System.Security.Claims;
using System.Security.Cryptography;

namespace Microsoft.Owin.Security
{
    /// <summary>
    /// Only the expiry is kept; Katana's properties also hold the issue time, a persistence flag
    /// and a free dictionary.
    /// </summary>
    public class AuthenticationProperties
    {
        public DateTimeOffset? ExpiresUtc { get; set; }
    }

    public class AuthenticationTicket
    {
        public AuthenticationTicket(ClaimsIdentity identity, AuthenticationProperties properties)
        {
            Identity = identity;
            Properties = properties;
        }

        public ClaimsIdentity Identity { get; }
        public AuthenticationProperties Properties { get; }
    }

    internal static class TicketStore
    {
        private static readonly ConcurrentDictionary<string, AuthenticationTicket> Tickets = new ConcurrentDictionary<string, AuthenticationTicket>();

        /// <summary>
        /// A token of one purpose (access or refresh) is never read as one of the other.
        /// </summary>
        public static string Protect(string purpose, AuthenticationTicket ticket)
        {
            var bytes = new byte[32];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            string handle = Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            Tickets[purpose + ":" + handle] = Copy(ticket);
            return handle;
        }

        public static AuthenticationTicket Unprotect(string purpose, string handle)
        {
            return handle != null && Tickets.TryGetValue(purpose + ":" + handle, out var ticket) ? Copy(ticket) : null;
        }

        /// <summary>
        /// The copy shares the same ClaimsIdentity object, so a change to it shows in the stored
        /// ticket, unlike Katana, which rebuilds the identity from the token on every read.
        /// </summary>
        private static AuthenticationTicket Copy(AuthenticationTicket ticket)
        {
            return new AuthenticationTicket(ticket.Identity, new AuthenticationProperties { ExpiresUtc = ticket.Properties.ExpiresUtc });
        }
    }
}

namespace Microsoft.Owin.Security.Infrastructure
{
    public abstract class AuthenticationTokenProvider
    {
        public abstract void Create(AuthenticationTokenCreateContext context);
        public abstract void Receive(AuthenticationTokenReceiveContext context);
    }

    public class AuthenticationTokenCreateContext
    {
        private readonly string _purpose;

        public AuthenticationTokenCreateContext(string purpose, AuthenticationTicket ticket)
        {
            _purpose = purpose;
            Ticket = ticket;
        }

        public AuthenticationTicket Ticket { get; }
        public string Token { get; private set; }

        public void SetToken(string tokenValue)
        {
            Token = tokenValue;
        }

        public string SerializeTicket()
        {
            return TicketStore.Protect(_purpose, Ticket);
        }
    }

    public class AuthenticationTokenReceiveContext
    {
        private readonly string _purpose;

        public AuthenticationTokenReceiveContext(string purpose, string token)
        {
            _purpose = purpose;
            Token = token;
        }

        public string Token { get; }
        public AuthenticationTicket Ticket { get; private set; }

        public void DeserializeTicket(string protectedData)
        {
            Ticket = TicketStore.Unprotect(_purpose, protectedData);
        }
    }
}
