/*
 * Checks the BLSoft helpers against the running reader. The log, update and Flow tests start an
 * instance through Program.Start and press its menu items and buttons by name. The heartbeat and
 * source tests work on the agent_status and data_source tables directly. Each test asserts on what
 * a user or the database would see: the log window's text, the status bar, the setup fields or the
 * rows left behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLSoft;
using MySql.Data.MySqlClient;
using Telerik.WinControls.UI;
using Xunit;

namespace dummyReader.Tests
{
    public class BLSoftTests
    {
        [Fact]
        public void LogsShowClearAndFlushByDay()
        {
            Ui.Run(() =>
            {
                FormMDI mdi = Program.Start(Program.Instance("Logs", "2024-11-05|2024 General|statePostal=PA|False\n"));
                // Each call opens today's log through the menu and reads the viewer's textBoxXML,
                // so every assertion sees the file as it is now.
                Func<string> shown = () =>
                {
                    string text = null;
                    Ui.Answering(Ui.Get<RadMenuItem>(mdi, "radMenuItemReadLog").PerformClick, dialog =>
                    {
                        text = Ui.Get<TextBox>(dialog, "textBoxXML").Text;
                        dialog.Close();
                    });
                    return text;
                };
                // Log lines are time, tab, type, tab, message, so the match starts at the tab and
                // ignores the time.
                Assert.Contains("\tInfo\tApplication Launched - Version 1.0.0.0", shown());

                Ui.Get<RadMenuItem>(mdi, "radMenuItemClearLog").PerformClick();
                // Clearing empties today's file instead of deleting it, so the viewer shows "".
                Assert.Equal("", shown());

                // With verbose logging on, a read writes Debug lines, such as the request URL
                // built from the instance's date and filter.
                Ui.Get<RadMenuItem>(mdi, "radMenuItemVerboseLogging").PerformClick();
                Program.ReadNow(Program.Window(mdi));
                Assert.Contains("\tDebug\tLogs: URL: http://127.0.0.1:8765/v3/elections/2024-11-05?statePostal=PA", shown());

                string old = Path.Combine(Globals.dataDir, "logs", "2020-01-01.log");
                File.WriteAllText(old, "old");
                // 2020-01-01 parses as a day before the cutoff of thirty days ago, so its file is
                // deleted.
                ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
                Assert.False(File.Exists(old));
                // Today's file survives the flush because its date is not before the cutoff.
                Assert.NotEqual("", shown());
            });
        }

        [Fact]
        public void CheckForUpdatesComparesWithTheListedVersion()
        {
            Ui.Run(() =>
            {
                FormMDI mdi = Program.Start(Program.Instance("Updates"));
                // The listed version equals the running one, so the check reports up to date.
                Assert.Equal(new[] { "Dummy Reader is up-to-date" }, Ui.Answering(Ui.Get<RadMenuItem>(mdi, "radMenuItemCheckForUpdates").PerformClick));
                Assert.False(CheckForUpdates.IsUpToDate("Dummy Reader", "0.10.0.0"));
                Assert.Equal("1.0.0.0", CheckForUpdates.GetCurrentVersion("Dummy Reader"));
                // An unlisted product has "" as its current version, so it is never up to date and
                // no version is parsed.
                Assert.False(CheckForUpdates.IsUpToDate("Other Product", "1.0.0.0"));
                Assert.Equal("", CheckForUpdates.GetCurrentVersion("Other Product"));
            });
        }

        [Fact]
        public void StartupWithAnUnreadableListedVersionStillReadsTheElections()
        {
            string list = Path.Combine(Path.GetTempPath(), "dummyReader-products.xml");
            // "next" cannot be parsed as a version; the test checks that startup still reports the
            // product and fills the elections.
            File.WriteAllText(list, "<products><product name=\"Dummy Reader\" version=\"next\" /></products>");
            object url = Ui.Settings["UpdateListURL"];
            Ui.Settings["UpdateListURL"] = list;
            try
            {
                Ui.Run(() =>
                {
                    Globals.availableElections.Clear();
                    FormMDI mdi = Program.Start(Program.Instance("Unreadable"));
                    Assert.Equal("Dummy Reader is not in the Check For Updates database", Ui.Get<ToolStripStatusLabel>(mdi, "toolStripStatusLabel1").Text);
                    Assert.NotEmpty(Globals.availableElections);
                });
            }
            finally
            {
                // The setting is restored in finally so that later tests read the usual list even
                // if this one fails.
                Ui.Settings["UpdateListURL"] = url;
            }
        }

        [Fact]
        public void HeartBeatWritesOneRowThatLaterBeatsUpdate()
        {
            Db.Reset();
            Ui.Run(() =>
            {
                AgentStatus status = new AgentStatus("127.0.0.1", 3307, Db.Name, "Updater", "reader-pass");
                status.ModuleName = "Elections";
                status.HeartBeat(true, "Datafeed Active", 5);
                // The second beat overwrites the first, leaving one row with the closing values.
                status.HeartBeat(false, "Application Closed", 0);
                Assert.Equal(new object[] { "Elections", Environment.MachineName, false, "Application Closed", 0 },
                    Db.Rows("SELECT module, machine, ok, message, intervalMinutes FROM agent_status").Single());
            });
        }

        [Fact]
        public void SourceTrackingAddsTheSourceOnce()
        {
            Db.Reset();
            using (MySqlConnection connection = Db.Open())
            {
                SourceTracking tracking = new SourceTracking(connection, "");
                int id = tracking.GetSourceId("Associated Press", "AP", SourceTracking.SourceType.ElectionResults, "http://www.ap.org");
                // The second call finds the row by name and returns the same id without inserting.
                Assert.Equal(id, tracking.GetSourceId("Associated Press", "AP", SourceTracking.SourceType.ElectionResults, "http://www.ap.org"));
                Assert.Equal(new object[] { "Associated Press", "AP", "ElectionResults" }, Db.Rows("SELECT name, shortName, type FROM data_source").Single());
            }
        }

        [Fact]
        public void FlowUrlFillsTheDatabaseFields()
        {
            Ui.Run(() =>
            {
                FormMain window = Program.Window(Program.Start(Program.Instance("Flow")));
                Ui.Get<RadPageView>(window, "radPageViewMain").SelectedTab = Ui.Get<RadPageViewPage>(window, "radPageSetup");
                Ui.Get<TextBox>(window, "textBoxFlowURL").Text = "127.0.0.1:8765/chameleon";
                Assert.Single(Ui.Answering(() => Ui.Raise(Ui.Get<RadButton>(window, "radButtonURL"))));
                Assert.Equal("127.0.0.1", Ui.Get<TextBox>(window, "textBoxMysqlServer").Text);
                Assert.Equal("superticker", Ui.Get<TextBox>(window, "textBoxMysqlDatabase").Text);
                Assert.Equal(3307, Ui.Get<NumericUpDown>(window, "numericUpDownMySQLPort").Value);
                // GetValue gives "" both for a missing key and for an empty value.
                Assert.Equal("", new FlowConnect("127.0.0.1:8765/chameleon").GetPreferences().GetValue("DBUser"));
            });
        }
    }
}
