/*
 * Wraps a callback-based MvvmCross REST call in a Task that yields the response body as a Stream.
 * On success the network stream is copied into a MemoryStream and then disposed, so the caller
 * gets an in-memory copy that stays readable after the network stream is released.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using Events.Utils;


namespace Events
{
    public class AsyncURLRequest
    {
        private string Url;
        private TaskCompletionSource<Stream> _taskSource;

        public AsyncURLRequest(string url)
        {
            Url = url;
        }

        private IMvxRestClient RestClient
        {
            get { return Mvx.Resolve<Cirrious.MvvmCross.Plugins.Network.Rest.IMvxRestClient>(); }
        }

        public Task<Stream> StartAsync()
        {
            var req = new MvxRestRequest(Url);

            _taskSource = new TaskCompletionSource<Stream>();
            RestClient.MakeRequest(req, OnSuccess, OnFail);
            return _taskSource.Task;

        }

        void OnSuccess(MvxStreamRestResponse response)
        {
            var result = new MemoryStream();

            response.Stream.CopyTo(result);
            response.Stream.Dispose();
            _taskSource.SetResult(result);
        }
        void OnFail(Exception obj)
        {
            // The failure exception is placed on the task, so awaiting it rethrows that exception.
            _taskSource.SetException(obj);
        }



    }
}
