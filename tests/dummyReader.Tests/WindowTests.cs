/*
 * Checks the MDI shell's instance handling: startup from the saved instances file, adding and
 * deleting instances through the menu and its dialogs, switching the interval's units, and a
 * save-and-restart round trip of every Instance field. Each test starts its own MDI over a new
 * instances file with Program.Start and reads what was persisted with Program.Saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace dummyReader.Tests
{
    public class WindowTests
    {
        [Fact]
        public void ProgramStartsWithTheSavedInstance()
        {
            Ui.Run(() =>
            {
                FormMDI mdi = Program.Start(Program.Instance("Saved"));
                Assert.Equal("AP Elections Reader", mdi.Text);
                Assert.Equal("Saved", Program.Dock(mdi).ActiveWindow.Text);
                Assert.Equal("Saved", Ui.Get<TextBox>(Program.Window(mdi), "textBoxInstance").Text);
            });
        }

        /// <summary>
        /// The menu item opens a modal naming dialog; the answer types the name and presses OK,
        /// which closes it.
        /// </summary>
        private static void NewInstance(FormMDI mdi, string name)
        {
            Ui.Answering(Ui.Get<RadMenuItem>(mdi, "radMenuItemNewInstance").PerformClick, dialog =>
            {
                Ui.Get<TextBox>(dialog, "textBoxName").Text = name;
                Ui.Get<Button>(dialog, "buttonOK").PerformClick();
            });
        }

        [Fact]
        public void NewInstanceOpensANamedWindowAndSavesIt()
        {
            Ui.Run(() =>
            {
                FormMDI mdi = Program.Start(Program.Instance("First"));
                // Surrounding spaces are trimmed from the new name, and the instance is saved
                // after the first.
                NewInstance(mdi, "  Second ");
                Assert.Equal("Second", Program.Dock(mdi).ActiveWindow.Text);
                Assert.Equal(new[] { "First", "Second" }, Program.Saved().Select(i => i.name));

                // An empty name adds no window.
                NewInstance(mdi, "");
                Assert.Equal(2, Program.Dock(mdi).MdiChildren.Length);
            });
        }

        [Fact]
        public void DeleteInstanceClosesTheWindowOnceConfirmed()
        {
            Ui.Run(() =>
            {
                FormMDI mdi = Program.Start(Program.Instance("Keep"), Program.Instance("Drop"));
                RadMenuItem delete = Ui.Get<RadMenuItem>(mdi, "radMenuItemDeleteInstance");
                // Makes the second window, Drop, active so that delete acts on it.
                Program.Dock(mdi).ActiveWindow = Program.Dock(mdi).DockWindows[1];

                // Answering No leaves both instances saved; Yes removes the window and its saved
                // entry.
                Assert.Equal(new[] { "Are you sure you want to delete this instance?" }, Ui.Answering(delete.PerformClick, DialogResult.No));
                Assert.Equal(2, Program.Saved().Length);

                Ui.Answering(delete.PerformClick, DialogResult.Yes);
                Assert.Equal(new[] { "Keep" }, Program.Dock(mdi).MdiChildren.Select(f => f.Text));
                Assert.Equal(new[] { "Keep" }, Program.Saved().Select(i => i.name));
            });
        }

        [Fact]
        public void IntervalSwitchesBetweenMinutesAndSeconds()
        {
            Ui.Run(() =>
            {
                FormMain window = Program.Window(Program.Start(Program.Instance("Clock")));
                NumericUpDown interval = Ui.Get<NumericUpDown>(window, "numericUpDownDatafeedInterval");
                // 5 minutes by default. Switching to seconds converts it to 300 and shows 5:00;
                // switching back gives 5 again.
                Assert.Equal(5, interval.Value);

                Ui.Get<RadRadioButton>(window, "radRadioButtonSeconds").IsChecked = true;
                Assert.Equal(300, interval.Value);
                Assert.Equal("5:00", Ui.Get<TextBox>(window, "textBoxClock").Text);
                Assert.False(window.GetInstance().clockMinutesResolution);

                Ui.Get<RadRadioButton>(window, "radRadioButtonMinutes").IsChecked = true;
                Assert.Equal(5, interval.Value);
                Assert.Equal(5, window.GetInstance().clockInterval);
            });
        }

        [Fact]
        public void InstanceSettingsSurviveSaveAndRestart()
        {
            // The table is reset and the hub inserted here because this test class has no
            // constructor reset, and the saved content group must exist as a hub.
            Db.Reset();
            Db.Execute("INSERT INTO sr_users_hub (hub_name) VALUES ('Newsroom')");
            Instance saved = Program.Instance("Everything", "2024-11-05|2024 General|statePostal=PA|True\n");
            saved.clockInterval = 45;
            saved.clockMinutesResolution = false;
            saved.enabled = true;
            saved.useTestData = saved.reuseAreas = saved.reuseOffices = saved.reuseCandidates = saved.supportEEVP = false;
            saved.updateOnlyIfGreater = saved.readTrendReports = saved.delegateReport = true;
            saved.apiKey = "key-123";
            saved.trendReportsElectionDate = new DateTime(2022, 11, 8);
            saved.delegateReportYear = "2020";
            saved.flowURL = "flow.example/chameleon";
            saved.contentGroup = "Newsroom";

            // The first run saves the instance. The second starts from what was saved and saves
            // again, so the compare below covers a full load and save.
            Ui.Run(() => Program.Start(saved).Close());
            Ui.Run(() => Program.Start(Program.Saved()).Close());

            Instance restored = Program.Saved().Single();
            // Compares every public field of Instance with Equals, so any field lost or changed on
            // the way fails the test.
            foreach (var field in typeof(Instance).GetFields())
                Assert.Equal(field.GetValue(saved), field.GetValue(restored));
        }
    }
}
