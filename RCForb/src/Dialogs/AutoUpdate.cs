/*
 * Checks a remote version list for newer builds of the running program and, on request, downloads
 * and launches the newer installer. A check can run on a background thread; it fills the shared
 * static fields with the newest version, its link and whether the running version is older. The
 * message dialog and the download step both read those fields, so they only act after a check has
 * set them. Form work is marshalled onto the UI thread, and a completed download starts the
 * installer and then exits the application.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.Diagnostics;
using RemoteHams;

namespace RCForb.Dialogs
{
    public static class AutoUpdate
    {

        /// <summary>
        /// Kinds of build named by the first column of each version-list line; Unknown also marks
        /// lines whose type prefix matches none of the four.
        /// </summary>
        public enum ApplicationType : int
        {
            RCForbServerv07 = 0,
            RCForbServerv08 = 1,
            RCForbClientv07 = 2,
            RCForbClientv08 = 3,
            Unknown = 4
        }

        /// <summary>
        /// Filled by every check from each recognised line's link column, whichever type was asked
        /// for; a later line of the same type overwrites an earlier one.
        /// </summary>
        public static string updateUrl_Server_v07 = null;
        public static string updateUrl_Server_v08 = null;
        public static string updateUrl_Client_v07 = null;
        public static string updateUrl_Client_v08 = null;

        /// <summary>
        /// State shared by the check, the message dialog and the download: the link and trimmed
        /// version found for the requested type, the trimmed running version, and whether it is
        /// older.
        /// </summary>
        public static string availableUrl = null;
        public static Version availableVersion = null;
        public static Version currentVersion = null;
        public static bool outdated = false;

        /// <summary>
        /// Raised only when the running version is older, with the download link string as sender
        /// instead of this class.
        /// </summary>
        public static event EventHandler UpdateAvailable;
        /// <summary>
        /// Runs the same check as IsUpdateAvailable on a background thread so the UI does not wait
        /// on the web request; the result is delivered through dialogs, the fields and
        /// UpdateAvailable, not returned.
        /// </summary>
        public static void BeginIsUpdateAvailable(Form mainForm, ApplicationType type, string version, bool notifyOnOutdated = true, bool notifyOnUsingLatest = false, bool downloadAndInstall = false)
        {
            // The worker thread sets this flag while the check runs and clears it afterwards, so a
            // call made during a running check starts nothing.
            if (!updateCheckInProgress)
            {
                Thread updateCheckThread = new Thread(() =>
                {
                    updateCheckInProgress = true;
                    AutoUpdate.IsUpdateAvailable(mainForm, type, version, notifyOnOutdated, notifyOnUsingLatest, downloadAndInstall);
                    updateCheckInProgress = false;
                });
                updateCheckThread.Name = "UpdateCheckThread";
                // A background thread does not keep the process alive if the application closes
                // mid-check.
                updateCheckThread.IsBackground = true;
                updateCheckThread.Start();
            }
        }

        private static bool updateCheckInProgress = false;
        public static bool IsUpdateAvailable(Form mainForm, ApplicationType type, string version, bool notifyOnOutdated = true, bool notifyOnUsingLatest = false, bool downloadAndInstall = false)
        {
            // Throws if the version string cannot be parsed, before any request is made.
            currentVersion = AutoUpdate.TrimVersion(new Version(version));

            //Download link format: Type / Version / URL
            //Type: RCF Server / Client
            //Version = 0.7.x.x
            //Link = http://...
            string data = API.GetUrl("http://download.example/orb/versions.txt?" + DateTime.Now.Ticks.ToString());

            // A null or empty response leaves all state untouched and returns false.
            if (data != null && data.Length > 0)
            {
                string[] lines = data.Split('\n');
                ApplicationType AppType = ApplicationType.Unknown;
                for (int i = 0; i < lines.Length; i++)
                {
                    // Columns are type, version and link; a blank line yields one column and only
                    // resets the type.
                    string[] cols = lines[i].Split(',');
                    // Reset per line so a line whose prefix is not recognised cannot inherit the
                    // previous line's type.
                    AppType = ApplicationType.Unknown;
                    for (int j = 0; j < cols.Length; j++)
                    {
                        switch (j)
                        {
                            case 0: //Type
                                if (cols[j].StartsWith("Clientv08"))
                                    AppType = ApplicationType.RCForbClientv08;
                                else if (cols[j].StartsWith("Client"))
                                    AppType = ApplicationType.RCForbClientv07;
                                else if (cols[j].StartsWith("Serverv08"))
                                    AppType = ApplicationType.RCForbServerv08;
                                else if (cols[j].StartsWith("Server"))
                                    AppType = ApplicationType.RCForbServerv07;
                                break;
                            case 1: //Version
                                // Every matching line overwrites the value, so the last matching
                                // line in the list wins.
                                if (AppType == type)
                                    AutoUpdate.availableVersion = AutoUpdate.TrimVersion(new Version(cols[j]));
                                break;
                            case 2: //Link
                                if (AppType == type)
                                    AutoUpdate.availableUrl = cols[j];
                                switch (AppType)
                                {
                                    case ApplicationType.RCForbClientv07:
                                        updateUrl_Client_v07 = cols[j];
                                        break;
                                    case ApplicationType.RCForbClientv08:
                                        updateUrl_Client_v08 = cols[j];
                                        break;
                                    case ApplicationType.RCForbServerv07:
                                        updateUrl_Server_v07 = cols[j];
                                        break;
                                    case ApplicationType.RCForbServerv08:
                                        updateUrl_Server_v08 = cols[j];
                                        break;
                                    // A line with an unrecognised type and a link column ends the
                                    // whole check at once with false, skipping the comparison even
                                    // if a match was already found.
                                    case ApplicationType.Unknown:
                                        return false;
                                }
                                break;
                        }
                    }
                }

                // Both values come from the current response or remain from an earlier check;
                // without them no dialog is shown and false is returned.
                if (availableVersion != null && availableUrl != null)
                {
                    // Versions are compared after trimming, so a fourth component never matters:
                    // running 0.8.1 against listed 0.8.2 gives a negative result and counts as
                    // outdated.
                    int comparison = currentVersion.CompareTo(availableVersion); //<0 for outdated, >0 for pre-release
                    if (comparison > 0) //Pre-release
                    {
                        outdated = false;
                        if (notifyOnUsingLatest)
                            AutoUpdate.ShowVersionMessageDialog(mainForm, "Running pre-release version. Thanks for beta testing.");
                    }
                    else if (comparison < 0) //Outdated
                    {
                        outdated = true;
                        // The dialog can start the download itself if the user agrees, so the
                        // direct download is only used when no prompt is wanted.
                        if (notifyOnOutdated)
                            AutoUpdate.ShowVersionMessageDialog(mainForm, "Running outdated version, with potential bugs.");
                        else if (downloadAndInstall)
                            AutoUpdate.DownloadAndInstallUpdates(mainForm);

                        if (UpdateAvailable != null)
                            UpdateAvailable.Invoke(availableUrl, EventArgs.Empty);
                        // True is returned only for an outdated build; pre-release and up-to-date
                        // both fall through to false.
                        return true;
                    }
                    else //Up to date
                    {
                        outdated = false;
                        if (notifyOnUsingLatest)
                            AutoUpdate.ShowVersionMessageDialog(mainForm, "Running latest stable version.");
                    }
                }
            }
            return false;
        }

        private static Version TrimVersion(Version ver)
        {
            string[] verparts = ver.ToString().Split('.');
            StringBuilder build = new StringBuilder();
            // Version.ToString lists only the defined components, so more than three parts means a
            // revision is present.
            if (verparts.Length > 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    build.Append(verparts[i] + ".");
                }
                return new Version(build.ToString().TrimEnd('.'));
            }
            else
                return ver;
        }

        /// <summary>
        /// Lets DownloadAndInstallUpdates be queued onto the form's UI thread through BeginInvoke.
        /// </summary>
        private delegate void FormParameterDelegate(Form mainForm);
        /// <summary>
        /// Acts only after a check found a link and marked the build outdated; otherwise nothing
        /// happens.
        /// </summary>
        public static void DownloadAndInstallUpdates(Form mainForm)
        {
            if (availableUrl != null && outdated)
            {
                if (mainForm.InvokeRequired)
                {
                    // Re-enters this method on the UI thread and returns, so the dialog and the
                    // web client are always created on that thread.
                    mainForm.BeginInvoke(new FormParameterDelegate(AutoUpdate.DownloadAndInstallUpdates), new object[] { mainForm });
                }
                else
                {
                    // The main form stays disabled until a failed download re-enables it; a
                    // successful one exits the application instead.
                    mainForm.Enabled = false;
                    // The last path segment of the link names the saved file: a link ending in
                    // "/setup.exe" saves "setup.exe".
                    string fileName = AutoUpdate.availableUrl.Split('/')[AutoUpdate.availableUrl.Split('/').Length - 1];
                    // An existing dialog is reused, so repeated calls do not stack progress
                    // windows.
                    if (AutoUpdate._progressDialog == null)
                    {
                        AutoUpdate._progressDialog = new ProgressDialog(mainForm, FormStartPosition.CenterScreen);
                        AutoUpdate._progressDialog.Width = 320;
                        AutoUpdate._progressDialog.Height = 200;
                        AutoUpdate._progressDialog.Text = "Downloading Update: " + fileName;
                        AutoUpdate._progressDialog.SetMax(135);
                        AutoUpdate._progressDialog.Simulate(1);
                        AutoUpdate._progressDialog.SimulateStart();
                        AutoUpdate._progressDialog.Show(mainForm);
                        AutoUpdate._progressDialog.BringToFront();
                        AutoUpdate._progressDialog.Activate();
                    }
                    AutoUpdate.downloadStartTime = DateTime.Now;
                    // Turns off TCP keep-alive for service points before the download starts.
                    System.Net.ServicePointManager.SetTcpKeepAlive(false, 0, 0);
                    // The client and its two handlers are created once, so repeated downloads do
                    // not attach handlers twice.
                    if (AutoUpdate.client == null)
                    {
                        AutoUpdate.client = new WebClient();
                        AutoUpdate.client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted);
                        AutoUpdate.client.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                    }
                    // A call while a download is running starts no second download.
                    if (!AutoUpdate.client.IsBusy)
                    {
                        try
                        {
                            // The saved path is also passed as the user state so the completion
                            // handler can launch the same file.
                            AutoUpdate.client.DownloadFileAsync(new Uri(AutoUpdate.availableUrl), Utils.GetUserDataPath() + "\\" + fileName, Utils.GetUserDataPath() + "\\" + fileName);
                        }
                        catch (WebException)
                        {
                            //Fail Silently
                        }
                    }
                }
            }
        }

        static WebClient client = null;
        static ProgressDialog _progressDialog = null;
        static DateTime downloadStartTime;
        /// <summary>
        /// WebClient raises this on the thread that began the download, which here is the UI
        /// thread, so forms are touched directly.
        /// </summary>
        private static void client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (AutoUpdate._progressDialog != null)
                AutoUpdate._progressDialog.SimulateStop();
            // A failed or cancelled download starts nothing and keeps the program running; the
            // next attempt opens a new progress dialog.
            if (e.Error != null || e.Cancelled)
            {
                // The owner is the main form because the dialog was shown with it as owner.
                Form mainForm = AutoUpdate._progressDialog.Owner;
                AutoUpdate._progressDialog.Close();
                AutoUpdate._progressDialog = null;
                mainForm.Enabled = true;
                MessageBox.Show(mainForm, "The update could not be downloaded." + (e.Error != null ? Environment.NewLine + e.Error.Message : ""), "Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The user state set when the download began is the full saved path.
                string fileName = e.UserState as string;
                if (fileName != null)
                    Process.Start(fileName);
            }
            catch (Exception)
            {
            }
            // The application exits once the installer has been handed off, even if starting it
            // threw.
            Application.Exit();
        }

        /// <summary>
        /// Last percentage shown, so the dialog updates only when the whole percentage changes
        /// rather than on every received chunk.
        /// </summary>
        private static int lastProgress = 0;
        private static void client_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            if (AutoUpdate._progressDialog != null)
            {
                if (lastProgress != e.ProgressPercentage)
                {
                    lastProgress = e.ProgressPercentage;
                    // At 100 percent the size and speed text is replaced by a final message.
                    if (lastProgress >= 100)
                    {
                        AutoUpdate._progressDialog.SetInfo("Preparing to update...");
                    }
                    else
                    {
                        TimeSpan diffTime = TimeSpan.FromSeconds(0);
                        double speed = 0;
                        try
                        {
                            diffTime = DateTime.Now - AutoUpdate.downloadStartTime;
                            // Speed is bytes over elapsed seconds, in KB: 2,097,152 bytes after 4
                            // seconds gives 512 KB/sec.
                            speed = Math.Round(e.BytesReceived / diffTime.TotalSeconds / 1024.0, 1);
                        }
                        catch (Exception) { }

                        try
                        {
                            // Sizes are shown in MB (1,048,576 bytes) to three decimals: 3,145,728
                            // bytes shows as 3 MB.
                            AutoUpdate._progressDialog.SetInfo("Downloaded " + Math.Round(e.BytesReceived / 1048576.0, 3).ToString() + " MB of " + Math.Round(e.TotalBytesToReceive / 1048576.0, 3).ToString() + " MB" +
                                                            Environment.NewLine + e.ProgressPercentage.ToString() + "% Complete, " + speed.ToString() + " KB/sec.");
                        }
                        catch (Exception) { }
                    }
                    AutoUpdate._progressDialog.Value(e.ProgressPercentage);
                }
            }
        }

        private delegate void FormStringParameterDelegate(Form mainForm, string message);
        /// <summary>
        /// Needs both versions from a check; otherwise it shows nothing. Calls from another thread
        /// are queued to the UI thread.
        /// </summary>
        public static void ShowVersionMessageDialog(Form mainForm, string message)
        {
            if (availableVersion != null && currentVersion != null)
            {
                if (mainForm.InvokeRequired)
                {
                    mainForm.BeginInvoke(new FormStringParameterDelegate(AutoUpdate.ShowVersionMessageDialog), new object[] { mainForm, message });
                }
                else
                {
                    // The main form is disabled while the message box is open and re-enabled at
                    // the end, except after a Yes, where the download owns the form's state.
                    mainForm.Enabled = false;
                    string InfoText = message;
                    if (outdated)
                    {
                        InfoText += Environment.NewLine + Environment.NewLine +
                                                                                    "Latest Version: " + availableVersion.ToString() + Environment.NewLine +
                                                                                    "Your Version: " + currentVersion.ToString() + Environment.NewLine + Environment.NewLine +
                                                                                    "Do you want to download and install the update?";
                        // Answering Yes starts the download and returns at once, leaving the form
                        // disabled; No falls through and re-enables it.
                        if (MessageBox.Show(mainForm, InfoText, "Updates Available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            AutoUpdate.DownloadAndInstallUpdates(mainForm);
                            return;
                        }
                    }
                    else
                    {
                        InfoText += Environment.NewLine + Environment.NewLine +
                                                                                    "Stable Version: " + availableVersion.ToString() + Environment.NewLine +
                                                                                    "Your Version: " + currentVersion.ToString();
                        MessageBox.Show(mainForm, InfoText, "No Updates Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    mainForm.Enabled = true;
                }
            }
        }
    }
}
