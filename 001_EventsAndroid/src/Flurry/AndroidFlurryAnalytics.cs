/*
 * Wraps static methods of the Java class com/flurry/android/FlurryAgent so that C# code can call
 * them over JNI. The constructor finds the class once and looks up one static method ID for each
 * Java overload it uses. Each public method turns its C# arguments into JValue arguments and calls
 * the matching ID through JNIEnv.CallStaticVoidMethod inside ExceptionSafe, so a failing call is
 * logged and not passed back to the caller. The finalizer releases the class reference once the
 * object is collected.
 */
using System;
using System.Collections;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Events.Flurry;
using Java.Lang;
using Exception = System.Exception;

namespace Events.Android.Flurry
{
	public class AndroidFlurryAnalytics : IAndroidFlurryAnalytics
	{
		/// <summary>
		/// The key is assigned only here in the constructor and is sent as the second argument of
		/// onStartSession on every OnStartActivity call.
		/// </summary>
		private string ApiKeyValue;

		/// <summary>
		/// JNIEnv.FindClass returns a global reference, so this handle stays valid across threads
		/// and calls until the finalizer deletes it.
		/// </summary>
		private readonly IntPtr _flurryClass;
		private readonly IntPtr _flurrySetAppVersion;
		private readonly IntPtr _flurryOnStartSession;
		private readonly IntPtr _flurryOnEndSession;
		private readonly IntPtr _flurrySetContinueSessionMillis;

		/// <summary>
		/// The plain and Map overloads of logEvent have the same Java name, so each needs its own
		/// method ID, resolved by its signature.
		/// </summary>
		private readonly IntPtr _flurryLogEvent;
		private readonly IntPtr _flurryLogEventMap;

		private readonly IntPtr _flurryLogTimedEvent;
		private readonly IntPtr _flurryLogTimedEventMap;
		private readonly IntPtr _flurryEndTimedEvent;
		private readonly IntPtr _flurryEndTimedEventMap;
		private readonly IntPtr _flurrySetUserId;
		private readonly IntPtr _flurrySetAge;
		private readonly IntPtr _flurrySetGender;
		private readonly IntPtr _flurrySetReportLocation;
		private readonly IntPtr _flurrySetLogEnabled;
		private readonly IntPtr _flurryOnError;

		public AndroidFlurryAnalytics(string key)
		{
			ApiKeyValue = key;

			//  Get the Java class and create global ref
			_flurryClass = JNIEnv.FindClass("com/flurry/android/FlurryAgent"); ;

			//  Use the JNI environment to locate the method we want to call
			_flurrySetAppVersion = JNIEnv.GetStaticMethodID(_flurryClass, "setVersionName", "(Ljava/lang/String;)V");
			// In a JNI signature the parameter types sit inside the parentheses and the return
			// type after them. For example, (Landroid/content/Context;Ljava/lang/String;)V takes a
			// Context and a String and returns void.
			_flurryOnStartSession = JNIEnv.GetStaticMethodID(_flurryClass, "onStartSession", "(Landroid/content/Context;Ljava/lang/String;)V");
			_flurryOnEndSession = JNIEnv.GetStaticMethodID(_flurryClass, "onEndSession", "(Landroid/content/Context;)V");
			// J is the JNI code for a Java long, so the C# long given to SetContinueSessionMillis
			// maps across directly.
			_flurrySetContinueSessionMillis = JNIEnv.GetStaticMethodID(_flurryClass, "setContinueSessionMillis", "(J)V");
			_flurryLogEvent = JNIEnv.GetStaticMethodID(_flurryClass, "logEvent", "(Ljava/lang/String;)V");
			_flurryLogEventMap = JNIEnv.GetStaticMethodID(_flurryClass, "logEvent", "(Ljava/lang/String;Ljava/util/Map;)V");

			// Z is a Java boolean, so this ID and the one below select the timed variants of
			// logEvent, and each takes one more flag than the IDs above.
			_flurryLogTimedEvent = JNIEnv.GetStaticMethodID(_flurryClass, "logEvent", "(Ljava/lang/String;Z)V");
			_flurryLogTimedEventMap = JNIEnv.GetStaticMethodID(_flurryClass, "logEvent", "(Ljava/lang/String;Ljava/util/Map;Z)V");
			_flurryEndTimedEvent = JNIEnv.GetStaticMethodID(_flurryClass, "endTimedEvent", "(Ljava/lang/String;)V");
			_flurryEndTimedEventMap = JNIEnv.GetStaticMethodID(_flurryClass, "endTimedEvent", "(Ljava/lang/String;Ljava/util/Map;)V");
			_flurrySetUserId = JNIEnv.GetStaticMethodID(_flurryClass, "setUserId", "(Ljava/lang/String;)V");
			_flurrySetAge = JNIEnv.GetStaticMethodID(_flurryClass, "setAge", "(I)V");
			_flurrySetGender = JNIEnv.GetStaticMethodID(_flurryClass, "setGender", "(B)V");
			_flurrySetReportLocation = JNIEnv.GetStaticMethodID(_flurryClass, "setReportLocation", "(Z)V");
			_flurrySetLogEnabled = JNIEnv.GetStaticMethodID(_flurryClass, "setLogEnabled", "(Z)V");
			_flurryOnError = JNIEnv.GetStaticMethodID(_flurryClass, "onError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
		}


		public void SetAppVersion(string version)
		{
			// Every string argument is wrapped in a new Java.Lang.String so that JValue passes a
			// Java object reference, as the Ljava/lang/String; slots in the signatures require.
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurrySetAppVersion, new JValue(new Java.Lang.String(version))));
		}

		public void OnStartActivity(global::Android.App.Activity activity)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryOnStartSession, new JValue(activity), new JValue(new Java.Lang.String(ApiKeyValue))));
		}

		public void OnStopActivity(global::Android.App.Activity activity)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryOnEndSession, new JValue(activity)));
		}

		public void SetContinueSessionMillis(long millis)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurrySetContinueSessionMillis, new JValue(millis)));
		}

		public void LogEvent(string eventName)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryLogEvent, new JValue(new Java.Lang.String(eventName))));
		}

		public void LogEvent(string eventName, IDictionary parameters)
		{
			// The .NET dictionary is copied into a JavaDictionary so it can fill the
			// Ljava/util/Map; parameter. The copy is made before ExceptionSafe runs, outside its
			// try block.
			var actualParams = new JavaDictionary(parameters);
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryLogEventMap, new JValue(new Java.Lang.String(eventName)), new JValue(actualParams)));
		}

		public void LogTimedEvent(string eventName, bool timed)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryLogTimedEvent, new JValue(new Java.Lang.String(eventName)), new JValue(timed)));
		}

		public void LogTimedEvent(string eventName, IDictionary parameters, bool timed)
		{
			var actualParams = new JavaDictionary(parameters);
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryLogTimedEventMap, new JValue(new Java.Lang.String(eventName)), new JValue(actualParams), new JValue(timed)));
		}

		public void EndTimedEvent(string eventName)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryEndTimedEvent, new JValue(new Java.Lang.String(eventName))));
		}

		public void EndTimedEvent(string eventName, IDictionary parameters)
		{
			var actualParams = new JavaDictionary(parameters);
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryEndTimedEventMap, new JValue(new Java.Lang.String(eventName)), new JValue(actualParams)));
		}

		public void SetUserId(string userId)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurrySetUserId, new JValue(new Java.Lang.String(userId))));
		}

		public void SetAge(int age)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurrySetAge, new JValue(age)));
		}

		public void SetGender(byte gender)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurrySetGender, new JValue(gender)));
		}

		public void SetReportLocation(bool enabled)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurrySetReportLocation, new JValue(enabled)));
		}

		public void SetLogEnabled(bool enabled)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurrySetLogEnabled, new JValue(enabled)));
		}

		public void OnError(string errorId, string message, string errorClass)
		{
			ExceptionSafe(() =>
				JNIEnv.CallStaticVoidMethod(_flurryClass, _flurryOnError, new JValue(new Java.Lang.String(errorId)), new JValue(new Java.Lang.String(message)), new JValue(new Java.Lang.String(errorClass))));
		}

		/// <summary>
		/// Runs one JNI call. A ThreadAbortException is rethrown. Any other exception raised by the
		/// action is written to the Android log under the tag FlurryClient and then dropped, so the
		/// public wrappers return normally.
		/// </summary>
		static void ExceptionSafe(Action action)
		{
			try
			{
				action();
			}
			catch (System.Threading.ThreadAbortException)
			{
				//  Ignore - re-throw immediately.
				throw;
			}
			catch (Exception ex)
			{
				Log.Info("FlurryClient", "Exception seen in calling Flurry through JNI {0}", ex.ToString());
			}
		}

		/// <summary>
		/// Only the class handle is a JNI reference, so it is the only thing deleted here. Under
		/// the JNI standard, method IDs are not references and need no release.
		/// </summary>
		~AndroidFlurryAnalytics()
		{
			JNIEnv.DeleteGlobalRef(_flurryClass);
		}
	}
}
