/*
 * Holds the server settings as plain properties and reads and writes them to an XML file using
 * reflection over every public property. SaveXML writes one element per property, under a Profile
 * root, in the order reflection returns them. LoadXML starts from a default profile and overwrites
 * each property that has a matching element. Every property is a string except IdleTimeout, which
 * is the only one converted, so adding a property of another type would need a case in LoadXML.
 */
using System;
using System.Reflection;
using System.Xml;
using RCF;

namespace RCForb
{
    /// <summary>
    /// The server's settings, as the server configuration dialog and the publishing page edit them.
    /// Each is kept as text, but IdleTimeout; the file holds one element per property.
    /// </summary>
    public class Profile
    {
        // Listing
        public string Name { get; set; } = "";
        public string City { get; set; } = "";
        public string State { get; set; } = "";
        public string Country { get; set; } = "";
        public string Description { get; set; } = "";
        public string GridSquare { get; set; } = "";
        public string Domain { get; set; } = "";
        public string RcfUrl { get; set; } = "";
        public string Publish { get; set; } = "";
        public string CanTX { get; set; } = "";
        public string ClubMode { get; set; } = "";
        public string PrivacyFromGuests { get; set; } = "";
        public string PopUpMessage { get; set; } = "";
        public string RadioName { get; set; } = "";

        // Server
        public string RadioServerPort { get; set; } = "";
        public string UseUnicode { get; set; } = "";
        public string IPv6Enabled { get; set; } = "";
        public string FlashPolicyServer { get; set; } = "";
        public string SilverlightPolicyServer { get; set; } = "";
        public string HRD_IpServer { get; set; } = "";
        public string HRD_IpServerPort { get; set; } = "";
        public string HRD_IpServerVer { get; set; } = "";
        public string UseProxy { get; set; } = "";
        public string ProxyHost { get; set; } = "";
        public string ProxyPort { get; set; } = "";

        // Restrictions and timeouts
        public string RequireLogin { get; set; } = "";
        public string GuestsCantRead { get; set; } = "";
        public string ReservedSlots { get; set; } = "";
        public string AskToTune { get; set; } = "";
        public string WaitToTune { get; set; } = "";
        public string WaitToUnKey { get; set; } = "";
        public string DisablePttIfNoUsers { get; set; } = "";
        public string AutoRestrictRemoteToTxAndAdmins { get; set; } = "";
        public string TimeoutTimer { get; set; } = "";
        /// <summary>
        /// Zero is also what stays in place when the file holds no value, or one that
        /// TimeSpan.TryParse rejects.
        /// </summary>
        public TimeSpan IdleTimeout { get; set; } = TimeSpan.Zero;

        // Audio
        public string AudioType { get; set; } = "";
        public string AudioDomain { get; set; } = "";
        public string AudioPort { get; set; } = "";
        public string AudioAlias { get; set; } = "";
        public string AudioSkype { get; set; } = "";
        public string AudioUrl { get; set; } = "";
        public string AudioUrlTitle { get; set; } = "";
        public string UseVOIP { get; set; } = "";
        public string VOIPPort { get; set; } = "";
        public string UseDirectSound { get; set; } = "";
        public string PlaybackDevice { get; set; } = "";
        public string CaptureDevice { get; set; } = "";
        public string Volume { get; set; } = "";
        public string MicLevel { get; set; } = "";

        /// <summary>
        /// Tells whether the file could be written.
        /// </summary>
        public bool SaveXML(string file)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("Profile");
                doc.AppendChild(root);
                // Reflection covers every public property, so a new property is saved
                // automatically with its name as the element name.
                foreach (PropertyInfo property in typeof(Profile).GetProperties())
                {
                    XmlElement element = doc.CreateElement(property.Name);
                    // For IdleTimeout, ToString gives text such as "00:15:00", which
                    // TimeSpan.TryParse reads back in LoadXML. If any exception occurs here or
                    // while saving, the catch turns it into false.
                    string value = property.GetValue(this).ToString();
                    // An empty value still gets an element, only with no inner text, so the file
                    // always has one element per property.
                    if (value.Length > 0)
                        element.InnerText = value;
                    root.AppendChild(element);
                }
                doc.Save(file);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A setting missing from the file keeps its default.
        /// </summary>
        public static Profile LoadXML(string file)
        {
            XmlDoc doc = new XmlDoc(file);
            Profile profile = new Profile();
            // Properties with no element in the file keep the defaults from the constructor, so an
            // older file still loads.
            foreach (PropertyInfo property in typeof(Profile).GetProperties())
            {
                if (!doc.HasItem(property.Name))
                    continue;
                string value = doc.GetValue(property.Name);
                TimeSpan time;
                // Every other property is a string and takes the raw text. For IdleTimeout, text
                // that does not parse leaves the default in place.
                if (property.PropertyType != typeof(TimeSpan))
                    property.SetValue(profile, value);
                else if (TimeSpan.TryParse(value, out time))
                    property.SetValue(profile, time);
            }
            return profile;
        }
    }
}
