/*
 * Checks a remote XML manifest for a newer launcher version, downloads the new build beside the
 * current executable, swaps the two by renaming, records the new version in a config file, then
 * starts the replacement and closes the running form. Both downloads happen inside one WebClient
 * scope, and the file swap runs only after they succeed. A manifest, version or download failure
 * therefore leaves the installed launcher untouched and is reported through the debug panel and a
 * message box.
 */
using AldaNix._0;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace EvraVel
{
    /// <summary>
    /// Reads the update manifest at Constants.updaterXml, for example
    /// &lt;update&gt;&lt;version&gt;3.0.2&lt;/version&gt;&lt;url&gt;http://.../SPGENS Launcher.exe&lt;/url&gt;&lt;/update&gt;,
    /// and replaces the launcher when the manifest names a newer version.
    /// </summary>
    class SelfUpdater
    {
        /// <summary>
        /// Runs synchronously on the caller's thread, because DownloadString and DownloadFile block
        /// until they finish.
        /// </summary>
        public static void initializeSelfUpdater()
        {
            // The path comes from the current working directory, not the executable's location, so
            // the swap targets whatever folder the process was started in.
            string launcherFile = Path.Combine(Directory.GetCurrentDirectory(), "SPGENS Launcher.exe");
            string newest;

            try
            {
                using (WebClient client = new WebClient())
                {
                    XmlDocument manifest = new XmlDocument();
                    manifest.LoadXml(client.DownloadString(Constants.updaterXml));
                    newest = manifest.SelectSingleNode("/update/version").InnerText;

                    // Version compares component by component, so manifest 3.0.10 beats 3.0.2
                    // where a string compare would not; equal versions count as up to date, and
                    // malformed text throws into the catch below.
                    if (new Version(newest) <= new Version(Constants.version))
                    {
                        MessageBox.Show("The launcher is up to date (version " + Constants.version + ").", "SPGENS Client Update");
                        return;
                    }

                    // The download goes to a separate .new file, so the running executable is
                    // never written over.
                    client.DownloadFile(manifest.SelectSingleNode("/update/url").InnerText, launcherFile + ".new");
                }

                // Form1_ShownAsync deletes the backup and reads the marker when the new launcher starts.
                if (File.Exists(launcherFile + ".bak"))
                {
                    // File.Move throws when its destination exists, so an older backup is removed
                    // first.
                    File.Delete(launcherFile + ".bak");
                }
                File.Move(launcherFile, launcherFile + ".bak");
                File.Move(launcherFile + ".new", launcherFile);
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\config");
                File.WriteAllText(Directory.GetCurrentDirectory() + "\\config\\u.txt", newest);
            }
            catch (Exception e)
            {
                // Returning here skips Process.Start, so a failed check never restarts the
                // launcher.
                DebugPanel.getDebugPanel().addTextAndUpdate(e.ToString());
                MessageBox.Show("The update check failed, please try again later.", "SPGENS Client Update");
                return;
            }

            Process.Start(launcherFile);
            // Form1.form may be null, for example when the updater runs without a launcher window.
            if (Form1.form != null)
            {
                Form1.form.Close();
            }
        }
    }
}
