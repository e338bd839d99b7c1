/*
 * Drives the reader's main window end to end against the MySQL test database. Each test opens an
 * instance through Program, works its controls through Ui, then checks both the form and the rows
 * written, read back through Db. Feed cycles are awaited until the background worker is no longer
 * busy. Dialogs are answered, and their text collected, with Ui.Answering. The expected offices,
 * areas, candidates and vote counts are those in the feed data that a cycle reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace dummyReader.Tests
{
    public class FeedTests
    {
        /// <summary>
        /// One saved election event in an instance's events string: fields separated by '|', the
        /// line ended by '\n'. The event row that a feed read writes keeps the first three fields
        /// as its datafeedChar, and the grid shows all four.
        /// </summary>
        private const string GENERAL_2024 = "2024-11-05|2024 General|statePostal=PA&officeID=P|True\n";

        /// <summary>
        /// xUnit builds a new FeedTests for every test, so each test starts from emptied tables and
        /// auto-increment IDs that begin again at 1.
        /// </summary>
        public FeedTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// Returns the first docked FormMain once Start has waited for loading to finish and the DB
        /// status picture to be set.
        /// </summary>
        private static FormMain Open(Instance instance)
        {
            return Program.Window(Program.Start(instance));
        }

        private static long Count(string table)
        {
            // MySQL returns COUNT(*) as a 64-bit integer, hence the cast to long and the 1L and
            // 11L literals in the asserts.
            return (long)Db.Value("SELECT COUNT(*) FROM " + table);
        }

        private static object[] Column(string sql, params object[] values)
        {
            // Keeps only the first column of each row, in the order the query returns them.
            return Db.Rows(sql, values).Select(r => r[0]).ToArray();
        }

        private static object Choice(string contest, string candidate, string column)
        {
            // The candidate code alone can repeat across contests (PA3001, PA3001Adams and
            // others), so the contest's datafeedChar narrows it. The column name is concatenated
            // because SQL can't take it as a parameter. @p0 is contest and @p1 is candidate, in
            // argument order.
            return Db.Value("SELECT " + column + " FROM elc_choice WHERE datafeedChar=@p1 AND contestID=(SELECT ID FROM elc_contest WHERE datafeedChar=@p0)", contest, candidate);
        }

        private static bool Connected(FormMain window)
        {
            // ImageList hands out a new Bitmap on each Images[] access, so the shown image is
            // compared with the status list's first image by one pixel rather than by reference.
            Bitmap shown = (Bitmap)Ui.Get<PictureBox>(window, "pictureBoxDBStatus").Image;
            Bitmap connected = (Bitmap)Ui.Get<ImageList>(window, "imageListStatus").Images[0];
            return shown.GetPixel(8, 8) == connected.GetPixel(8, 8);
        }

        [Fact]
        public void OpeningAndTestDBConnectPrepareTheDatabase()
        {
            // Inserted before the window opens so that the content group list is filled with it,
            // listed after the built-in Global entry.
            Db.Execute("INSERT INTO sr_users_hub (hub_name) VALUES ('Newsroom')");
            Ui.Run(() =>
            {
                FormMain window = Open(Program.Instance("Connect"));
                Assert.True(Connected(window));
                // Opening alone writes exactly one agent_status row and the single data_source
                // row.
                Assert.Equal(new object[] { "Elections", true, "Datafeed Active" }, Db.Rows("SELECT module, ok, message FROM agent_status").Single());
                Assert.Equal(new object[] { "Associated Press" }, Column("SELECT name FROM data_source"));
                Assert.Equal(new[] { "Global", "Newsroom" }, Ui.Get<ComboBox>(window, "comboBoxContentGroup").Items.Cast<string>());

                RadButton test = Ui.Get<RadButton>(window, "radButtonTestDBConnect");
                // A successful test seeds the three parties, and data_source still holds one row
                // afterwards, so a second connection does not add another source.
                Assert.Equal(new[] { "Successful connection to database." }, Ui.Answering(() => Ui.Raise(test)));
                Assert.Equal(new object[] { "AP_DEM", "AP_GOP", "AP_GRN" }, Column("SELECT datafeedChar FROM elc_party ORDER BY id"));
                Assert.Equal(1L, Count("data_source"));

                // With a bad password the same button reports failure and switches the status
                // picture away from the connected image.
                Ui.Get<TextBox>(window, "textBoxMysqlPassword").Text = "wrong";
                Assert.Equal(new[] { "Could not connect to database." }, Ui.Answering(() => Ui.Raise(test)));
                Assert.False(Connected(window));
            });
        }

        [Fact]
        public void EventsTabListsAddsTestsAndDeletesElections()
        {
            Ui.Run(() =>
            {
                FormMain window = Open(Program.Instance("Events"));
                ComboBox available = Ui.Get<ComboBox>(window, "comboBoxAvailableElections");
                // Without history only the upcoming election is listed; checking the box grows the
                // list to 4.
                Assert.Equal(new[] { "2032-11-02  2032 General" }, available.Items.Cast<string>());
                Ui.Get<CheckBox>(window, "checkBoxIncludeHistory").Checked = true;
                Assert.Equal(4, available.Items.Count);
                // Emptying the cached list and pressing Refresh still gives 4 items, so refresh
                // reloads the elections rather than reusing the cache.
                Globals.availableElections.Clear();
                Ui.Raise(Ui.Get<Button>(window, "buttonRefreshEvents"));
                Assert.Equal(4, available.Items.Count);

                DataGridView grid = Ui.Get<DataGridView>(window, "gridDatafeed");
                Button add = Ui.Get<Button>(window, "buttonAddElection");
                // Items read as the date, two spaces, then the name.
                available.SelectedItem = "2024-11-05  2024 General";
                Ui.Raise(add);
                // An event added from the list takes its query parameters from the available
                // election, and its last cell (county-level results) is false.
                Assert.Equal(new object[] { "2024-11-05", "2024 General", "statePostal=PA&officeID=P", false }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal(new[] { "That event has already been added." }, Ui.Answering(() => Ui.Raise(add)));
                Assert.Equal(1, grid.Rows.Count);

                string xml = null;
                // Test Event opens a modal dialog; the answer copies its XML box before closing
                // it, since the text can't be read once the dialog is gone.
                Ui.Answering(() => Ui.Raise(Ui.Get<Button>(window, "buttonTestEvent2")), dialog =>
                {
                    xml = Ui.Get<TextBox>(dialog, "textBoxXML").Text;
                    dialog.Close();
                });
                Assert.Contains("<Race ID=\"3001\"", xml);

                // Delete acts on the grid's current row, so a cell must be made current first.
                grid.CurrentCell = grid[0, 0];
                Ui.Raise(Ui.Get<PictureBox>(window, "pictureBoxDelete"));
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        [Fact]
        public void AddEventTabAddsOnlyNamedUniqueEvents()
        {
            Ui.Run(() =>
            {
                FormMain window = Open(Program.Instance("Add"));
                TextBox name = Ui.Get<TextBox>(window, "textBoxEventName");
                Button add = Ui.Get<Button>(window, "buttonAddEvent");
                Ui.Get<DateTimePicker>(window, "dateTimePickerEvent").Value = new DateTime(2024, 11, 5);
                Ui.Get<TextBox>(window, "textBoxEventParams").Text = "statePostal=PA";
                Ui.Get<CheckBox>(window, "checkBoxCountyLevelResults").Checked = true;
                // Surrounding spaces are trimmed, as the grid row at the next check shows
                // ("Local").
                name.Text = " Local ";
                Assert.Equal(new[] { "Election event has been added" }, Ui.Answering(() => Ui.Raise(add)));
                DataGridView grid = Ui.Get<DataGridView>(window, "gridDatafeed");
                Assert.Equal(new object[] { "2024-11-05", "Local", "statePostal=PA", true }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                // Pressing Add again right away asks for a name, which shows the name box is
                // cleared after a successful add.
                Assert.Equal(new[] { "Please enter a name for the election event" }, Ui.Answering(() => Ui.Raise(add)));
                name.Text = "Local";
                // Retyping the same name is refused as a duplicate, and the grid keeps its single
                // row.
                Assert.Equal(new[] { "Please enter a unique election event name" }, Ui.Answering(() => Ui.Raise(add)));
                Assert.Equal(1, grid.Rows.Count);
            });
        }

        [Fact]
        public void ReadNowWritesTheElection()
        {
            Ui.Run(() =>
            {
                FormMain window = Open(Program.Instance("Feed", GENERAL_2024));
                RadButton test = Ui.Get<RadButton>(window, "radButtonTestDBConnect"), flow = Ui.Get<RadButton>(window, "radButtonURL");
                Ui.Raise(Ui.Get<RadButton>(window, "radButtonReadNow"));
                // While the worker runs, Test DB and the flow button are disabled; they are
                // enabled again once it is done.
                Assert.False(test.Enabled || flow.Enabled);
                Ui.WaitFor(() => !Ui.Get<BackgroundWorker>(window, "bgWorkerDatafeed").IsBusy);
                Assert.True(test.Enabled && flow.Enabled);
                Assert.EndsWith("Feed read successfully.", Ui.Get<TextBox>(window, "textBoxStatus").Text);
                Assert.Equal("Feed read successfully.", Db.Value("SELECT message FROM agent_status"));

                // The event's datafeedChar is the saved line without its trailing flag, and
                // sourceID links it to the one data_source row.
                Assert.Equal(new object[] { "2024 General", new DateTime(2024, 11, 5), "2024-11-05|2024 General|statePostal=PA&officeID=P", Db.Value("SELECT id FROM data_source") },
                    Db.Rows("SELECT name, date, datafeedChar, sourceID FROM elc_event").Single());
                Assert.Equal(new object[] { "President", "Electoral College", "U.S. House District 1", "Ballot Question Constitutional Amendment" }, Column("SELECT nameShort FROM elc_office ORDER BY id"));
                Assert.Equal(new object[] { "Pennsylvania", "Pennsylvania - Adams", "Pennsylvania - 42003" }, Column("SELECT name FROM elc_area ORDER BY id"));
                // Contest codes are the state plus race ID, with suffixes for the electoral
                // college contest and for county contests by name and by numeric code.
                Assert.Equal(new object[] { "PA3001", "PA3001EC", "PA3001Adams", "PA300142003", "PA3002", "PA3003" }, Column("SELECT datafeedChar FROM elc_contest ORDER BY ID"));
                // A county contest hangs under its statewide contest through parentID.
                Assert.Equal(Db.Value("SELECT ID FROM elc_contest WHERE datafeedChar='PA3001'"), Db.Value("SELECT parentID FROM elc_contest WHERE datafeedChar='PA3001Adams'"));
                Assert.Equal(new object[] { "Doe", "Roe", "Lee", "Yes", "No" }, Column("SELECT lastName FROM elc_candidate ORDER BY ID"));
                // Lee's party is none of the three seeded at connect, so the read adds the party
                // it needs.
                Assert.Equal("AP_IND", Db.Value("SELECT datafeedChar FROM elc_party WHERE id=(SELECT partyID FROM elc_candidate WHERE lastName='Lee')"));
                Assert.Equal(11L, Count("elc_choice"));

                Assert.Equal(new object[] { 3400000, true }, Db.Rows("SELECT votes, elected FROM elc_choice WHERE datafeedChar='101' AND contestID=(SELECT ID FROM elc_contest WHERE datafeedChar='PA3001')").Single());
                Assert.Equal(new object[] { 19, true }, Db.Rows("SELECT votes, elected FROM elc_choice WHERE datafeedChar='101EC'").Single());
                Assert.Equal(true, Choice("PA3001", "102", "incumbent"));
                Assert.Equal(true, Choice("PA3002", "301", "acclaimed"));
                // Polls and the votes percentage are stored on the electoral college contest as
                // well as on the statewide one.
                Assert.Equal(new object[] { 9000, 9100, 97.0 }, Db.Rows("SELECT pollsReported, pollsTotal, votesPercent FROM elc_contest WHERE datafeedChar='PA3001EC'").Single());
            });
        }

        [Fact]
        public void SecondCycleUpdatesButKeepsGreaterAndManualCounts()
        {
            Ui.Run(() =>
            {
                FormMDI mdi = Program.Start(Program.Instance("Again", GENERAL_2024));
                FormMain window = Program.Window(mdi);
                // Verbose logging is what writes the requested URL into the log checked below.
                Ui.Get<RadMenuItem>(mdi, "radMenuItemVerboseLogging").PerformClick();
                Program.ReadNow(window);
                long contests = Count("elc_contest"), choices = Count("elc_choice");
                // Sets one stored count below the feed's, one above it, and one inside a contest
                // marked manual, then reads again with update-only-if-greater on.
                Db.Execute("UPDATE elc_choice SET votes=1 WHERE datafeedChar='101'");
                Db.Execute("UPDATE elc_choice SET votes=9999999 WHERE datafeedChar='102'");
                Db.Execute("UPDATE elc_choice SET votes=5 WHERE datafeedChar='201'");
                Db.Execute("UPDATE elc_contest SET manual=1 WHERE datafeedChar='PA3003'");
                Ui.Get<CheckBox>(window, "checkBoxUpdateOnlyIfGreater").Checked = true;
                Program.ReadNow(window);

                // The log file is named by the current date, under the temporary data directory
                // that Start set up.
                string log = File.ReadAllText(Path.Combine(Globals.dataDir, "logs", DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
                Assert.Contains("Again: URL: http://127.0.0.1:8765/v3/elections/2024-11-05?statePostal=PA&officeID=P&candidateInfo=BRIEF", log);
                Assert.EndsWith("Feed read successfully.", Ui.Get<TextBox>(window, "textBoxStatus").Text);
                // Equal row counts show that the second cycle updates existing contests and
                // choices instead of inserting new ones.
                Assert.Equal(contests, Count("elc_contest"));
                Assert.Equal(choices, Count("elc_choice"));
                Assert.Equal(1L, Count("elc_event"));
                // 1 is below the feed's 3400000, so it is replaced; 9999999 is above, so it stays;
                // 5 sits in a manual contest, so it is left alone.
                Assert.Equal(3400000, Choice("PA3001", "101", "votes"));
                Assert.Equal(9999999, Choice("PA3001", "102", "votes"));
                Assert.Equal(5, Choice("PA3003", "201", "votes"));
            });
        }
        /// <summary>
        /// Returns the values of one tag key across a topic's custom rows, in custom ID order. key
        /// is reserved in MySQL, so the columns are backquoted.
        /// </summary>
        private static object[] Tags(string topic, string key)
        {
            return Column("SELECT T.`value` FROM custom_tag T JOIN custom C ON C.ID=T.customID JOIN custom_topic P ON P.id=C.topicID WHERE P.name=@p0 AND T.`key`=@p1 ORDER BY C.ID", topic, key);
        }

        [Fact]
        public void ReportButtonsWriteTopicsAndASecondRunUpdatesThem()
        {
            Ui.Run(() =>
            {
                FormMain window = Open(Program.Instance("Reports"));
                // Play/Pause is pressed before the check that both report buttons are enabled.
                Ui.Raise(Ui.Get<RadButton>(window, "radButtonPlayPause"));
                Button trend = Ui.Get<Button>(window, "buttonReportTest"), delegates = Ui.Get<Button>(window, "buttonDelegateReport");
                Assert.True(trend.Enabled && delegates.Enabled);
                Ui.Get<DateTimePicker>(window, "dateTimePickerTrendReport").Value = new DateTime(2024, 11, 5);
                Ui.Get<ComboBox>(window, "comboBoxDelegateReportYear").SelectedItem = "2024";
                Ui.Raise(trend);
                Ui.Raise(delegates);

                Assert.Equal(new object[] { "Governor Trend Report 2024", "House Trend Report 2024", "Senate Trend Report 2024", "Democratic Delegate Count 2024", "Republican Delegate Count 2024" },
                    Column("SELECT name FROM custom_topic ORDER BY id"));
                Assert.Equal(new object[] { "215", "220" }, Tags("House Trend Report 2024", "Won"));
                Assert.Equal(new object[] { "Doe", "Smith" }, Tags("Democratic Delegate Count 2024", "candidate"));
                Assert.Equal(new object[] { "3500", "400" }, Tags("Democratic Delegate Count 2024", "delegates"));
                Assert.Equal(new object[] { "1215" }, Tags("Republican Delegate Count 2024", "delegatesNeeded"));
                // Two reports give five topics over nine custom rows; these counts are the
                // baseline for the second run.
                long rows = Count("custom"), tags = Count("custom_tag");
                Assert.Equal(9L, rows);

                // Zeroes two stored values and adds an extra row under the Republican topic before
                // running both reports again.
                Db.Execute("UPDATE custom_tag SET `value`='0' WHERE `value` IN ('215', '3500')");
                Db.Execute("INSERT INTO custom (topicID, priority, output) SELECT id, -1, 1 FROM custom_topic WHERE name='Republican Delegate Count 2024'");
                Ui.Raise(trend);
                Ui.Raise(delegates);
                // The second run writes the values back. custom returns to its earlier count of 9,
                // so the extra row does not survive, and no topic is duplicated.
                Assert.Equal(new object[] { "215", "220" }, Tags("House Trend Report 2024", "Won"));
                Assert.Equal(new object[] { "3500", "400" }, Tags("Democratic Delegate Count 2024", "delegates"));
                Assert.Equal(rows, Count("custom"));
                Assert.Equal(tags, Count("custom_tag"));
                Assert.Equal(5L, Count("custom_topic"));
            });
        }

        [Fact]
        public void CycleReadsCheckedReportsIntoTheChosenContentGroup()
        {
            // Truncation restarted the IDs, so Sports gets 1 and Newsroom 2.
            Db.Execute("INSERT INTO sr_users_hub (hub_name) VALUES ('Sports'), ('Newsroom')");
            Instance instance = Program.Instance("Hub", GENERAL_2024);
            instance.readTrendReports = instance.delegateReport = true;
            instance.trendReportsElectionDate = new DateTime(2024, 11, 5);
            Ui.Run(() =>
            {
                FormMain window = Open(instance);
                Ui.Get<ComboBox>(window, "comboBoxContentGroup").SelectedItem = "Newsroom";
                Program.ReadNow(window);
                // Choosing Newsroom stores hub 2 on the event and appends ":2" to its
                // datafeedChar; each of the five report topics gets the same hub.
                Assert.Equal(new object[] { 2, "2024-11-05|2024 General|statePostal=PA&officeID=P:2" }, Db.Rows("SELECT hubID, datafeedChar FROM elc_event").Single());
                Assert.Equal(new object[] { 2, 2, 2, 2, 2 }, Column("SELECT hubID FROM custom_topic"));
            });
        }

        [Fact]
        public void ReadFipsReadsEachNumericCodeOnce()
        {
            Ui.Run(() =>
            {
                // Cleared first so that the count of keys shows how many codes one read adds, here
                // two, each appearing once.
                Globals.dictFIPS.Clear();
                Globals.ReadFIPS();
                Assert.Equal(new[] { 42001, 42003 }, Globals.dictFIPS.Keys.OrderBy(k => k));
                Assert.Equal("Adams", Globals.dictFIPS[42001]);
            });
        }
    }
}
