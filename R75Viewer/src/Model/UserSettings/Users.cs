/*
 * Gives every caller the same single User, created once and never replaced.
 */
namespace R75Viewer.Model.UserSettings
{
    public static class Users
    {
        private static readonly User currentUser = new User();

        public static User CurrentUser
        {
            get { return currentUser; }
        }
    }
}
