/*
 * Test harness shared by the window and feed tests. Ui runs every test body on one background STA
 * thread and reaches controls by reflection. Program writes a temporary instances file and starts
 * the MDI window over it. Db runs plain SQL on the test database. Tests run one at a time, since
 * they share Globals, the STA thread and the database.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BLSoft;
using MySql.Data.MySqlClient;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dummyReader.Tests
{
    /// <summary>
    /// Runs each test on one STA thread, where all the program's windows live, and drives the
    /// program's forms as a user would: through their controls, menus and dialogs.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Actions run in order on the single STA thread. Run blocks until its own action finishes,
        /// so only one test body is in flight.
        /// </summary>
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        /// <summary>
        /// The program's settings singleton, fetched by type name through reflection.
        /// </summary>
        public static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(FormMDI).Assembly
            .GetType("dummyReader.Properties.Settings").GetProperty("Default").GetValue(null, null);

        /// <summary>
        /// Under Mono the program's settings come from the test host's own config file, not from
        /// this assembly's: the values that ./run.sh test writes here are handed on first.
        /// </summary>
        static Ui()
        {
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/dummyReader.Properties.Settings");
            // Copies each setting's serialized text into the program's settings.
            foreach (SettingElement setting in section.Settings)
                Settings[setting.Name] = setting.Value.ValueXml.InnerText;
            // The loop consumes the queue for the life of the process. Being a background thread,
            // it does not keep the test host alive.
            Thread thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); });
            // WinForms windows and their modal dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action test)
        {
            // A failure is caught on the STA thread, carried out in this variable and rethrown on
            // the xUnit thread after the wait.
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    try { test(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        // Copied with ToList because closing a form removes it from OpenForms
                        // during the loop. Closing every form keeps one test's windows from
                        // reaching the next.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                            form.Close();
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Gives up after 30 seconds and names the open forms, which shows a dialog left
            // waiting for an answer.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
                // Pumping messages lets timers and the worker's completion callbacks run on this
                // same thread while it waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object target, string field)
        {
            // Reads an instance field of the object's own type, private or public. A wrong name
            // makes GetField return null and fails with a NullReferenceException.
            return (T)target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Raises a control's Click (or another On... event) as a user's click does.</summary>
        public static void Raise(Control control, string onEvent = "OnClick", EventArgs args = null)
        {
            // Calls the protected On... method on Control, so the control's own handlers run as
            // they would for a real click.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens is handed to answer, which closes it. Returns
        /// what each dialog said: its title, or a message box's message.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> said = new List<string>();
            List<Form> answered = new List<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The timer ticks inside the dialog's modal message loop; each dialog is
                    // answered only once even if it is still visible on the next tick.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                    {
                        answered.Add(form);
                        // Message boxes keep their text in a private msgbox_text field; other
                        // dialogs are reported by their title.
                        FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        said.Add(message != null ? (string)message.GetValue(form) : form.Text);
                        answer(form);
                    }
                };
                timer.Start();
                // The action runs to its end with its dialogs already answered; disposing the
                // timer then stops further ticks.
                action();
            }
            return said;
        }

        public static List<string> Answering(Action action, DialogResult result = DialogResult.OK)
        {
            // Closes each dialog by setting DialogResult to the given result, OK by default.
            return Answering(action, form => form.DialogResult = result);
        }
    }

    /// <summary>The program as it starts: the main window restoring the given saved instances.</summary>
    static class Program
    {
        /// <summary>
        /// Uses the same server, port and credentials as Db, with no events unless given.
        /// </summary>
        public static Instance Instance(string name, string events = "")
        {
            Instance instance = new Instance();
            instance.name = name;
            instance.MySQLServer = "127.0.0.1";
            instance.MySQLPort = 3307;
            instance.DatabaseName = Db.Name;
            instance.MySQLUserid = "Updater";
            instance.MySQLPassword = "reader-pass";
            instance.electionEvents = events;
            return instance;
        }

        public static FormMDI Start(params Instance[] instances)
        {
            // A new temporary data directory for each start keeps one test's instances file and
            // logs apart from the others.
            Globals.dataDir = Path.Combine(Path.GetTempPath(), "dummyReader-tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(Globals.dataDir);
            Globals.instancesFile = Path.Combine(Globals.dataDir, "instances.xml");
            Globals.instances.Clear();
            Globals.exit = false;
            // The MDI window loads its instances from this file, so it must be written before the
            // form is created.
            XmlHelper.Serialize(instances.ToList(), Globals.instancesFile, true);
            FormMDI mdi = new FormMDI();
            mdi.Show();
            // Waits for the loading panel to hide, then for each window's DB status picture to be
            // set.
            Ui.WaitFor(() => !Ui.Get<Panel>(mdi, "panelLoading").Visible);
            foreach (FormMain form in Dock(mdi).MdiChildren)
                Ui.WaitFor(() => Ui.Get<PictureBox>(form, "pictureBoxDBStatus").Image != null);
            return mdi;
        }

        public static RadDock Dock(FormMDI mdi)
        {
            return Ui.Get<RadDock>(mdi, "radDock");
        }

        public static FormMain Window(FormMDI mdi, int index = 0)
        {
            return (FormMain)Dock(mdi).MdiChildren[index];
        }

        /// <summary>Read Now, as a user presses it, and the feed cycle it starts.</summary>
        public static void ReadNow(FormMain window)
        {
            RadButton readNow = Ui.Get<RadButton>(window, "radButtonReadNow");
            // Asserting Enabled first makes a disabled button fail the test instead of the click
            // being ignored.
            Assert.True(readNow.Enabled);
            Ui.Raise(readNow);
            Ui.WaitFor(() => !Ui.Get<BackgroundWorker>(window, "bgWorkerDatafeed").IsBusy);
        }

        public static Instance[] Saved()
        {
            // Reads back the instances as the program last saved them.
            return XmlHelper.Deserialize<Instance[]>(Globals.instancesFile);
        }
    }

    /// <summary>The test database that ./run.sh test creates from db/superticker.sql.</summary>
    static class Db
    {
        public const string Name = "superticker_test";

        public static MySqlConnection Open()
        {
            // Each call opens a new connection, disposed by the caller.
            MySqlConnection connection = new MySqlConnection(string.Format("server=127.0.0.1;port=3307;database={0};uid=Updater;pwd=reader-pass", Name));
            connection.Open();
            return connection;
        }

        public static void Reset()
        {
            // The table names are collected before truncating. TRUNCATE also restarts
            // auto-increment IDs at 1, which the tests' expected IDs rely on.
            List<string> tables = Rows("SHOW TABLES").Select(r => (string)r[0]).ToList();
            foreach (string table in tables)
                Execute("TRUNCATE TABLE " + table);
        }

        public static void Execute(string sql, params object[] values)
        {
            // Goes through Rows; a statement without a result set simply yields no rows.
            Rows(sql, values);
        }

        public static object Value(string sql, params object[] values)
        {
            List<object[]> rows = Rows(sql, values);
            // null when there are no rows; otherwise the first column of the first row.
            return rows.Count == 0 ? null : rows[0][0];
        }

        public static List<object[]> Rows(string sql, params object[] values)
        {
            using (MySqlConnection connection = Open())
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                // Values become positional parameters @p0, @p1 and so on, in argument order.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                List<object[]> rows = new List<object[]>();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetValues fills every column of the row, with DBNull for SQL NULL.
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }
    }
}
