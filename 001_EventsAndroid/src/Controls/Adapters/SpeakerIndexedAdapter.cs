/*
 * Flattens a collection of speaker view models into an alphabetically sectioned list for an
 * MvvmCross list adapter, and answers Android's section-indexer queries from three tables built in
 * SetItemsSource. A speaker's section letter is the upper-cased first character of LastName, or of
 * FirstName when LastName is empty. A new section starts whenever that letter differs from the
 * previous speaker's. The tables are rebuilt for each new items source and cleared when the source
 * is not an observable speaker collection.
 */
using System.Collections;
using Android.Content;
using Android.Widget;
using System.Collections.Generic;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Events.DataBindings;
using Events.ViewModels;
using Java.Lang;
using Exception = System.Exception;


namespace Events.Android.Controls.Adapters
{
    public class SpeakerIndexedAdapter : MvxAdapter, ISectionIndexer
    {
        private const string TAG = "SpeakerIndexedAdapter";
        /// <summary>
        /// Section letters as Java strings, in order of first appearance; null when no speaker
        /// collection is bound, so GetSections then returns null.
        /// </summary>
        private Object[] _sectionHeaders;
        /// <summary>
        /// Maps a section number to the list position of its first speaker.
        /// </summary>
        private List<int> _sectionLookup;
		/// <summary>
		/// Maps each list position to its section number; for Adams, Baker, Brown this holds 0, 1,
		/// 1, while _sectionLookup holds 0, 1.
		/// </summary>
		private List<int> _reverseSectionLookup;
        
		public SpeakerIndexedAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {            
        }

		protected override void SetItemsSource(IEnumerable list)
        {
            var list1 = list as IObservableCollection<SpeakerShortViewModel>;
            if (list1 == null)
            {
                _sectionHeaders = null;
                _sectionLookup = null;
                _reverseSectionLookup = null;
                base.SetItemsSource(list);
                return;
            }
			
			var items = new List<object>();
			_sectionLookup = new List<int>();
			_reverseSectionLookup = new List<int>();
			var headers = new List<string>();
			
			string previousChar = null;
			// Starts at -1 so the first speaker's new letter raises it to section 0.
			int currentSectionNumber = -1;			
			foreach(SpeakerShortViewModel speaker in list1) {
				string currentChar = string.Empty;
				if(!string.IsNullOrEmpty(speaker.LastName)) {
					// A null or empty LastName switches to FirstName.
					currentChar = speaker.LastName.Substring(0, 1).ToUpper();
				} else {
					currentChar = speaker.FirstName.Substring(0, 1).ToUpper();
				}
				// Letters are compared only with the previous speaker, so an unsorted list such as
				// Adams, Baker, Allen yields three sections: A, B, A.
				if(!currentChar.Equals(previousChar)) {
					previousChar = currentChar;
					_sectionLookup.Add(items.Count);
					headers.Add(previousChar);
					currentSectionNumber++;
				}
				_reverseSectionLookup.Add(currentSectionNumber);
				items.Add(speaker);	
			}
			
			_sectionHeaders = CreateJavaStringArray(headers);
            base.SetItemsSource(items);
        }

        public int GetPositionForSection(int section)
        {
            if (_sectionLookup == null)
            {
                return 0;
			}
            return _sectionLookup[section];
        }

        public int GetSectionForPosition(int position)
        {
            if (_reverseSectionLookup == null)
            {
                return 0;
			}
            return _reverseSectionLookup[position];
        }

        public Object[] GetSections()
        {
            return _sectionHeaders;
        }

        private static Object[] CreateJavaStringArray(List<string> inputList)
        {
            if (inputList == null)
            {
                return null;
            }

            var outList = new Object[inputList.Count];
            for(int i = 0; i < inputList.Count; i++)
            {                
                // Android's section indexer works with Java objects, so each header is wrapped in
                // a Java string.
                outList[i] = new String(inputList[i]); 
            }
            return outList;
        }
    }
}
