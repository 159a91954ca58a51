// Stand-in of MvvmCross's Network plugin: IMvxRestClient making MvxRestRequests over HttpClient.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins;
using Cirrious.MvvmCross.Plugins.Network.Rest;

namespace Cirrious.MvvmCross.Plugins.Network.Rest
{
    public class MvxRestRequest
    {
        public MvxRestRequest(string url, string verb = "GET", string accept = "application/json", string tag = null)
            : this(new Uri(url), verb, accept, tag)
        {
        }

        public MvxRestRequest(Uri uri, string verb = "GET", string accept = "application/json", string tag = null)
        {
            Uri = uri;
            Verb = verb;
            Accept = accept;
            Tag = tag;
        }

        public Uri Uri { get; set; }
        public string Verb { get; set; }
        public string Accept { get; set; }
        public string Tag { get; set; }
    }

    public class MvxRestResponse
    {
        public string Tag { get; set; }
        public HttpStatusCode StatusCode { get; set; }
    }

    public class MvxStreamRestResponse : MvxRestResponse
    {
        public Stream Stream { get; set; }
    }

    public interface IMvxRestClient
    {
        /// <summary>
        /// This stub returns nothing, so a request cannot be aborted, unlike MvvmCross, whose
        /// MakeRequest returns an IMvxAbortable.
        /// </summary>
        void MakeRequest(MvxRestRequest restRequest, Action<MvxStreamRestResponse> successAction, Action<Exception> errorAction);
    }

    public class MvxRestClient : IMvxRestClient
    {
        /// <summary>
        /// The handler every request goes through; the host may set one that maps host names.
        /// </summary>
        public static HttpMessageHandler Handler;

        private static HttpClient _client;

        private static HttpClient Client
        {
            // Built on first use and then kept, so Handler must be set before the first request; a
            // later change to Handler is not picked up.
            get { return _client ?? (_client = Handler == null ? new HttpClient() : new HttpClient(Handler)); }
        }

        public void MakeRequest(MvxRestRequest restRequest, Action<MvxStreamRestResponse> successAction, Action<Exception> errorAction)
        {
            // Sent from the caller's thread, so the request is in flight (and the device busy) from this call on.
            var message = new HttpRequestMessage(new HttpMethod(restRequest.Verb), restRequest.Uri);
            if (restRequest.Accept != null)
                message.Headers.TryAddWithoutValidation("Accept", restRequest.Accept);
            var sending = Client.SendAsync(message);
            Task.Run(async () =>
            {
                MvxStreamRestResponse response;
                try
                {
                    var httpResponse = await sending;
                    httpResponse.EnsureSuccessStatusCode();
                    response = new MvxStreamRestResponse
                    {
                        Tag = restRequest.Tag,
                        StatusCode = httpResponse.StatusCode,
                        Stream = await httpResponse.Content.ReadAsStreamAsync(),
                    };
                }
                catch (Exception exception)
                {
                    errorAction(exception);
                    return;
                }
                successAction(response);
            });
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Network
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginRegistration.RegisterOnce<IMvxRestClient>(() => new MvxRestClient());
        }
    }
}
