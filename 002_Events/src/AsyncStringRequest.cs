/*
 * Wraps a callback-based MvvmCross REST call in a Task that completes with the whole response body
 * as a string, or faults with the failure's exception. StartAsync builds the request, creates a
 * fresh completion source and hands both callbacks to the client; whichever callback runs then
 * settles that source.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using Events.Services;
using Events.Utils;


namespace Events
{
    public class AsyncStringRequest
    {
        private string Url;
        private TaskCompletionSource<string> _taskSource;

        public AsyncStringRequest(string url)
        {
            Url = url;
        }

        private IMvxRestClient RestClient
        {
            // Resolved from the Mvx container on each access, so the client registered at call
            // time is used.
            get { return Mvx.Resolve<Cirrious.MvvmCross.Plugins.Network.Rest.IMvxRestClient>(); }
        }

        public Task<string> StartAsync()
        {
            var req = new MvxRestRequest(Url);

            _taskSource = new TaskCompletionSource<string>();
            RestClient.MakeRequest(req, OnSuccess, OnFail);
            return _taskSource.Task;

        }

        void OnSuccess(MvxStreamRestResponse response)
        {
            Log.Info("UpdateTransaction", "OnSuccess");
            _taskSource.SetResult(response.ReadToEnd());
        }
        void OnFail(Exception obj)
        {
            Log.Info("UpdateTransaction", "OnFail {0} URL ={1}", obj, Url);
            _taskSource.SetException(obj);
        }



    }
}
