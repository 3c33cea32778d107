using RCF;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Adds a user, or edits one after LoadUser. A user needs a name.
    /// </summary>
    public class UserEditorDialog : RowEditorDialog
    {
        private Radio _radio;

        public UserEditorDialog(Database db, Radio radio)
            : base(db, "users", "Add User",
                new string[] { "name", "admin", "cantx", "club_member", "banned", "banned_until", "blocked_freqs", "blocked_features" },
                new string[] { "admin", "cantx", "club_member", "banned" })
        {
            _radio = radio;
        }

        public void LoadUser(string name)
        {
            LoadRow(name);
        }
    }
}
