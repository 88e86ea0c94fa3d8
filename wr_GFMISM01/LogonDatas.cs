namespace wr_GFMISM01
{
    /// <summary>
    /// The logged-on user, as the start command hands it over.
    /// </summary>
    public static class LogonDatas
    {
        public static string cUserId = "";
        public static string cUserName = "";
        public static string cUserDepartment = "";
        public static string cUserRight = "";
        public static string cBudgetYear = "";
    }
}
