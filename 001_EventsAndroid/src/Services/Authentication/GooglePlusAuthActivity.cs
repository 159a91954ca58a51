/*
 * Signs in with the device owner's profile name. OnCreate starts a loader on the Contacts profile
 * data rows, sorted with primary rows first. OnLoadFinished keeps one display name per contact id,
 * takes the first entry and passes it to Login. Login finishes the activity and about 100 ms later
 * completes GPAuthService.CurrentService. The remaining private helpers write a cursor's columns
 * and rows to the debug log as fixed-width text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Net;
using Android.OS;
using Android.Util;
using Cirrious.CrossCore.Droid.Platform;
using Android.Provider;
using Android.Database.Sqlite;
using Android.Gms.Common;
using System.Text;

namespace Events.Android.Services.Authentication
{
    [Activity(Theme = "@style/Theme.Transparent")]
    public class GooglePlusAuthActivity : Cirrious.MvvmCross.Droid.Views.MvxActivity, LoaderManager.ILoaderCallbacks
    {
        private const string TAG = "GooglePlusAuthActivity";
        /// <summary>
        /// Created in OnCreate and used to run the service completion after Finish.
        /// </summary>
        private Handler _handler;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Loader id 0 with this activity as its callbacks; the data arrives in OnLoadFinished.
            LoaderManager.InitLoader(0, null, this);
            _handler = new Handler();
        }

        const int __itemlen = 25;

        Loader LoaderManager.ILoaderCallbacks.OnCreateLoader(int id, Bundle args)
        {
			return new CursorLoader(this,
									global::Android.Net.Uri.WithAppendedPath(ContactsContract.Profile.ContentUri, ContactsContract.Contacts.Data.ContentDirectory),
                                    new [] { "is_primary", "contact_id", "display_name" },
									 null,
									 null,
                                    "is_primary DESC");
		}

        void LoaderManager.ILoaderCallbacks.OnLoadFinished(Loader loader, Java.Lang.Object data)
        {
            var val = data as global::Android.Database.CursorWrapper; 
            // A CursorWrapper is unwrapped to its inner cursor. Data must be a cursor, otherwise
            // the column lookups below run on null.
            var cursor = (val == null) ? data as ICursor : val.WrappedCursor;

            var dictNames = new Dictionary<long, string>();
            // These contract constants name the same contact_id and display_name columns that the
            // projection asks for.
            int idIndex = cursor.GetColumnIndex(ContactsContract.CommonDataKinds.Email.InterfaceConsts.ContactId);
            int displayNameIndex = cursor.GetColumnIndex(ContactsContract.CommonDataKinds.Email.InterfaceConsts.DisplayName);

            while (cursor.MoveToNext())
            {
                var id = cursor.GetLong(idIndex);
                // Rows arrive primary first, so the first row seen for a contact, whose name is
                // kept, is its most primary one.
                if (!dictNames.ContainsKey(id))
                {
                    var name = cursor.GetString(displayNameIndex);
                    dictNames.Add(id, name);
                }
            }

            // No rows gives a null name.
            Login(dictNames.Any() ? dictNames.First().Value : null);
        }

        private void Login(string name)
        {
            // Finish runs at once; the posted callback completes the service about 100 ms later on
            // the handler's thread.
            _handler.PostDelayed(() =>
            {
                var service = GPAuthService.CurrentService;
                // Without a profile name the sign-in fails instead of signing in a nameless user.
                if (name != null)
                    service.SetUser(new Events.Services.Authentication.GPUser { FirstName = name });
                else
                    service.SessionIsClosed();
            }, 100);
            Finish();
        }

        private void _printLogHeader(ICursor cursor)
        {
            string[] columns = cursor.GetColumnNames();
            global::Android.Util.Log.Debug("::DEBUG::", _buildRowForData(columns));
        }

        private string _buildRowForData(string[] data)
        {
            var mySb = new StringBuilder();
            foreach (string value in data)
            {
                // check for null and trim the length towards a max of __itemlen
                string workingvalue = value != null ? value : "<null>";
                // A value of 25 or more characters is cut to 24, so it still gets one pad space;
                // every cell is 25 wide before its bar.
                string itemtoprint = (workingvalue.Length >= __itemlen) ? workingvalue.Substring(0, (__itemlen - 1)) : workingvalue;
                // add on the relevant length
                mySb.Append(itemtoprint);
                if (itemtoprint.Length < __itemlen)
                {
                    // bump out with whitespace
                    mySb.Append(new string(' ', __itemlen - itemtoprint.Length));
                }
                // add a visual boundry for the end of the column
                mySb.Append("|");
            }

            return mySb.ToString();
        }
        private void _printLogAllData(ICursor cursor)
        {
            string[] columns = cursor.GetColumnNames();
            _printLogHeader(cursor);
            // One list reused for every row and cleared after each.
            List<string> sameRow = new List<string>();
            // data peek
            cursor.MoveToFirst();
            // Starts from the first row and leaves the cursor after the last, so any later reader
            // finds no rows left.
            while (!cursor.IsAfterLast)
            {
                foreach (string column in columns)
                {
                    var lol = cursor.GetColumnIndex(column);
                    var myData = cursor.GetString(lol);
                    sameRow.Add(myData);
                }
                string buildRowForData = _buildRowForData(sameRow.ToArray());
                global::Android.Util.Log.Debug("::DEBUG::", buildRowForData);
                sameRow.Clear();
                cursor.MoveToNext();
            }
        }


        /// <summary>
        /// Nothing to release: the cursor is only read inside OnLoadFinished.
        /// </summary>
        void LoaderManager.ILoaderCallbacks.OnLoaderReset(Loader loader)
        {
        }


        public static void StartMe(Activity starter)
        {
            // Built on the application context and started without a request code; the attached
            // bundle is empty.
            var intent = new Intent(starter.Application.ApplicationContext, typeof(GooglePlusAuthActivity));

            var bundle = new Bundle();
            intent.PutExtras(bundle);
            starter.StartActivity(intent);
        }
    }
}
