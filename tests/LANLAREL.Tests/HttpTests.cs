/*
 * Starts the application's OWIN Startup on a free loopback port once for the whole class, then
 * drives it over HTTP. The tests cover the token endpoint, the setup, report and account
 * controllers, CORS and error logging. Host owns the server and the shared HttpClient, and the
 * IClassFixture gives every HttpTests instance the same Host. Most tests seed a TestDatabase with
 * Seed, sign in through Token, then post JSON with the bearer token and unwrap the reply with
 * Answer. Tokens outlive the database they were issued on, so each test signs in again after
 * seeding.
 */
using Microsoft.Owin.Hosting;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace LANLAREL.Tests
{
    /// <summary>
    /// The real Startup served by the stand-in host on a loopback port.
    /// </summary>
    public sealed class Host : IDisposable
    {
        private readonly IDisposable _server;

        public Host()
        {
            // Binding to port 0 makes the OS choose a free port; the probe is stopped so WebApp
            // can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = WebApp.Start<Api.Startup>($"http://localhost:{port}/");
            Client = new HttpClient { BaseAddress = new Uri($"http://localhost:{port}/") };
        }

        public HttpClient Client { get; }

        public void Dispose()
        {
            // The client is released first, before the server it talks to is shut down.
            Client.Dispose();
            _server.Dispose();
        }
    }

    public class HttpTests : IClassFixture<Host>
    {
        /// <summary>
        /// The admin role has menu rights, the user nor has no role, and the user emp has a role
        /// with an empty menu. Gone is deleted, and Panadol (rate 2) has 100 bought before the
        /// report period and 30 sold inside it.
        /// </summary>
        private const string Seed =
            "INSERT INTO UserGroup VALUES (1, 'Admin', 'setup,report', NULL), (2, 'Empty', '', NULL);" +
            "INSERT INTO User VALUES (1, 'Ali', 'ali', 'secret', 1), (2, 'Nor', 'nor', 'x', NULL), (3, 'Emp', 'emp', 'x', 2);" +
            "INSERT INTO Organization VALUES ('Lanlarel Distributors');" +
            "INSERT INTO Company (comp_id, comp_name, del) VALUES (1, 'Beta', 0), (2, 'Alpha', 0), (3, 'Gone', 1); INSERT INTO tblCompGroup VALUES (10, 1, 'Tabs');" +
            "INSERT INTO Product VALUES (1, 'P1', 'Panadol', 1, 10, 2);" +
            "INSERT INTO PurchaseLine VALUES (1, '2024-01-05 00:00:00'); INSERT INTO PurchaseDetail VALUES (1, 1, 1, 100, 0);" +
            "INSERT INTO InvoiceLine VALUES (1, '2024-02-10 00:00:00'); INSERT INTO InvoiceDetail VALUES (1, 1, 1, 30, 0, 0, 0);";

        private readonly HttpClient _client;

        public HttpTests(Host host)
        {
            _client = host.Client;
            // The client is shared by every test in the class, so any default Authorization header
            // left on it is cleared; tokens are sent per request in Post instead.
            _client.DefaultRequestHeaders.Authorization = null;
        }

        /// <summary>
        /// Returns the raw response without checking its status, so the rejection tests can inspect
        /// 400 replies.
        /// </summary>
        private HttpResponseMessage TokenResponse(string form) =>
            _client.PostAsync("oauth/token", new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded")).Result;

        /// <summary>
        /// By default, signs in the seeded admin account on profile LANLAREL and fails the test
        /// unless the token endpoint answers 200.
        /// </summary>
        private JObject Token(string form = "grant_type=password&username=ali&password=secret&profile=LANLAREL")
        {
            var response = TokenResponse(form);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        private HttpResponseMessage Post(string path, string json = "{}", string token = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
            if (token != null)
            {
                request.Headers.Add("Authorization", "Bearer " + token);
            }
            return _client.SendAsync(request).Result;
        }

        /// <summary>
        /// The controllers answer JSON text as a JSON string.
        /// </summary>
        private static JToken Answer(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The outer parse yields a JSON string whose text is parsed again, so a reply that is
            // not a string fails at Value<string>.
            return JToken.Parse(JToken.Parse(response.Content.ReadAsStringAsync().Result).Value<string>());
        }

        /// <summary>
        /// Signs in anew on every call, so each request carries a token issued against the current
        /// test's database.
        /// </summary>
        private JToken SignedIn(string path, string json = "{}") => Answer(Post(path, json, (string)Token()["access_token"]));

        [Fact]
        public void ReadProfilesListsTheConnectionStrings()
        {
            // Needs neither a token nor a seeded database.
            var response = _client.GetAsync("api/account/readprofiles").Result;
            Assert.Equal(new[] { "LANLAREL", "LANLAREL_BRANCH" }, Answer(response).Values<string>());
        }

        [Fact]
        public void SignInIssuesTokensAndRejectsWhatItMust()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                var token = Token();
                Assert.Equal("bearer", (string)token["token_type"]);
                // 86400 seconds, which is one day of access-token lifetime.
                Assert.Equal(86400, (int)token["expires_in"]);
                Assert.NotNull((string)token["refresh_token"]);

                // Each key is the form after grant_type. A blank password, a wrong password and an
                // unknown profile all give the same message, a user without a group is refused,
                // and so is a role whose menu is empty.
                var rejections = new Dictionary<string, string>
                {
                    { "username=ali&password=&profile=LANLAREL", "Provided Username and Password is incorrect" },
                    { "username=ali&password=wrong&profile=LANLAREL", "Provided Username and Password is incorrect" },
                    { "username=nor&password=x&profile=LANLAREL", "Role is not assigned" },
                    { "username=emp&password=x&profile=LANLAREL", "Roles has no rights" },
                    { "username=ali&password=secret&profile=UNKNOWN", "Provided Username and Password is incorrect" },
                };
                foreach (var rejection in rejections)
                {
                    var response = TokenResponse("grant_type=password&" + rejection.Key);
                    Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                    var error = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                    Assert.Equal("Authentication", (string)error["error"]);
                    // StartsWith allows the description to carry more text after the expected
                    // message.
                    Assert.StartsWith(rejection.Value, (string)error["error_description"]);
                }
            }
        }

        [Fact]
        public void RefreshTokenGivesANewAccessTokenForTenSeconds()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                var signIn = Token();
                // A refresh-token grant must issue a different access token that still identifies
                // the same account.
                var refreshed = Token("grant_type=refresh_token&refresh_token=" + signIn["refresh_token"]);
                Assert.NotEqual((string)signIn["access_token"], (string)refreshed["access_token"]);
                Assert.Equal("ali", (string)Answer(Post("api/setup/userprofile", token: (string)refreshed["access_token"]))["user_account_name"]);

                // An access token offered as a refresh token is rejected with 400.
                Assert.Equal(HttpStatusCode.BadRequest, TokenResponse("grant_type=refresh_token&refresh_token=" + signIn["access_token"]).StatusCode);
                // Waits past the ten-second lifetime of the refreshed pair's refresh token, which
                // must then be refused with invalid_grant.
                Thread.Sleep(TimeSpan.FromSeconds(11));
                var expired = TokenResponse("grant_type=refresh_token&refresh_token=" + refreshed["refresh_token"]);
                Assert.Equal("invalid_grant", (string)JObject.Parse(expired.Content.ReadAsStringAsync().Result)["error"]);
            }
        }

        [Fact]
        public void UserProfileCarriesTheDistributorsName()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                var ali = (string)Token()["access_token"];
                // Another user signs in after Ali, on the other profile.
                string branch = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "LANLAREL_BRANCH.db");
                // VACUUM INTO copies the seeded database. The copy gets a different head1, and nor
                // is given group 1 so that the sign-in below succeeds.
                db.Execute($"VACUUM INTO '{branch}'; ATTACH '{branch}' AS branch; UPDATE branch.Organization SET head1 = 'Branch'; UPDATE branch.User SET group_id = 1 WHERE user_id = 2; DETACH branch;");
                Token("grant_type=password&username=nor&password=x&profile=LANLAREL_BRANCH");

                // The token issued before the branch sign-in still reports the first profile's
                // organisation name, so the profile answer depends on the token and not on the
                // latest sign-in.
                var profile = Answer(Post("api/setup/userprofile", token: ali));
                Assert.Equal("Ali", (string)profile["user_name"]);
                Assert.Equal("Admin", (string)profile["UserGroup"]["group_name"]);
                Assert.Equal("Lanlarel Distributors", (string)profile["dist_name"]);
                // The password is absent from the JSON, not just empty.
                Assert.Null(profile["user_password"]);
            }
        }

        [Fact]
        public void ReadUsersTakesTheRequestObject()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                // An empty Object sets no filter fields, so every user comes back, ordered by
                // user_name.
                Assert.Equal(new[] { "Ali", "Emp", "Nor" }, SignedIn("api/setup/readusers", "{\"Object\":{}}")["ResultSet"].Select(u => (string)u["user_name"]));
                var users = SignedIn("api/setup/readusers", "{\"Object\":{\"user_id\":3}}")["ResultSet"];
                // User 3's role is included even though it has no menu rights.
                Assert.Equal("Empty", (string)users.Single()["UserGroup"]["group_name"]);
                Assert.Equal("Ali", (string)SignedIn("api/setup/readusers", "{\"Object\":{\"user_password\":\"secret\"}}")["ResultSet"].Single()["user_name"]);
                // The password is left out of each user in the result set as well.
                Assert.Null(users.Single()["user_password"]);
            }
        }

        [Fact]
        public void ReadUserRolesListsTheRoles()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                Assert.Equal(new[] { "Admin", "Empty" }, SignedIn("api/setup/readuserroles")["ResultSet"].Select(r => (string)r["group_name"]));
            }
        }

        [Fact]
        public void CompaniesListsTheCompaniesWithTheirGroups()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                var companies = SignedIn("api/setup/companies");
                Assert.Equal(new[] { "Alpha", "Beta" }, companies.Select(c => (string)c["comp_name"]));
                // companies[1] is Beta, the only company with a group.
                Assert.Equal(10, (int)companies[1]["tblCompGroups"].Single()["group_Id"]);
            }
        }

        [Fact]
        public void SsrDataAnswersTheReportRows()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                var rows = SignedIn("api/report/ssrdata", "{\"comp_ids\":\"1\",\"group_ids\":\"\",\"from_date\":\"2024-02-01\",\"to_date\":\"2024-02-29\"}");
                var row = rows.Single();
                // The opening stock is the 100 bought before the period, the sale value is 30 sold
                // × rate 2 = 60, and the closing stock is 100 − 30 = 70.
                Assert.Equal(("Panadol", 100, 30, 60m, 70), ((string)row["prod_name"], (int)row["op_stock"], (int)row["sale_qty"], (decimal)row["sale_val"], (int)row["cl_stock"]));
            }
        }

        [Fact]
        public void SetupAndReportNeedAValidToken()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                // A valid sign-in exists first, so the 401 answers below come from the missing or
                // bad token and not from an empty user table.
                Token();
                foreach (var path in new[] { "api/setup/companies", "api/report/ssrdata" })
                {
                    Assert.Equal(HttpStatusCode.Unauthorized, Post(path).StatusCode);
                    Assert.Equal(HttpStatusCode.Unauthorized, Post(path, token: "not-a-token").StatusCode);
                }
            }
        }

        [Fact]
        public void CorsAllowsEveryOrigin()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "api/account/readprofiles");
            request.Headers.Add("Origin", "http://client.example");
            var response = _client.SendAsync(request).Result;
            // The caller's origin is echoed back rather than answered with a wildcard.
            Assert.Equal("http://client.example", response.Headers.GetValues("Access-Control-Allow-Origin").Single());

            var preflight = new HttpRequestMessage(HttpMethod.Options, "api/setup/companies");
            preflight.Headers.Add("Origin", "http://client.example");
            preflight.Headers.Add("Access-Control-Request-Method", "POST");
            preflight.Headers.Add("Access-Control-Request-Headers", "authorization");
            // A preflight for a protected path is answered 200 without a token, and it reflects
            // the requested method and header.
            response = _client.SendAsync(preflight).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("POST", response.Headers.GetValues("Access-Control-Allow-Methods").Single());
            Assert.Equal("authorization", response.Headers.GetValues("Access-Control-Allow-Headers").Single());
        }

        [Fact]
        public void ErrorsAreLoggedThroughNLog()
        {
            using (var db = new TestDatabase())
            {
                db.Execute(Seed);
                string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "errors.log");
                // The log is removed first so that only lines written by this test are searched.
                File.Delete(log);
                // The body {} carries no Object, which is expected to log a NullReferenceException
                // tagged with the signed-in account.
                SignedIn("api/setup/readusers");
                Assert.Contains("|Low|ali|APPSR||System.NullReferenceException", File.ReadAllText(log));
                // Leaving out profile makes building the profile's services fail, and that failure
                // text reaches error_description.
                var response = TokenResponse("grant_type=password&username=ali&password=secret");
                Assert.StartsWith("Error while building type", (string)JObject.Parse(response.Content.ReadAsStringAsync().Result)["error_description"]);
                // Single requires exactly one Security line, so the failed sign-in is logged once.
                Assert.Contains("|Security||APPSR||StructureMap.Building.StructureMapBuildException", File.ReadAllLines(log).Single(line => line.Contains("|Security|")));
            }
        }
    }
}
