/*
 * Converts an MvxViewModelRequest to and from one string using the MvvmCross string-dictionary
 * writer and parser. The parameter and presentation dictionaries are written as strings nested
 * inside the outer dictionary, and the parser reads them back the same way.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore.Exceptions;
using Cirrious.MvvmCross.Parse.StringDictionary;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;

namespace Events.Android.Views
{
	public static class MvxViewModelRequestExtension
	{
		public static string Serialize(this MvxViewModelRequest toSerialise)
		{
			var writer = new MvxStringDictionaryWriter();
			var dictionary = new Dictionary<string, string>();

			dictionary["Type"] = toSerialise.ViewModelType.FullName;

			// A null RequestedBy is written as a default instance, so the keys "By" and "Info" are
			// always present for deserialization.
			var requestedBy = toSerialise.RequestedBy ?? new MvxRequestedBy();
			// The enum is stored as its integer value, and DeserializeViewModelRequest casts it
			// back.
			dictionary["By"] = ((int)requestedBy.Type).ToString();
			dictionary["Info"] = requestedBy.AdditionalInfo;

			dictionary["Params"] = writer.Write(toSerialise.ParameterValues);
			dictionary["Pres"] = writer.Write(toSerialise.PresentationValues);

			return writer.Write(dictionary);
		}

		public static MvxViewModelRequest DeserializeViewModelRequest(this string inputText)
		{
			var parser = new MvxStringDictionaryParser();
			var dictionary = parser.Parse(inputText);

			var request = new MvxViewModelRequest();

			var viewModelType = SafeGetValue(dictionary, "Type");

			// The type name is resolved only in the assembly that contains MainMenuViewModel.
			// Assembly.GetType returns null for names it does not find.
			request.ViewModelType = Assembly.GetAssembly(typeof(MainMenuViewModel)).GetType(viewModelType);

			request.RequestedBy = new MvxRequestedBy
			{
				Type = (MvxRequestedByType)(int.Parse(SafeGetValue(dictionary, "By"))),
				AdditionalInfo = SafeGetValue(dictionary, "Info"),
			};

			request.ParameterValues = parser.Parse(SafeGetValue(dictionary, "Params"));
			request.PresentationValues = parser.Parse(SafeGetValue(dictionary, "Pres"));

			return request;
		}

		/// <summary>
		/// Throws an MvxException naming the missing key instead of returning null, so an
		/// incomplete string fails at the key that is absent.
		/// </summary>
		private static string SafeGetValue(IDictionary<string, string> dictionary, string key)
		{
			string value;
			if (!dictionary.TryGetValue(key, out value))
			{
				throw new MvxException("Dictionary missing required keyvalue pair for key {0}", key);
			}
			return value;
		}
	}
}
