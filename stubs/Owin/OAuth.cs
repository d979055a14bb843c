// Stand-in for Microsoft.Owin.Security.OAuth (not served here): the token endpoint (password and
// refresh_token grants) and bearer authentication, as Startup and OAuthProvider call them.
using Microsoft.Owin;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Infrastructure;
using Microsoft.Owin.Security.OAuth;
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Microsoft.Owin.Security.OAuth
{
    public class OAuthAuthorizationServerOptions
    {
        public PathString TokenEndpointPath { get; set; }
        public OAuthAuthorizationServerProvider Provider { get; set; }
        public TimeSpan AccessTokenExpireTimeSpan { get; set; } = TimeSpan.FromMinutes(20);
        public bool AllowInsecureHttp { get; set; }
        public AuthenticationTokenProvider RefreshTokenProvider { get; set; }
        public string AuthenticationType { get; set; } = "Bearer";
    }

    /// <summary>
    /// Empty in this stub, so no bearer settings are taken, unlike Katana's options, which carry a
    /// provider, an access token format and an authentication mode.
    /// </summary>
    public class OAuthBearerAuthenticationOptions
    {
    }

    /// <summary>
    /// Abstract with only two members here; Katana's provider is a concrete class with virtual
    /// methods for every token endpoint step, such as GrantRefreshToken, which this stub never
    /// calls.
    /// </summary>
    public abstract class OAuthAuthorizationServerProvider
    {
        public abstract Task ValidateClientAuthentication(OAuthValidateClientAuthenticationContext context);
        public abstract Task GrantResourceOwnerCredentials(OAuthGrantResourceOwnerCredentialsContext context);
    }

    public abstract class OAuthValidatingContext
    {
        protected OAuthValidatingContext(OwinRequest request, OAuthAuthorizationServerOptions options)
        {
            Request = request;
            Options = options;
        }

        public OwinRequest Request { get; }
        public OAuthAuthorizationServerOptions Options { get; }
        public bool IsValidated { get; private set; }
        public string Error { get; private set; }
        public string ErrorDescription { get; private set; }

        public void Validated()
        {
            IsValidated = true;
        }

        public void Rejected()
        {
            IsValidated = false;
        }

        public void SetError(string error, string errorDescription)
        {
            Error = error;
            ErrorDescription = errorDescription;
            Rejected();
        }
    }

    public class OAuthValidateClientAuthenticationContext : OAuthValidatingContext
    {
        public OAuthValidateClientAuthenticationContext(OwinRequest request, OAuthAuthorizationServerOptions options) : base(request, options)
        {
        }
    }

    public class OAuthGrantResourceOwnerCredentialsContext : OAuthValidatingContext
    {
        public OAuthGrantResourceOwnerCredentialsContext(OwinRequest request, OAuthAuthorizationServerOptions options, string userName, string password) : base(request, options)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; }
        public string Password { get; }
        public ClaimsIdentity Identity { get; private set; }

        public void Validated(ClaimsIdentity identity)
        {
            Identity = identity;
            Validated();
        }
    }

    internal static class TokenEndpoint
    {
        public const string AccessToken = "access_token";
        public const string RefreshToken = "refresh_token";

        public static async Task Invoke(OwinContext context, OAuthAuthorizationServerOptions options)
        {
            var form = await context.Request.ReadFormAsync();
            var client = new OAuthValidateClientAuthenticationContext(context.Request, options);
            await options.Provider.ValidateClientAuthentication(client);
            if (!client.IsValidated)
            {
                Reject(context, client.Error ?? "invalid_client", client.ErrorDescription);
                return;
            }

            ClaimsIdentity identity;
            // Only the password and refresh_token grants are handled; other grant types that
            // Katana hands to the provider, such as client_credentials, are refused here with
            // unsupported_grant_type.
            if (form["grant_type"] == "password")
            {
                var grant = new OAuthGrantResourceOwnerCredentialsContext(context.Request, options, form["username"], form["password"]);
                await options.Provider.GrantResourceOwnerCredentials(grant);
                if (!grant.IsValidated)
                {
                    Reject(context, grant.Error ?? "invalid_grant", grant.ErrorDescription);
                    return;
                }
                identity = grant.Identity;
            }
            else if (form["grant_type"] == RefreshToken && options.RefreshTokenProvider != null)
            {
                var receive = new AuthenticationTokenReceiveContext(RefreshToken, form[RefreshToken]);
                options.RefreshTokenProvider.Receive(receive);
                if (receive.Ticket == null || receive.Ticket.Properties.ExpiresUtc < DateTimeOffset.UtcNow)
                {
                    Reject(context, "invalid_grant", null);
                    return;
                }
                identity = receive.Ticket.Identity;
            }
            else
            {
                Reject(context, "unsupported_grant_type", null);
                return;
            }

            // The ticket carries only an expiry; Katana also records the issue time on the tickets
            // it issues.
            var ticket = new AuthenticationTicket(identity, new AuthenticationProperties { ExpiresUtc = DateTimeOffset.UtcNow + options.AccessTokenExpireTimeSpan });
            var answer = new Dictionary<string, object>
            {
                { AccessToken, TicketStore.Protect(AccessToken, ticket) },
                { "token_type", "bearer" },
                { "expires_in", (long)options.AccessTokenExpireTimeSpan.TotalSeconds },
            };
            if (options.RefreshTokenProvider != null)
            {
                var create = new AuthenticationTokenCreateContext(RefreshToken, ticket);
                options.RefreshTokenProvider.Create(create);
                if (create.Token != null)
                {
                    answer[RefreshToken] = create.Token;
                }
            }
            context.Response.WriteJson(answer);
        }

        private static void Reject(OwinContext context, string error, string description)
        {
            context.Response.StatusCode = 400;
            context.Response.WriteJson(new Dictionary<string, string> { { "error", error }, { "error_description", description } });
        }
    }
}

namespace Owin
{
    public static class OAuthExtensions
    {
        public static IAppBuilder UseOAuthAuthorizationServer(this IAppBuilder app, OAuthAuthorizationServerOptions options)
        {
            return app.Use((context, next) =>
                context.Request.Method == "POST" && context.Request.Path == options.TokenEndpointPath.Value
                    && (options.AllowInsecureHttp || context.Request.Uri.Scheme == Uri.UriSchemeHttps)
                ? TokenEndpoint.Invoke(context, options)
                : next());
        }

        /// <summary>
        /// A valid, unexpired access token in "Authorization: Bearer" makes the request's user.
        /// </summary>
        public static IAppBuilder UseOAuthBearerAuthentication(this IAppBuilder app, OAuthBearerAuthenticationOptions options)
        {
            // No challenge is added to 401 replies here, while Katana's bearer middleware adds a
            // WWW-Authenticate: Bearer header.
            return app.Use((context, next) =>
            {
                string header = context.Request.Headers["Authorization"];
                if (header != null && header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                {
                    var ticket = TicketStore.Unprotect(TokenEndpoint.AccessToken, header.Substring(7).Trim());
                    if (ticket != null && ticket.Properties.ExpiresUtc > DateTimeOffset.UtcNow)
                    {
                        context.Request.User = new ClaimsPrincipal(ticket.Identity);
                    }
                }
                return next();
            });
        }
    }
}
