/*
 * OWIN startup. It builds the container, enables CORS, installs the OAuth token endpoint and
 * bearer authentication, then mounts Web API, and finally sets the JSON defaults used by every
 * JsonConvert call.
 */
using Microsoft.Owin;
using Microsoft.Owin.Cors;
using Microsoft.Owin.Security.OAuth;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Owin;
using System;
using System.Web.Http;

namespace LANLAREL.Api
{
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            // This must run first, because controllers and the OAuth provider resolve their
            // services from the container.
            LANLAREL.Api.StructureMap.ConfigureStructureMap();

            HttpConfiguration config = new HttpConfiguration();

            // Registered before OAuth so the token endpoint also answers cross-origin requests.
            app.UseCors(CorsOptions.AllowAll);

            // Bearer authentication is added before UseWebApi, so [Authorize] sees the identity
            // rebuilt from the token.
            ConfigureOAuth(app);

            WebApiConfig.Register(config);

            app.UseWebApi(config);

            JsonSerializerSettings jsonSerializerSetting = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore, //To solve many to many relationship error
                Error = (sender, args) => { args.ErrorContext.Handled = true; },
            };//at startup

            // Serialization errors are marked handled, so a failing member is skipped instead of
            // failing the whole response.
            JsonConvert.DefaultSettings = () => jsonSerializerSetting;//at startup
        }

        private void ConfigureOAuth(IAppBuilder app)
        {
            // Access tokens last one day, while refresh tokens get the 10 seconds set in
            // ApplicationRefreshTokenProvider.
            OAuthAuthorizationServerOptions option = new OAuthAuthorizationServerOptions()
            {
                TokenEndpointPath = new PathString("/oauth/token"),

                Provider = new OAuthProvider(),

                RefreshTokenProvider = new ApplicationRefreshTokenProvider(),

                AccessTokenExpireTimeSpan = TimeSpan.FromDays(1),
                AllowInsecureHttp = true,
            };

            app.UseOAuthAuthorizationServer(option);

            app.UseOAuthBearerAuthentication(new OAuthBearerAuthenticationOptions());
        }
    }
}
