namespace Lib
{
    /// <summary>The session: the current period and the user's date range.</summary>
    public static class Util
    {
        public static int xCurPeriod_ { get; set; } = 1;
        public static string xUserStartDate { get; set; }
        public static string xUserEndDate { get; set; }

        /// <summary>The user's end date, as the forms read it.</summary>
        public static string xUserLastDate { get { return xUserEndDate; } }
    }
}
