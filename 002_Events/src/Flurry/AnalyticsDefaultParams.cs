/*
 * Shared analytics strings: the first region holds parameter names, the second holds the Empty and
 * NotEmpty values that can go with them.
 */
namespace Events.Flurry
{
    public class AnalyticsDefaultParams
    {
        #region Params

        public static readonly string FromScreen = "From Screen";
        public static readonly string SessionTitle = "Session Title";
        public static readonly string DocumentTitle = "Document Title";
        public static readonly string Action = "Action";
        public static readonly string Status = "Status";

        #endregion

        #region Values

        public static readonly string Empty = "Empty";
        public static readonly string NotEmpty = "NotEmpty";

        #endregion
    }
}
