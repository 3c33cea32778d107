using RCF;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Adds an address, or edits one after LoadIP. An address needs its ip.
    /// </summary>
    public class IpEditorDialog : RowEditorDialog
    {
        private Radio _radio;

        public IpEditorDialog(Database db, Radio radio)
            : base(db, "ips", "Add IP Address",
                new string[] { "ip", "admin", "cantx", "banned", "banned_until", "blocked_freqs", "blocked_features" },
                new string[] { "admin", "cantx", "banned" })
        {
            _radio = radio;
        }

        public void LoadIP(string ip)
        {
            LoadRow(ip);
        }
    }
}
