/*
 * Runs one Facebook sign-in for FBAuthService. On first creation it asks the Facebook app's
 * ProxyAuth activity for a token, passing the app id and scope. OnActivityResult reports a cancel
 * through SessionIsClosed and hands a token from an OK result to a background task. That task
 * fetches id, first and last name from the Graph API, deserializes the JSON into an FBUser and
 * passes it to SetUser. A missing app, an empty token, an HTTP error or any exception during the
 * fetch ends in SetException.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Java.IO;
using Java.Security;
using Java.Net;
using System.Threading.Tasks;
using Android.Content.PM;
using Android.Util;
using Java.Lang;
using Cirrious.CrossCore.Droid.Platform;
using Newtonsoft.Json.Linq;
using Events.ViewModels;
using Events.Services.Authentication;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore;
using Android.Content.Res;
using System.IO;
using System.Text;

namespace Events.Android.Services.Authentication
{
    [Activity(Theme = "@style/Theme.Transparent", WindowSoftInputMode = SoftInput.AdjustResize)]
    public class FacebookAuthActivity : Cirrious.MvvmCross.Droid.Views.MvxActivity
    {
        private static readonly string[] PERMISSIONS = new string[]
        {
            "public_profile"
        };

        private const string TAG = "FacebookAuthActivity";
        private const string FacebookAppID = "YOUR_FACEBOOK_APP_ID";
        private const int FacebookAuthCode = 58;

        /// <summary>
        /// Read from the static when the activity is constructed, so results go to the service
        /// instance that is current at that moment.
        /// </summary>
        private FBAuthService Service = FBAuthService.CurrentService;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.FacebookLoginLayout);

            // Only a fresh create launches the request; a recreated activity skips it and receives
            // the pending result instead.
            if (savedInstanceState == null)
            {
                global::Android.Util.Log.Info(TAG, "Opening clean session");

                var intent = new Intent();
                intent.SetClassName("com.facebook.katana", "com.facebook.katana.ProxyAuth");

                intent.PutExtra("client_id", FacebookAppID);
                intent.PutExtra("scope", GetScope(PERMISSIONS));

                try
                {
                    StartActivityForResult(intent, FacebookAuthCode);
                }
                catch (ActivityNotFoundException ex)
                {
                    // Raised when no activity matches the intent, e.g. when the Facebook app is
                    // not installed.
                    Service.SetException(new System.Exception("There is not available facebook application!", ex));
                }
            }
        }

        /// <summary>
        /// Joins the permissions with '&amp;' and drops the trailing one: ["a", "b"] gives
        /// "a&amp;b". An empty list makes Remove(-1, 1) throw.
        /// </summary>
        private static string GetScope(IList<string> permitions)
        {
            var sb = new System.Text.StringBuilder();
            foreach (var p in permitions)
            {
                sb.Append(p);
                sb.Append('&');
            }
            return sb.Remove(sb.Length - 1, 1).ToString();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == FacebookAuthCode)
            {
                // Result codes other than Canceled and Ok match neither check and are ignored.
                if ((int)resultCode == (int)Result.Canceled)
                {
                    Service.SessionIsClosed();
                }

                if ((int)resultCode == (int)Result.Ok)
                {
                    // On OK, data must be non-null, since the token is read from its extras.
                    var token = data.GetStringExtra("access_token");

                    if (string.IsNullOrEmpty(token))
                    {
                        Service.SetException(new System.Exception("Access_token is null or empty"));
                        return;
                    }
                    
                    // The network request runs off the UI thread. SetToken catches its own
                    // exceptions, so the service is completed from that background thread.
                    Task.Factory.StartNew(() => { SetToken(token); });
                }
            }
        }

        private void SetToken(string token)
        {
            global::Android.Util.Log.Info(TAG, "Token has got");

            global::Android.Util.Log.Info(TAG, "Start downloading profile information..");

            var url = new URL("https://graph.facebook.com/me?fields=id,first_name,last_name&access_token=" + token);
            try
            {
                var connection = (HttpURLConnection)url.OpenConnection();
                // Reading ResponseCode sends the request.
                var responseCode = connection.ResponseCode;

                if (responseCode == HttpURLConnection.HttpOk)
                {
                    string response = null;
                    using (var stream = connection.InputStream)
                    {
                        response = ReadResponse(stream);
                    }

                    if (string.IsNullOrEmpty(response))
                    {
                        throw new System.Exception("Response is null or empty");
                    }

                    FBUser user = JsonConvert.DeserializeObject<FBUser>(response);
                    
                    Service.SetUser(user);
                }
                else
                {
                    // Only a 401 adds the server's error body to the message; any other code
                    // reports just the number.
                    if (responseCode == HttpURLConnection.HttpUnauthorized)
                    {
                        throw new System.Exception("Unauthorized! Server auth error: " + ReadResponse(connection.ErrorStream));
                    }
                    throw new System.Exception("Server returned the following error code: " + responseCode);
                }
            }
            catch (System.Exception e)
            {
                Service.SetException(e);
            }
        }

        /// <summary>
        /// Reads the whole stream as text and returns null on any failure, including a null stream,
        /// which ErrorStream can be. The OK path treats null like an empty response.
        /// </summary>
        private string ReadResponse(Stream inputStream)
        {
            try
            {
                using (var reader = new System.IO.StreamReader(inputStream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (System.Exception e)
            {
                return null;
            }
        } 
    }
}
