using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace dummyReader.Tests
{
    public class FeedTests
    {
        private const string GENERAL_2024 = "2024-11-05|2024 General|statePostal=PA&officeID=P|True\n";

        public FeedTests()
        {
            Db.Reset();
        }

        private static void ReadNow(FormMain window)
        {
            Ui.Raise(Ui.Get<RadButton>(window, "radButtonReadNow"));
            Ui.WaitFor(() => !Ui.Get<BackgroundWorker>(window, "bgWorkerDatafeed").IsBusy);
        }

        private static long Count(string table)
        {
            return (long)Db.Value("SELECT COUNT(*) FROM " + table);
        }

        [Fact]
        public void ReadNowInsertsTheElection()
        {
            Ui.Run(() =>
            {
                FormMain window = Program.Window(Program.Start(Program.Instance("Feed", GENERAL_2024)));
                Ui.Raise(Ui.Get<RadButton>(window, "radButtonPlayPause"));
                ReadNow(window);
                Console.WriteLine(Ui.Get<TextBox>(window, "textBoxStatus").Text);
                foreach (string t in new[] { "elc_event", "elc_office", "elc_area", "elc_contest", "elc_candidate", "elc_party", "elc_choice" })
                    Console.WriteLine(t + " " + Count(t));
                Assert.Contains("Feed read successfully.", Ui.Get<TextBox>(window, "textBoxStatus").Text);
            });
        }
    }
}
