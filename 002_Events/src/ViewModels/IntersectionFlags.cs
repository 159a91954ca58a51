/*
 * Mutable overlap markers for a favorite row. PrepareReports sets Beginning on a session that
 * starts before the previous one ends, and sets End on that previous session.
 */
namespace Events.ViewModels
{
    public class IntersectionFlags
    {
        private bool _beginning;
        private bool _end;
        private bool _isIntersectedByLateEvent;

        /// <summary>
        /// By default no overlap is marked.
        /// </summary>
        public IntersectionFlags() : this(false, false, false) {}

        public IntersectionFlags(bool beginning, bool end, bool isIntersectedByLateEvent)
        {
            Beginning = beginning;
            End = end;
            // The third constructor argument is stored as IsIntersectedWithPreviousEvent, which is
            // set only through this constructor or its setter.
            IsIntersectedWithPreviousEvent = isIntersectedByLateEvent;
        }

        public bool Beginning
        {
            get
            {
                return _beginning;
            }
            set
            {
                _beginning = value;
            }
        }

        public bool End
        {
            get
            {
                return _end;
            }
            set
            {
                _end = value;
            }
        }

        public bool IsIntersectedWithPreviousEvent
        {
            get
            {
                return _isIntersectedByLateEvent;
            }
            set
            {
                _isIntersectedByLateEvent = value;
            }
        }

    }
}
