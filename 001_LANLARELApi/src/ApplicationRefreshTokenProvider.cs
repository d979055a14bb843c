/*
 * Issues refresh tokens for the OAuth server configured in Startup. Each token is the serialized
 * ticket itself, so Receive only has to deserialize it to rebuild the ticket.
 */
using Microsoft.Owin.Security.Infrastructure;
using System;

namespace LANLAREL.Api
{
    public class ApplicationRefreshTokenProvider : AuthenticationTokenProvider
    {
        public override void Create(AuthenticationTokenCreateContext context)
        {
            // A refresh ticket expires 10 seconds after it is issued.
            int issuedSec = 10;

            context.Ticket.Properties.ExpiresUtc = new DateTimeOffset(DateTime.Now.AddSeconds(issuedSec));
            context.SetToken(context.SerializeTicket());
        }

        public override void Receive(AuthenticationTokenReceiveContext context)
        {
            context.DeserializeTicket(context.Token);
        }
    }
}
