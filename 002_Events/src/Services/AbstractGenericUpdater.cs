/*
 * Downloads a JSON list of entities from a server path built from the current conference and
 * locale, then merges it into local storage. UpdateAsync awaits an AsyncStringRequest,
 * deserializes the text into List<T> with Json.NET, merges it through a merger from the factory
 * inside a new unit of work, saves, and then calls OnUpdateCompleted(true). Subclasses supply the
 * path template and may override the completion hook.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Events.DAL.Merger;
using Events.DAL.Repository;
using Events.Domain.Entities;
using Newtonsoft.Json;

namespace Events.Services
{
    public abstract class AbstractGenericUpdater<T> where T : Entity, new()
    {
        private readonly ILocaleProvider _localeProvider;
        private readonly IConferenceManager _conferenceManager;
        private readonly IRepositoryFactory _repositoryFactory;
        private readonly IMergerFactory _mergerFactory;
        private bool _updateInProgress;

        protected AbstractGenericUpdater(
            ILocaleProvider localeProvider,
            IConferenceManager conferenceManager,
            IRepositoryFactory repositoryFactory,
            IMergerFactory mergerFactory)
        {
            _localeProvider = localeProvider;
            _conferenceManager = conferenceManager;
            _repositoryFactory = repositoryFactory;
            _mergerFactory = mergerFactory;
        }

        /// <summary>
        /// The log tag is taken from the runtime type, so messages name the concrete subclass
        /// rather than this base class.
        /// </summary>
        protected string LTAG
        {
            get { return GetType().Name; }
        }
        

        /// <summary>
        /// Fills the template with the conference UpdatePath as {0} and the locale as {1}. For
        /// example, the template "{0}/news/{1}" with path "base" and locale "en" gives
        /// "base/news/en". It reads CurrentConferece on each access, so a conference must be open
        /// first.
        /// </summary>
        protected string FullServerPath
        {
            get
            {
                return string.Format(FillServerPathTemplate,
                    _conferenceManager.CurrentConferece.UpdatePath,
                    _localeProvider.Locale);
            }
        }

        protected abstract string FillServerPathTemplate { get; }

        public async Task UpdateAsync()
        {
            if (_updateInProgress)
            {
                return;
            }

            string response = await CreateRequest().StartAsync();

            var notifications = ParseResponse(response);

            Merge(notifications);

            OnUpdateCompleted(true);
        }

        /// <summary>
        /// Reached only after a successful merge, because any exception earlier in UpdateAsync
        /// propagates before this call.
        /// </summary>
        protected virtual void OnUpdateCompleted(bool success)
        {
            Log.Debug(LTAG, "Update completed; success={0}", success);
        }

        private void Merge(IList<T> notifications)
        {
            using (var session = _repositoryFactory.NewUnitOfWork())
            {
                _mergerFactory.NewMerger<T>().Merge(session, notifications);
                session.Save();
            }
        }

        private AsyncStringRequest CreateRequest()
        {
            return new AsyncStringRequest(FullServerPath);
        }


        private List<T> ParseResponse(string response)
        {
            return JsonConvert.DeserializeObject<List<T>>(response);
        }
    }
}
