/*
 * Holds one process-wide mobile backend client and hands out typed tables from it. Constructing an
 * instance runs the platform init first.
 */
using System;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;

namespace Events.Android.Azure
{
	public class AzureServices 
	{
		private static MobileServiceClient MobileService = new MobileServiceClient("https://events-backend.example/", "YOUR_APPLICATION_KEY");
							   
		public AzureServices()
		{
			CurrentPlatform.Init();
		}

        public IMobileServiceTable<T> GetTable<T>()
        {
            try
            {
                return MobileService.GetTable<T>();
            }
            catch (Exception e)
            {
                Log.Error("AzureServices", "e : {0}", e);
                // Failures are logged and turned into null, so callers must check the table before
                // using it.
                return null;
            }
        }
	}
}
