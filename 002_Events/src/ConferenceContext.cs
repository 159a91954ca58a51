using System;
using System.Collections.Concurrent;
using Events.Components;

namespace Events
{
	public sealed class ConferenceContext : EVContext
	{
		/// <summary>
		/// One context is cached per conference, keyed by the conference's equality, and each is
		/// kept for the life of the process.
		/// </summary>
		static readonly ConcurrentDictionary<IConference, ConferenceContext> _instances = new ConcurrentDictionary<IConference, ConferenceContext>();
		readonly IConference _conference;

		ConferenceContext (IConference conference)
		{
			if (conference == null) {
				throw new ArgumentNullException ("conference");
			}
			this._conference = conference;

			// The folder is created when the context is built, so Root exists for every context
			// handed out.
			_fileStore.EnsureFolderExists (Root);
		}

		public static ConferenceContext Create(IConference conference){
			ConferenceContext result = null;
			// The first lookup runs without the lock, which the concurrent dictionary allows. The
			// second lookup under the lock stops two threads from both creating and adding a context
			// for the same conference.
			if (!_instances.TryGetValue (conference, out result)) {
				lock (_instances) {
					if (!_instances.TryGetValue (conference, out result)) {
						result = new ConferenceContext (conference);
						_instances.TryAdd (conference, result);
					}
				}
			}
			return result;
		}

		public override string Root {
			get {
				// Each conference gets a subfolder of AppRoot named after its Id.
				return _fileStore.PathCombine (AppRoot, _conference.Id.ToString ());
			}
		}
	}
}
