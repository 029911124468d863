// Stand-in for the servers the app talks to: the web sign-in and web pages, the insurer's account
// API, the app's own API and the Fitbit Web API, in one program on 127.0.0.1 with state in memory.
// This file is the host's own part: start/stop, the signed-in user and token expiry for tests.
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.RetryPolicies;

namespace BelveDex.StandIn
{
    public partial class StandInServer : IDisposable
    {
        public State State { get; private set; }
        /// <summary>The bound base URL, e.g. http://127.0.0.1:5080 (no trailing slash).</summary>
        public string BaseUrl { get; private set; }
        WebApplication m_App;
        string m_strSeedPath;
        /// <summary>For tests: runs before each request is answered, e.g. to drop its connection (HttpContext.Abort).</summary>
        public Action<HttpContext> BeforeRequest;

        static readonly JsonSerializerOptions m_Json = new JsonSerializerOptions { PropertyNamingPolicy = null, PropertyNameCaseInsensitive = true, IncludeFields = true };

        /// <summary>
        /// Starts the server on 127.0.0.1 (port 0 picks a free one) with the state seeded from the
        /// file. As a program (blnProgram) it logs and stops on Ctrl+C/SIGTERM; in-process it leaves
        /// the process's signals alone.
        /// </summary>
        public static StandInServer Start(string strSeedPath, int intPort = 0, string strSignedInEmail = null, bool blnProgram = false)
        {
            var server = new StandInServer { State = State.Load(strSeedPath), m_strSeedPath = strSeedPath };
            if (strSignedInEmail != null)
            {
                server.State.SignedInEmail = strSignedInEmail;
            }
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls("http://127.0.0.1:" + intPort);
            builder.Logging.ClearProviders();
            if (blnProgram)
            {
                builder.Logging.AddSimpleConsole(o => o.SingleLine = true).AddFilter("Microsoft", LogLevel.Warning);
            }
            else
            {
                builder.Services.AddSingleton<IHostLifetime, InProcessLifetime>();
            }
            var app = builder.Build();
            server.m_App = app;
            app.Use(async (context, next) =>
            {
                server.BeforeRequest?.Invoke(context);
                if (!context.RequestAborted.IsCancellationRequested) await next();
            });
            server.MapPages(app);
            server.MapAccountApi(app);
            server.MapAppApi(app);
            server.MapFitbitApi(app);
            server.MapControl(app);
            app.StartAsync().GetAwaiter().GetResult();
            server.BaseUrl = app.Urls.First().TrimEnd('/');
            CreateImagesContainer();
            return server;
        }

        /// <summary>
        /// The back end's blob storage (BELVEDEX_STORAGE; Azurite here) keeps the members' pictures in
        /// its "appimages" container, which the app uploads into: it is made when missing. With the
        /// storage not running there is none, and uploads fail.
        /// </summary>
        static void CreateImagesContainer()
        {
            string strStorage = Environment.GetEnvironmentVariable("BELVEDEX_STORAGE");
            if (strStorage == null)
            {
                return;
            }
            try
            {
                Microsoft.WindowsAzure.Storage.CloudStorageAccount.Parse(strStorage).CreateCloudBlobClient().GetContainerReference("appimages")
                    .CreateIfNotExistsAsync(BlobContainerPublicAccessType.Off, new BlobRequestOptions { RetryPolicy = new NoRetry() }, null).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Stand-in server: no blob storage at BELVEDEX_STORAGE: " + e.Message);
            }
        }

        /// <summary>Sets who the sign-in page signs in.</summary>
        public void SignIn(string strEmail, bool blnWithScope = false)
        {
            lock (State.Lock)
            {
                State.SignedInEmail = strEmail;
                State.SignInWithScope = blnWithScope;
            }
        }

        /// <summary>Back to the seeded state, as when the program starts.</summary>
        public void Reset()
        {
            State = State.Load(m_strSeedPath);
            BeforeRequest = null;
        }

        /// <summary>Expires the user's current access tokens of one kind: account, app or fitbit.</summary>
        public int ExpireTokens(string strEmail, string strKind = "account") => State.ExpireTokens(strEmail, strKind);

        /// <summary>Blocks until the program is asked to stop (Ctrl+C or SIGTERM).</summary>
        public void WaitForShutdown() => m_App.WaitForShutdownAsync().GetAwaiter().GetResult();

        class InProcessLifetime : IHostLifetime
        {
            public Task WaitForStartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
            public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        }

        public void Dispose()
        {
            m_App?.StopAsync().GetAwaiter().GetResult();
            (m_App as IDisposable)?.Dispose();
            m_App = null;
        }

        static IResult J(object o, int intStatus = 200) => Results.Json(o, m_Json, statusCode: intStatus);

        static async Task<T> Body<T>(HttpRequest request) => await JsonSerializer.DeserializeAsync<T>(request.Body, m_Json);

        static string Bearer(HttpRequest request)
        {
            string strAuth = request.Headers.Authorization.ToString();
            return strAuth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? strAuth.Substring(7).Trim() : null;
        }

        /// <summary>Looks up the bearer token: (email, null) when good, (null, "expired"/"invalid") otherwise.</summary>
        (string Email, string Error) Caller(HttpRequest request, string strKind)
        {
            string strToken = Bearer(request);
            lock (State.Lock)
            {
                if (strToken == null || !State.AccessTokens.TryGetValue(strToken, out var token) || token.Kind != strKind)
                {
                    return (null, "invalid");
                }
                return token.Expired ? (null, "expired") : (token.Email, null);
            }
        }

        static string Base(HttpRequest request) => request.Scheme + "://" + request.Host;

        static string Html(string strTitle, string strBody) =>
            "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + System.Net.WebUtility.HtmlEncode(strTitle) + "</title></head><body><h1>"
            + System.Net.WebUtility.HtmlEncode(strTitle) + "</h1>" + strBody + "</body></html>";

        static IResult Page(string strTitle, string strBody, int intStatus = 200) => Results.Content(Html(strTitle, strBody), "text/html", System.Text.Encoding.UTF8, intStatus);

        void MapControl(WebApplication app)
        {
            app.MapPost("/_control/signin", (string email, bool? scope) =>
            {
                if (State.User(email) == null) return J(new { Successful = false, ResponseMessage = "Unknown user" }, 404);
                SignIn(email, scope ?? false);
                return J(new { Successful = true, ResponseMessage = "Signed in: " + email });
            });
            app.MapPost("/_control/expire", (string email, string kind) =>
                J(new { Successful = true, Expired = ExpireTokens(email, kind ?? "account") }));
        }
    }
}
