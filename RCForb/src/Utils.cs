/*
 * Static helpers for the Windows side of the application: a platform check, the assembly version,
 * a registry probe for Acrobat Reader, the per-user RCForb_Server data folder, starting processes,
 * opening a URL in a browser window, and a probe for UAC file virtualization. The only state they
 * share is the WebBrowser kept for opening URLs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ExceptionDialog = RCForb.ExceptionDialog;
using System.Security;
using System.Diagnostics;

namespace RCForb
{
    static class Utils
    {
        private static WebBrowser _navigateTo = null;

        public static bool IsWin32()
        {
            // Any platform not listed here, such as Win32NT or WinCE, counts as Windows.
            if (Environment.OSVersion.Platform == PlatformID.MacOSX ||
                Environment.OSVersion.Platform == PlatformID.Xbox ||
                Environment.OSVersion.Platform == PlatformID.Unix)
                return false;
            else
                return true;
        }

        public static string GetVersionNumber()
        {
            // Gives all four version parts, for example 1.2.0.0.
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public static bool IsAdobeAcrobatInstalled
        {
            get
            {
                // Throws NullReferenceException if the Software key is missing, because OpenSubKey
                // returns null and is dereferenced at once. Each key opened is closed on leaving.
                using (Microsoft.Win32.RegistryKey software = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software"))
                using (Microsoft.Win32.RegistryKey key = software.OpenSubKey("Adobe"))
                if (key != null)
                {
                    using (Microsoft.Win32.RegistryKey aKey = key.OpenSubKey("Acrobat Reader"))
                    if (aKey != null)
                    {
                        // Any subkey at all makes the result true, because the loop returns on the
                        // first one.
                        string[] subkeys = aKey.GetSubKeyNames();
                        foreach (string subkey in subkeys)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                    return false;
            }
        }

        public static string GetUserDataPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = Path.Combine(path, "RCForb_Server");
            // Creates the folder under the roaming application data folder on first use, so
            // callers always get a path that exists.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        public static string CleanUserDataPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = Path.Combine(path, "RCForb_Server");
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            // Deletes files at the top level only, and subfolders stay. A file held open elsewhere
            // makes File.Delete throw, which ends the loop.
            foreach (string file in Directory.GetFiles(path))
                File.Delete(file);
            return path;
        }

        public static void Open(string file, string args = "")
        {
            Process proc = new Process();
            proc.StartInfo.FileName = file;
            proc.StartInfo.Arguments = args;
            proc.Start();
        }

        /// <summary>
        /// A call with a single string binds to this overload, not to the one above whose args is
        /// optional.
        /// </summary>
        public static void Open(string folder)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = folder;
            proc.StartInfo.Arguments = "";
            proc.Start();
        }

        public static bool OpenUrlInIE(String url)
        {
            // The control is created once and kept, so later calls reuse it; creating it needs an
            // STA thread, which Main provides.
            if (_navigateTo == null)
                _navigateTo = new WebBrowser();

            try
            {
                // The second argument asks for a new browser window instead of navigating the
                // hidden control itself.
                _navigateTo.Navigate(url, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string VirtualStorePath
        {
            get
            {

                string virtualStoreRoot = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\VirtualStore\";

                return virtualStoreRoot;
            }
        }

        public static bool IsUsingVirtualStore
        {
            get
            {
                // Setup
                string testPath = @"C:\";
                // Writes to the drive root. When UAC virtualization redirects the write, the file
                // lands under VirtualStorePath instead, and a write that is neither allowed nor
                // redirected throws out of this getter.
                string testFile = "RCFORBVIRTUALSTORETEST.TXT";

                //write file 
                File.WriteAllText(testPath + testFile, "TESTING VIRTUAL STORE");

                // check virtual store path
                string virtualStorePath = VirtualStorePath + testFile;

                bool result = false;

                // moment of truth
                if (File.Exists(virtualStorePath))
                {
                    // The redirected copy is deleted here and the direct copy below, so the probe
                    // leaves no file behind either way.
                    File.Delete(virtualStorePath);
                    result = true;
                }

                // not? delete regular
                if (File.Exists(testPath + testFile))
                    File.Delete(testPath + testFile);

                return result;
            }
        }
    }
}
