/*
 * OAuth server provider for the password grant. It accepts every client and then checks the
 * username and password by querying users through ISetupService. Login is refused when no user
 * matches, when the user has no group, or when the group's menu is blank. On success it issues an
 * identity carrying the profile key and the user serialized as JSON, which BaseController reads
 * back on later requests. Any exception rejects the login, returns the exception message as the
 * error and is logged under the Security policy.
 */
using LANLAREL.Api.Helpers;
using LANLAREL.Api.Interfaces;
using LANLAREL.Core.Enums;
using LANLAREL.Core.Models;
using LANLAREL.DataAccess.Model;
using Microsoft.Owin.Security.OAuth;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace LANLAREL.Api
{
    public class OAuthProvider : OAuthAuthorizationServerProvider
    {
        /// <summary>
        /// Validates every request at the client step, so only the credential checks in
        /// GrantResourceOwnerCredentials decide the outcome.
        /// </summary>
        public override async Task ValidateClientAuthentication(OAuthValidateClientAuthenticationContext context)
        {
            context.Validated();
        }

        public override async Task GrantResourceOwnerCredentials(OAuthGrantResourceOwnerCredentialsContext context)
        {
            try
            {
                // The profile key is stored before any check runs, so ServerContext.ProfileKey is
                // set even when the login is later rejected.
                ServerContext.ProfileKey = (await context.Request.ReadFormAsync())["profile"];

                // Rejecting blanks here also guarantees that both the name and password filters
                // are applied in GetAllUsers.
                if (string.IsNullOrWhiteSpace(context.UserName) || string.IsNullOrWhiteSpace(context.Password))
                {
                    context.SetError("Authentication", "Provided Username and Password is incorrect");

                    context.Rejected();
                    return;
                }

                ISetupService setupService = StructureMap.GetInstance<ISetupService>();

                RequestObject<Core.Dto.UserProfileDto> reqtObj = new RequestObject<Core.Dto.UserProfileDto>();

                reqtObj.Object = new Core.Dto.UserProfileDto()
                {
                    user_account_name = context.UserName,
                    user_password = context.Password,
                };

                // Returns users matching both the account name and the password, ordered by
                // user_name. An error inside the service comes back as a non-Success response
                // rather than as an exception.
                var result = setupService.GetAllUsers(reqtObj);

                if (result != null && result.ResponseType == Core.Enums.ResponseType.Success)
                {
                    // A null ResultSet makes the comparison false, so that case falls to the same
                    // rejection as no match.
                    if (result.ResultSet?.Count() > 0)
                    {
                        // When several users match, the first one by user_name is used.
                        ServerContext.User = result.ResultSet.FirstOrDefault();
                        
                        if (ServerContext.User.UserGroup == null)
                        {
                            context.SetError("Authentication", "Role is not assigned");

                            context.Rejected();
                            return;
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(ServerContext.User.UserGroup.menu))
                            {
                                context.SetError("Authentication", "Roles has no rights");

                                context.Rejected();
                                return;
                            }
                        }
                        var claims = new ClaimsIdentity(context.Options.AuthenticationType);
                        // The token carries its user and profile, so each call acts as its own user.
                        claims.AddClaim(new Claim("profile", ServerContext.ProfileKey));
                        claims.AddClaim(new Claim(ClaimTypes.UserData, JsonConvert.SerializeObject(ServerContext.User)));

                        context.Validated(claims);
                    }
                    else
                    {
                        context.SetError("Authentication", "Provided Username and Password is incorrect");

                        context.Rejected();
                    }
                }
                else
                {
                    context.SetError("Authentication", "Provided Username and Password is incorrect");

                    context.Rejected();
                }
            }
            catch (Exception ex)
            {
                // The exception text is sent to the client as the error description.
                context.SetError("Authentication", ex.Message);

                context.Rejected();

                ServerExceptions.Log(ex, ExceptionHandlingPolicy.Security);
            }
        }
    }
}
