using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using RCForb;

namespace RemoteHams
{
    /// <summary>
    /// The directory service that lists this server for remote users, and plain web requests.
    /// </summary>
    public static class API
    {
        private const string DirectoryUrl = "http://directory.example/";
        private static readonly string ApiKeyFile = Path.Combine("Settings", "apikey.txt");

        /// <summary>
        /// The text at an http address, or null when it can't be had.
        /// </summary>
        public static string GetUrl(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                    return client.DownloadString(url);
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the listing to the directory service, which answers with this server's API key.
        /// The key is kept, and sent again with the next listing so that the service updates the
        /// same one. True when the service took the listing; result holds its answer.
        /// </summary>
        public static bool Publish(Profile profile, out string result)
        {
            NameValueCollection listing = new NameValueCollection();
            listing["key"] = GetApiKey() ?? "";
            listing["name"] = profile.Name;
            listing["city"] = profile.City;
            listing["state"] = profile.State;
            listing["country"] = profile.Country;
            listing["grid"] = profile.GridSquare;
            listing["description"] = profile.Description;
            listing["domain"] = profile.Domain;
            listing["url"] = profile.RcfUrl;
            listing["public"] = profile.Publish;
            listing["cantx"] = profile.CanTX;
            listing["clubmode"] = profile.ClubMode;
            listing["privacy"] = profile.PrivacyFromGuests;
            listing["popup"] = profile.PopUpMessage;
            listing["radio"] = profile.RadioName;
            listing["port"] = profile.RadioServerPort;
            try
            {
                using (WebClient client = new WebClient())
                    result = Encoding.UTF8.GetString(client.UploadValues(DirectoryUrl + "publish", listing)).Trim();
            }
            catch (WebException ex)
            {
                result = ex.Message;
                return false;
            }
            if (result.Length == 0)
                return false;
            File.WriteAllText(ApiKeyFile, result);
            return true;
        }

        /// <summary>
        /// The key from the last listing the service took, or null before any.
        /// </summary>
        public static string GetApiKey()
        {
            if (!File.Exists(ApiKeyFile))
                return null;
            return File.ReadAllText(ApiKeyFile).Trim();
        }
    }
}
