/*
 * Runs the main MDI window. On load it trims old logs, logs the launch version, shows a covering
 * loading panel and starts a background worker that checks for updates and reads the election and
 * party lists. When the worker finishes, the UI thread restores the saved instances from
 * Globals.instancesFile as FormMain children in the dock, or opens the new-instance dialog if none
 * were restored, then hides the panel and sets the update status text. SaveInstances rebuilds
 * Globals.instances from the open children and writes it back to that file after each add or
 * delete and on close. The menu handlers, a daily timer and the status label share this status
 * text, and its IsLink flag marks that an installer can be opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BLSoft;

namespace dummyReader
{
    public partial class FormMDI : Form
    {
        /// <summary>
        /// Written by the worker and read in the completion handler; it starts as true, so if the
        /// first check throws, only the completion handler can set it to false.
        /// </summary>
        private bool m_upToDate = true;
        /// <summary>
        /// Stays empty unless the worker finds the app out of date; the completion handler shows
        /// the "not in the database" text when it is still empty.
        /// </summary>
        private string m_currentVersion = String.Empty;

        public FormMDI()
        {
            InitializeComponent();
        }

        private void FormMDI_Load(object sender, EventArgs e)
        {
            // The cutoff is 30 days before now, and the daily timer passes the same cutoff again.
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
            VersionInfo vi = VersionInfo.Parse(Application.ProductVersion);
            ErrorLog.Log(String.Format("Application Launched - Version {0}"
                , vi.ToString()));

            // The designer only shows "Ctrl+N" as hint text; this shortcut makes the key
            // combination actually work.
            radMenuItemNewInstance.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.N));

            radMenuItemAbout.Text = String.Format("About {0}...", Application.ProductName);

            // In the designer the panel is 0x0. At 547x630 it covers the whole 527x587 client
            // area, hiding the dock until the completion handler hides it.
            panelLoading.Size = new System.Drawing.Size(547, 630);

            // DoWork runs off the UI thread. RunWorkerCompleted comes back on the UI thread, so it
            // can create forms and touch controls.
            bgWorkerLoading.RunWorkerAsync();
        }

        private void SaveInstances()
        {
            Globals.instances.Clear();
            // Each MDI child is cast to FormMain. Any other child form type would throw
            // InvalidCastException here.
            foreach(FormMain f in radDock.MdiChildren)
            {
                Instance i = f.GetInstance();
                Globals.instances.Add(i);
            }
            // The file is rewritten from scratch, so an instance whose window has closed drops out
            // of the saved list.
            XmlHelper.Serialize<List<Instance>>(Globals.instances, Globals.instancesFile, true);
        }

        private void radMenuItemNewInstance_Click(object sender, EventArgs e)
        {
            FormInstanceName fi = new FormInstanceName();
            if(fi.ShowDialog() == DialogResult.OK)
            {
                String instance = (String)fi.Tag;
                // An empty name creates no window, but the list is still saved below.
                if(instance.Length > 0)
                {
                    FormMain fm = new FormMain();
                    fm.instance = instance;
                    fm.MdiParent = this;
                    fm.Show();

                }
            }
            fi.Dispose();
            SaveInstances();
        }

        private void radMenuItemDeleteInstance_Click(object sender, EventArgs e)
        {
            // The list is saved after the close, so it is rebuilt from whichever children remain
            // open.
            radDock.CloseWindow(radDock.ActiveWindow);
            SaveInstances();
        }

        private void FormMDI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The save comes before CloseAllWindows, so the instance list is built before the dock
            // windows are closed.
            SaveInstances();
            Globals.exit = true;
            radDock.CloseAllWindows();
       }

        private void radMenuItemReadLog_Click(object sender, EventArgs e)
        {
            ErrorLog.ShowCurrentLog();
        }

        private void radMenuItemClearLog_Click(object sender, EventArgs e)
        {
            ErrorLog.ClearCurrentLog();
        }

        private void radMenuItemContact_Click(object sender, EventArgs e)
        {
            Utilities.StartProcessContactUs();
        }

        private void radMenuItemReportBug_Click(object sender, EventArgs e)
        {
            Utilities.StartProcessSupport();
        }

        private void radMenuItemAbout_Click(object sender, EventArgs e)
        {
            FormAbout fa = new FormAbout();
            fa.ShowDialog();
        }

        private void radMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed update check is logged and not reported as up to date, and the elections and
            // parties that the worker did not reach after it are read here.
            if (e.Error != null)
            {
                ErrorLog.Log(ErrorLogType.Error, "Loading: " + e.Error.Message);
                m_upToDate = false;
                Globals.ReadAvailableAPElections();
                Globals.ReadParties();
            }
            bool created = false;
            if (File.Exists(Globals.instancesFile))
            {
                Instance[] instances = XmlHelper.Deserialize<Instance[]>(Globals.instancesFile);
                foreach (Instance i in instances)
                {
                    bool dup = false;
                    // Names are compared against instances already added, including those added
                    // earlier in this loop. So if the file holds "A", "B", "A", two windows are
                    // created and the second "A" is skipped.
                    foreach (Instance j in Globals.instances)
                    {
                        if (j.name == i.name)
                        {
                            dup = true; break;
                        }
                    }
                    if (dup == false)
                    {
                        FormMain fm = new FormMain();
                        fm.Settings(i);
                        fm.MdiParent = this;
                        fm.Show();
                        Globals.instances.Add(fm.GetInstance());
                        // The window just shown is taken to be the dock's active window, and it is
                        // renamed to the instance name.
                        radDock.ActiveWindow.Name = i.name;
                        created = true;
                    }
                }
            }
            if (created == false)
            {
                // The handler ignores its arguments, so null is passed. If the user cancels, no
                // instance exists after loading.
                radMenuItemNewInstance_Click(null, null);
            }
            else
            {
                // This focuses the first dock window instead of the last one restored.
                radDock.ActiveWindow = radDock.DockWindows[0];
            }
            panelLoading.Visible = false;

            toolStripStatusLabel1.IsLink = false;
            if (m_upToDate == false)
            {
                // Example: if GetCurrentVersion threw in the worker, m_currentVersion stays empty
                // and this text is shown instead of the update link.
                if (m_currentVersion.Length == 0)
                {
                    toolStripStatusLabel1.Text = String.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    // IsLink is the flag the status label's click handler checks before it opens
                    // the installer URL.
                    toolStripStatusLabel1.IsLink = true;
                    toolStripStatusLabel1.Text = String.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                toolStripStatusLabel1.Text = String.Format("{0} is up-to-date", Application.ProductName);
            }
        }

        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            // These calls run on the worker thread. An exception here skips the reads below and
            // surfaces as e.Error in the completion handler.
            m_upToDate = CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion);
            if (m_upToDate == false)
            {
                m_currentVersion = CheckForUpdates.GetCurrentVersion(Application.ProductName);
            }

            Globals.ReadAvailableAPElections();
            Globals.ReadParties();
        }

        private void radMenuItemCheckForUpdates_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.IsLink = false;
            // This repeats the start-up check on the UI thread, so the window blocks until the
            // update queries return.
            if (CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion) == false)
            {
                if (CheckForUpdates.GetCurrentVersion(Application.ProductName).Length == 0)
                {
                    toolStripStatusLabel1.Text = String.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    toolStripStatusLabel1.IsLink = true;
                    toolStripStatusLabel1.Text = String.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                toolStripStatusLabel1.Text = String.Format("{0} is up-to-date", Application.ProductName);
            }
            MessageBox.Show(toolStripStatusLabel1.Text);
        }

        private void radMenuItemReleaseNotes_Click(object sender, EventArgs e)
        {
            String url = CheckForUpdates.GetReleaseNotesURL(Application.ProductName);
            // A null or empty URL gets a message instead of a Process.Start call.
            if ((url != null) && (url.Length > 0))
            {
                Process.Start(url);
            }
            else
            {
                MessageBox.Show("Release notes are unavailable.");
            }
        }

        /// <summary>
        /// The designer sets the interval to 86,400,000 ms, which is 24 hours, and enables the
        /// timer at start.
        /// </summary>
        private void timerDaily_Tick(object sender, EventArgs e)
        {
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));

            toolStripStatusLabel1.IsLink = false;
            if (CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion) == false)
            {
                if (CheckForUpdates.GetCurrentVersion(Application.ProductName).Length == 0)
                {
                    toolStripStatusLabel1.Text = String.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    toolStripStatusLabel1.IsLink = true;
                    toolStripStatusLabel1.Text = String.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                toolStripStatusLabel1.Text = String.Format("{0} is up-to-date", Application.ProductName);
            }
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            if (toolStripStatusLabel1.IsLink == true)
            {
                // The catch covers failures both in getting the installer URL and in starting the
                // process.
                try
                {
                    Process.Start(CheckForUpdates.GetInstallerURL(Application.ProductName));
                }
                catch (Exception ce)
                {
                    MessageBox.Show(String.Format("Trouble downloading new build: {0}", ce.Message));
                }
            }
        }

        private void radMenuItemOpenLogsDir_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", Globals.dataDir + "\\logs");
        }

        private void radMenuItemVerboseLogging_Click(object sender, EventArgs e)
        {
            // This copies the menu item's check state, toggled by CheckOnClick, into the shared
            // flag.
            Globals.verboseLogging = radMenuItemVerboseLogging.IsChecked;
        }
    }
}
