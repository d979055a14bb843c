/*
 * Central error logging through NLog. Before each error is written, it sets policy, login, machine
 * and message values in NLog's MappedDiagnosticsContext so that layouts can include them.
 */
using LANLAREL.Core.Enums;
using LANLAREL.Core.Models;
using NLog;
using System;

namespace LANLAREL.Api.Helpers
{
    public static class ServerExceptions
    {
        private static Logger logger;

        static ServerExceptions()
        {
            logger = LogManager.GetCurrentClassLogger();
        }

        public static void Log(Exception ex, ExceptionHandlingPolicy policy =  ExceptionHandlingPolicy.Low, string message = "")
        {
            try
            {
                // When no user is set, UserContext.User? leaves the LoginId value null.
                MappedDiagnosticsContext.Set("Policy", policy.ToString());
                MappedDiagnosticsContext.Set("LoginId", UserContext.User?.user_account_name);
                MappedDiagnosticsContext.Set("Machine", "APPSR");
                MappedDiagnosticsContext.Set("Message", message);

                switch (policy)
                {
                    case ExceptionHandlingPolicy.Low:
                        break;
                    case ExceptionHandlingPolicy.Medium:
                        break;
                    case ExceptionHandlingPolicy.High:
                        break;
                    case ExceptionHandlingPolicy.Critical:
                        break;
                }

                // Every policy reaches this same Error call. Any exception raised while logging is
                // swallowed, so Log never throws back into the catch blocks that call it.
                logger.Error(ex, message);
            }
            catch
            {

            }
        }
    }
}
