/*
 * Runs one instance of an election-results reader: it polls an elections web API on a countdown,
 * turns the XML it gets into rows of a MySQL election schema, and can also refresh trend and
 * delegate reports as custom topic rows. Settings arrive through Settings and leave through
 * GetInstance. FormMain_Load copies them into the controls, and each control handler writes back
 * into lock-guarded fields unless ignoreEvents is set. A one-second timer counts clockSeconds
 * down; at zero it rebuilds feeds from the grid on the UI thread and starts bgWorkerDatafeed,
 * whose DoWork opens dbConn and calls ReadFeed. A second connection, dbConnGUI, serves the
 * connection test and the loading of parties and hubs, and RunWorkerCompleted reports each read
 * through AgentStatus heartbeats and restarts the countdown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Diagnostics;
using MySql.Data;
using MySql.Data.MySqlClient;
using BLSoft;
using Telerik.WinControls.UI;
using ReaderUtils;

namespace dummyReader
{
	public partial class FormMain : Form
	{
        /// <summary>
        /// Request for a single election read. {0} takes the feed's date text, and the trailing '?'
        /// lets the feed's own param text and the flags below be appended directly. Example: date D
        /// and param P give APURL + '/elections/D?P'. The base comes from application settings
        /// once, when the type is first used.
        /// </summary>
        private static readonly string QUERY = Properties.Settings.Default.APURL + "/elections/{0}?";
        /// <summary>
        /// Added only to next-request URLs in ReadFeed, never to the first full request.
        /// Incremental reads therefore ask for brief candidate data, while the full read that
        /// creates the rows carries the candidate attributes used to build candidate records.
        /// </summary>
        private const string QUERY_BRIEF = "candidateInfo=BRIEF";
        /// <summary>
        /// Test-results flag. ReadFeed adds it to full requests for events still in the future when
        /// useTestData is on. It also searches stored next-request URLs for this text to decide
        /// whether a stored URL still fits the current data mode.
        /// </summary>
        private const string QUERY_TEST = "resultsType=t";
        /// <summary>
        /// Requests reporting-unit level data. ReadFeed adds it only when the feed is marked for
        /// county results and the schema probe found a parentID column on elc_contest; the two test
        /// buttons add it from their own check boxes.
        /// </summary>
        private const string QUERY_REPORTING_UNITS = "level=RU";
        /// <summary>
        /// Report listing request used by UpdateTrends; the election date, the optional test flag,
        /// the report type and the geography are appended as query parameters.
        /// </summary>
        private static readonly string QUERY_REPORTS = Properties.Settings.Default.APURL + "/reports?";
        /// <summary>
        /// Delegate summary request used by UpdateDelegateReport; {0} takes delegateReportYear.
        /// </summary>
        private static readonly string QUERY_DELEGATES = Properties.Settings.Default.APURL + "/elections/delegates/{0}?type=summary";

        private const string CHECK_FOR_MANUAL_COLUMN = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @p0 AND TABLE_NAME='elc_contest' AND COLUMN_NAME='manual'";
        private const string CHECK_FOR_COUNTY_COLUMN = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @p0 AND TABLE_NAME='elc_contest' AND COLUMN_NAME='parentID'";

        /// <summary>
        /// Party IDs keyed by 'AP_' plus the upper-cased party name, which is the same text stored
        /// in elc_party.datafeedChar. ReadParties fills it on each successful connect, and ReadFeed
        /// adds parties it inserts during event creation.
        /// </summary>
        private Dictionary<string, int> parties = new Dictionary<string, int>();
        /// <summary>
        /// Event IDs keyed by the datafeedChar stored in elc_event: date|name|param, plus ':hubID'
        /// under a content group. ReadElectionEvents reloads it at the start of every read, and
        /// ReadFeed treats a missing key as an event whose rows still have to be created.
        /// </summary>
        private Dictionary<string, int> feedIDs = new Dictionary<string, int>();
        /// <summary>
        /// Content group names shown in comboBoxContentGroup, mapped to hub IDs. 'Global' maps to
        /// null, meaning rows without a hub.
        /// </summary>
        private Dictionary<string, int?> contentGroups = new Dictionary<string, int?>();

        /// <summary>
        /// Set while FormMain_Load copies fields into controls, so the change handlers that fire
        /// during that copy do not write the values straight back into the fields.
        /// </summary>
        private bool ignoreEvents = false;

        /// <summary>
        /// SQL suffix appended to custom_topic lookups and to the elc_event query so each instance
        /// only sees rows of its own content group. Set by
        /// comboBoxContentGroup_SelectedIndexChanged; it starts empty, which means no hub filter
        /// until a group is selected.
        /// </summary>
        private string _hubClause = string.Empty;
        private string contentGroup = "Global";

        /// <summary>
        /// Prefixes every log line and is kept equal to the title bar and textBoxInstance.
        /// </summary>
        private string instanceName = string.Empty;
        private string originalInstanceName = string.Empty;

        /// <summary>
        /// Created in ToggleDBStatus on a successful connect. Every heartbeat call checks dbOK
        /// first, because before a successful connect this is still null.
        /// </summary>
        private AgentStatus agentStatus;
        /// <summary>
        /// Hub ID of the selected content group, or null for Global. It is added to new elc_event
        /// and custom_topic rows and to the event key built in ReadFeed.
        /// </summary>
        private int? hubID = null;

        /// <summary>
        /// Connection defaults, replaced by Settings and the text box handlers. They are read
        /// through the locked properties below because the worker builds its connection from them
        /// in DBInit while the UI thread may change them.
        /// </summary>
        private string _MySQLServer = "localhost";
        private string _MySQLUserid = "Updater";
        private string _MySQLPassword = "YOUR_DB_PASSWORD";
        private string _DatabaseName = "superticker";
        private int _MySQLPort = 3306;
        /// <summary>
        /// Address passed to FlowConnect by radButtonURL_Click to fetch the database location
        /// preferences.
        /// </summary>
        private string flowURL = "localhost/chameleon";

        /// <summary>
        /// True while the datafeed is playing. Together with dbOK it decides whether the countdown
        /// timer and Read Now are enabled.
        /// </summary>
        private bool enabled = false;

        /// <summary>
        /// Interval in the unit chosen by clockMinutesResolution: minutes when true, seconds when
        /// false. Example: 5 means a 300-second countdown in minute mode. In seconds mode the
        /// control minimum keeps it at 10 or more.
        /// </summary>
        private int clockInterval = 5;
        private bool clockMinutesResolution = true;
        /// <summary>
        /// Seconds left until the next read. The clockSeconds setter below also refreshes
        /// textBoxClock, so it may only be assigned on the UI thread.
        /// </summary>
        private int _clockSeconds = 300;
        private int clockSeconds
        {
            get { return _clockSeconds; }
            set
            {
                _clockSeconds = value;
                // Shows minutes and seconds. Example: 300 gives '5:00', 65 gives '1:05'; hours are
                // not split out, so 3600 gives '60:00'.
                textBoxClock.Text = string.Format("{0}:{1:00}", _clockSeconds / 60, _clockSeconds % 60);
            }
        }

        private string _apiKey = string.Empty;
        private bool _useTestData = true;
        private bool _reuseAreas = true;
        private bool _reuseOffices = true;
        private bool _reuseCandidates = true;
        private bool _updateOnlyIfGreater = false;
        /// <summary>
        /// Feeds to read, keyed by date|name|param. timerDatafeed_Tick rebuilds it from the grid
        /// before each read, and the worker enumerates it while it runs.
        /// </summary>
        private Dictionary<string, APFeed> _feeds = new Dictionary<string, APFeed>();
        private bool _readTrendReports;
        private DateTime _trendReportsElectionDate = new DateTime(2018, 11, 6);
        private bool _delegateReport = false;
        /// <summary>
        /// Cached ID of the 'General Election' row in elc_type; 0 means not looked up yet. It is
        /// reset on every successful connect because it belongs to one database.
        /// </summary>
        private int electionTypeID = 0;
        private bool _supportEEVP = true;
        private string _delegateReportYear = "2024";

        /// <summary>
        /// dbOK holds the last connection result. dbConn and dbCommand are used by the background
        /// read and the two report buttons; dbConnGUI and dbCommandGUI by the connection test,
        /// loading and ToggleDBStatus on the UI thread.
        /// </summary>
        private bool dbOK = false;
        private MySqlConnection dbConn;
        private MySqlConnection dbConnGUI;
        private MySqlCommand dbCommand;
        private MySqlCommand dbCommandGUI;
        /// <summary>
        /// ID of the source row looked up in ToggleDBStatus. It is written into new elc_event and
        /// trend custom rows and filters elc_event in ReadElectionEvents; it stays 0 if the lookup
        /// failed.
        /// </summary>
        private int dataSourceID = 0;

        /// <summary>
        /// Error text of the current read. It is emptied just before the worker starts; any step
        /// that fails stores its message here, and RunWorkerCompleted treats a non-empty value as a
        /// failed read. A later failure overwrites an earlier one, so only the last message is
        /// shown.
        /// </summary>
        private string errMsg = string.Empty;

        /// <summary>
        /// Single lock object behind every locked property of this form.
        /// </summary>
        private readonly object locker = new object();

        /// <summary>
        /// Built and prepared once per read in backgroundWorkerDatafeed_DoWork, then reused for
        /// every row in ReadFeed by changing only the parameter values.
        /// </summary>
        private MySqlCommand dbCommandUpdateVotes;
        private MySqlCommand dbCommandUpdatePolls;
        /// <summary>
        /// Caches from 'eventID_datafeedChar' to contest ID and from 'contestID_candidateID' to
        /// choice ID, with 'EC' appended for electoral college rows. Only found IDs are stored, so
        /// a miss is queried again on the next read. Both are cleared on every successful connect.
        /// </summary>
        private Dictionary<string, int> dictContestIDs = new Dictionary<string, int>();
        private Dictionary<string, int> dictChoiceIDs = new Dictionary<string, int>();

        /// <summary>
        /// Locked because the worker reads it in ReadElectionEvents, UpdateTrends and GetTopicID
        /// while the UI thread sets it when the content group changes.
        /// </summary>
        private string hubClause
        {
            get
            {
                lock (locker)
                {
                    return _hubClause;
                }
            }
            set
            {
                lock (locker)
                {
                    _hubClause = value;
                }
            }
        }

        /// <summary>
        /// Each connection setting is read and written under locker: the UI thread writes it from
        /// the text box handlers, and the worker thread reads it in DBInit when it builds a new
        /// connection.
        /// </summary>
        private string MySQLServer
        {
            get
            {
                lock (locker)
                {
                    return _MySQLServer;
                }
            }
            set
            {
                lock (locker)
                {
                    _MySQLServer = value;
                }
            }
        }

        private string MySQLUserid
        {
            get
            {
                lock (locker)
                {
                    return _MySQLUserid;
                }
            }
            set
            {
                lock (locker)
                {
                    _MySQLUserid = value;
                }
            }
        }

        private string MySQLPassword
        {
            get
            {
                lock (locker)
                {
                    return _MySQLPassword;
                }
            }
            set
            {
                lock (locker)
                {
                    _MySQLPassword = value;
                }
            }
        }

        private string DatabaseName
        {
            get
            {
                lock (locker)
                {
                    return _DatabaseName;
                }
            }
            set
            {
                lock (locker)
                {
                    _DatabaseName = value;
                }
            }
        }

        private int MySQLPort
        {
            get
            {
                lock (locker)
                {
                    return _MySQLPort;
                }
            }
            set
            {
                lock (locker)
                {
                    _MySQLPort = value;
                }
            }
        }

        /// <summary>
        /// The option properties follow the same pattern. Each single get or set takes locker on
        /// its own; reading several of them is not done under one lock.
        /// </summary>
        public string apiKey
        {
            get
            {
                lock (locker)
                {
                    return _apiKey;
                }
            }
            set
            {
                lock (locker)
                {
                    _apiKey = value;
                }
            }
        }

        public bool useTestData
        {
            get
            {
                lock (locker)
                {
                    return _useTestData;
                }
            }
            set
            {
                lock (locker)
                {
                    _useTestData = value;
                }
            }
        }

        public bool reuseAreas
        {
            get
            {
                lock (locker)
                {
                    return _reuseAreas;
                }
            }
            set
            {
                lock (locker)
                {
                    _reuseAreas = value;
                }
            }
        }

        public bool reuseOffices
        {
            get
            {
                lock (locker)
                {
                    return _reuseOffices;
                }
            }
            set
            {
                lock (locker)
                {
                    _reuseOffices = value;
                }
            }
        }

        public bool reuseCandidates
        {
            get
            {
                lock (locker)
                {
                    return _reuseCandidates;
                }
            }
            set
            {
                lock (locker)
                {
                    _reuseCandidates = value;
                }
            }
        }

        public bool updateOnlyIfGreater
        {
            get
            {
                lock (locker)
                {
                    return _updateOnlyIfGreater;
                }
            }
            set
            {
                lock (locker)
                {
                    _updateOnlyIfGreater = value;
                }
            }
        }

        /// <summary>
        /// The lock guards getting or replacing the dictionary reference. Callers such as
        /// timerDatafeed_Tick change the returned dictionary directly.
        /// </summary>
        private Dictionary<string, APFeed> feeds
        {
            get
            {
                lock (locker)
                {
                    return _feeds;
                }
            }
            set
            {
                lock (locker)
                {
                    _feeds = value;
                }
            }
        }

        public bool readTrendReports
        {
            get { lock (locker) { return _readTrendReports; } }
            set { lock (locker) { _readTrendReports = value; } }
        }

        public DateTime trendReportsElectionDate
        {
            get { lock (locker) { return _trendReportsElectionDate; } }
            set { lock (locker) { _trendReportsElectionDate = value; } }
        }

        public bool delegateReport
        {
            get { lock (locker) { return _delegateReport; } }
            set { lock (locker) { _delegateReport = value; } }
        }

        public bool supportEEVP
        {
            get { lock (locker) { return _supportEEVP; } }
            set { lock (locker) { _supportEEVP = value; } }
        }

        /// <summary>
        /// Results of the schema probes run at the start of every read. manualFlag turns on the
        /// skipping of contests marked manual; countyResultsFlag turns on level=RU requests and
        /// parentID links between contests.
        /// </summary>
        private bool manualFlag = false;
        private bool countyResultsFlag = false;


        /// <summary>
        /// Year text chosen in comboBoxDelegateReportYear. It fills the delegates request and ends
        /// the topic names built in UpdateDelegateReport.
        /// </summary>
        public string delegateReportYear
        {
            get { lock (locker) { return _delegateReportYear; } }
            set { lock (locker) { _delegateReportYear = value; } }
        }


        /// <summary>
        /// One custom_tag row: key, value and a type of 'text' or 'number'. UpdateDelegates
        /// compares stored tags with freshly built ones by key and value.
        /// </summary>
        private class DTag
        {
            public string k = string.Empty;
            public string v = string.Empty;
            public string t = "text";

            public DTag(string k, string v, string t = "text")
            {
                this.k = k;
                this.v = v;
                this.t = t;
            }
        }

        /// <summary>
        /// Candidate name and delegate total read from one Cand element of the delegate report.
        /// </summary>
        private class Delegate
        {
            public string name = string.Empty;
            public int delegates = 0;
        }

        public FormMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies the fields set earlier by Settings into the controls, creates the command
		/// objects, and then starts bgWorkerLoading to try the database without blocking the form.
		/// The controls are filled under ignoreEvents, and the connection attempt starts only after
		/// every field holds its loaded value.
		/// </summary>
		private void FormMain_Load(object sender, EventArgs e)
		{
            this.originalInstanceName = this.Text;
            ignoreEvents = true;
            radRadioButtonMinutes.IsChecked = clockMinutesResolution;
            radRadioButtonSeconds.IsChecked = !clockMinutesResolution;
            // In seconds mode a stored interval under 10 is raised to 10 and the control minimum
            // set to 10 before Value is assigned below, so the control accepts the value. Example:
            // a saved 5 becomes 10 and the countdown starts at 10 seconds.
            if (clockMinutesResolution)
            {
                clockSeconds = clockInterval * 60;
            }
            else
            {
                if (clockInterval < 10)
                    clockInterval = 10;
                clockSeconds = clockInterval;
                numericUpDownDatafeedInterval.Minimum = 10;
            }
            this.numericUpDownDatafeedInterval.Value = clockInterval;
            this.textBoxAPIkey.Text = apiKey;
            this.checkBoxUseTestData.Checked = useTestData;
            this.checkBoxReuseAreas.Checked = reuseAreas;
            this.checkBoxReuseCandidates.Checked = reuseCandidates;
            this.checkBoxReuseOffices.Checked = reuseOffices;
            this.checkBoxUpdateOnlyIfGreater.Checked = updateOnlyIfGreater;
            this.checkBoxReadTrendReports.Checked = readTrendReports;
            this.checkBoxReadDelegateReport.Checked = delegateReport;
            this.checkBoxSupportEEVP.Checked = supportEEVP;
            this.dateTimePickerTrendReport.Value = trendReportsElectionDate;
            this.comboBoxDelegateReportYear.Text = delegateReportYear;
            ignoreEvents = false;

            // DBInit and DBInitGUI replace the connections but keep these command objects, setting
            // only their type and connection, so the commands must exist before either of them
            // runs.
            dbConn = new MySqlConnection();
            dbCommand = new MySqlCommand();
            dbConnGUI = new MySqlConnection();
            dbCommandGUI = new MySqlCommand();

            // These assignments run after ignoreEvents is cleared, so their TextChanged and
            // ValueChanged handlers store the same values back into the fields.
            textBoxMysqlServer.Text = MySQLServer;
            textBoxMysqlDatabase.Text = DatabaseName;
            textBoxMysqlUserid.Text = MySQLUserid;
            textBoxMysqlPassword.Text = MySQLPassword;
            numericUpDownMySQLPort.Value = MySQLPort;
            textBoxFlowURL.Text = flowURL;
            // The designer starts this box checked; switching it off here raises CheckedChanged,
            // which fills comboBoxAvailableElections with only today's and later elections.
            checkBoxIncludeHistory.Checked = false;

            // DoWork opens dbConnGUI away from the UI thread; RunWorkerCompleted then checks the
            // connection state and finishes the setup on the UI thread.
            this.bgWorkerLoading.RunWorkerAsync();
        }

        /// <summary>
        /// agentStatus is created only after a successful connection, so the dbOK check also keeps
        /// this heartbeat from running while it is still null.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only set dbOK status false if user purposely closes the application
            if (dbOK)
            {
                agentStatus.HeartBeat(false, "Application Closed", 0);
            }
        }

        /// <summary>
        /// Snapshot of the current settings for saving. The election list is written from the grid
        /// rows through WriteElections, not from feeds, so rows added since the last read are
        /// included.
        /// </summary>
        public Instance GetInstance()
        {
            Instance instance = new Instance();
            instance.name = instanceName;
            instance.MySQLServer = MySQLServer;
            instance.MySQLUserid = MySQLUserid;
            instance.MySQLPassword = MySQLPassword;
            instance.MySQLPort = MySQLPort;
            instance.DatabaseName = DatabaseName;
            instance.clockInterval = this.clockInterval;
            instance.enabled = this.enabled;
            instance.apiKey = this.apiKey;
            instance.useTestData = this.useTestData;
            instance.reuseAreas = this.reuseAreas;
            instance.reuseCandidates = this.reuseCandidates;
            instance.reuseOffices = this.reuseOffices;
            instance.electionEvents = WriteElections();
            instance.updateOnlyIfGreater = this.updateOnlyIfGreater;
            instance.flowURL = this.flowURL;
            instance.contentGroup = this.contentGroup;
            instance.readTrendReports = this.readTrendReports;
            instance.trendReportsElectionDate = this.trendReportsElectionDate;
            instance.delegateReport = this.delegateReport;
            instance.delegateReportYear = this.delegateReportYear;
            instance.clockMinutesResolution = this.clockMinutesResolution;
            instance.supportEEVP = this.supportEEVP;
            return instance;
        }

        /// <summary>
        /// Applies a saved Instance to the fields. FormMain_Load later copies these fields into the
        /// controls; ReadElections is the exception and fills the grid at once.
        /// </summary>
        public void Settings(Instance instance)
        {
            // Goes through the instance property setter, which also sets the title bar and
            // textBoxInstance.
            this.instance = instance.name;
            this.MySQLServer = instance.MySQLServer;
            this.MySQLUserid = instance.MySQLUserid;
            this.MySQLPassword = instance.MySQLPassword;
            this.MySQLPort = instance.MySQLPort;
            this.DatabaseName = instance.DatabaseName;
            this.clockInterval = instance.clockInterval;
            this.enabled = instance.enabled;
            this.apiKey = instance.apiKey;
            this.useTestData = instance.useTestData;
            this.reuseAreas = instance.reuseAreas;
            this.reuseCandidates = instance.reuseCandidates;
            this.reuseOffices = instance.reuseOffices;
            this.updateOnlyIfGreater = instance.updateOnlyIfGreater;
            this.ReadElections(instance.electionEvents);
            this.flowURL = instance.flowURL;
            this.readTrendReports = instance.readTrendReports;
            this.trendReportsElectionDate = instance.trendReportsElectionDate;
            this.delegateReport = instance.delegateReport;
            this.delegateReportYear = instance.delegateReportYear;
            this.contentGroup = instance.contentGroup;
            this.clockMinutesResolution = instance.clockMinutesResolution;
            this.supportEEVP = instance.supportEEVP;
        }

        /// <summary>
        /// Write-only. Assigning textBoxInstance.Text also raises textBoxInstance_TextChanged,
        /// which sets the same name again.
        /// </summary>
        public string instance
        {
            set { this.textBoxInstance.Text = this.Text = this.instanceName = value; }
        }

        /// <summary>
        /// Builds a new dbConn from the current settings on every call, so each read uses the
        /// latest server, database and credentials; dbCommand is kept and pointed at the new
        /// connection. Both timeouts are 30 seconds and the character set is utf8mb4.
        /// </summary>
        private void DBInit()
		{
			MySqlConnectionStringBuilder MySQLConnString = new MySqlConnectionStringBuilder();
			MySQLConnString.Server = MySQLServer;
			MySQLConnString.UserID = MySQLUserid;
			MySQLConnString.Password = MySQLPassword;
			MySQLConnString.Port = (uint)MySQLPort;
            MySQLConnString.Database = DatabaseName;
			MySQLConnString.ConnectionTimeout = 30;
            MySQLConnString.DefaultCommandTimeout = 30;
            MySQLConnString.CharacterSet = "utf8mb4";
			dbConn = new MySqlConnection(MySQLConnString.ToString());
			dbCommand.CommandType = CommandType.Text;
			dbCommand.Connection = dbConn;
		}

		/// <summary>
		/// Opens dbConn only when it is not already open. On failure the message goes into errMsg,
		/// so a failed connect inside the worker is reported by RunWorkerCompleted as a failed
		/// read.
		/// </summary>
		private bool DBConnect()
		{
			try
			{
				if (dbConn.State != ConnectionState.Open)
					dbConn.Open();
			}
			catch (Exception e)
			{
				errMsg = e.Message;
                ErrorLog.Log(ErrorLogType.Error, instanceName + ": Error connecting to the database: " + errMsg);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Closes dbConn; a failure is logged, stored in errMsg and returned as false.
		/// </summary>
		public bool DBDisconnect()
		{
			try
			{
                dbConn.Close();
			}
			catch (Exception e)
			{
				errMsg = e.Message;
                ErrorLog.Log(ErrorLogType.Error, instanceName + ": Error connecting to the database: " + errMsg);
                return false;
			}

			return true;
		}

        /// <summary>
        /// Same connection string as DBInit, but for the UI-side pair, so the connection test and
        /// loading do not use the worker's dbConn. Unlike DBConnect, failures on this pair do not
        /// touch errMsg.
        /// </summary>
        private void DBInitGUI()
        {
            MySqlConnectionStringBuilder MySQLConnString = new MySqlConnectionStringBuilder();
            MySQLConnString.Server = MySQLServer;
            MySQLConnString.UserID = MySQLUserid;
            MySQLConnString.Password = MySQLPassword;
            MySQLConnString.Port = (uint)MySQLPort;
            MySQLConnString.Database = DatabaseName;
            MySQLConnString.ConnectionTimeout = 30;
            MySQLConnString.DefaultCommandTimeout = 30;
            MySQLConnString.CharacterSet = "utf8mb4";
            dbConnGUI = new MySqlConnection(MySQLConnString.ToString());
            dbCommandGUI.CommandType = CommandType.Text;
            dbCommandGUI.Connection = dbConnGUI;
        }

        private bool DBConnectGUI()
        {
            try
            {
                if (dbConnGUI.State != ConnectionState.Open)
                    dbConnGUI.Open();
            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error connecting to the database: {1}", instanceName, e.Message));
                return false;
            }

            return true;
        }

        public bool DBDisconnectGUI()
        {
            try
            {
                dbConnGUI.Close();
            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error disconnecting to the database: {1}", instanceName, e.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Interval in whole minutes for heartbeats. In seconds mode it rounds up: 90 s gives
        /// (90+59)/60 = 2, 10 s gives 1, and 120 s gives 2.
        /// </summary>
        private int HeartBeatMinutes()
        {
            if (clockMinutesResolution)
                return clockInterval;
            else
                return (clockInterval + 59) / 60;
        }

        /// <summary>
        /// Applies play or pause: image 3 of imageListControls while playing and image 0 while
        /// paused, a heartbeat when connected, then the enabling rules at the end.
        /// </summary>
        private void ToggleEnabledStatus(bool ok)
        {
            this.enabled = ok;
            if (ok)
            {
                radButtonPlayPause.ImageIndex = 3;
                if (dbOK)
                {
                    agentStatus.HeartBeat(true, "Datafeed Active", HeartBeatMinutes());
                    this.textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), "Datafeed Active");
                }
            }
            else
            {
                radButtonPlayPause.ImageIndex = 0;
                if (dbOK)
                    agentStatus.HeartBeat(true, "Datafeed Inactive", HeartBeatMinutes());
                this.textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), "Datafeed Inactive");
            }
            // The countdown and Read Now run only with both a database and an active feed. The
            // report buttons follow the opposite rule: they use dbConn on the UI thread and are
            // offered only while the feed is switched off.
            timerDatafeed.Enabled = radButtonReadNow.Enabled = dbOK && enabled;
            buttonDelegateReport.Enabled = buttonReportTest.Enabled = !enabled;
        }

        /// <summary>
        /// Records a connection result. On success it reads through dbConnGUI to look up the source
        /// ID, load parties and fill the content group list, so callers close that connection only
        /// after this returns.
        /// </summary>
        private void ToggleDBStatus(bool ok)
        {
            dbOK = ok;
            if (ok)
            {
                // Cached contest, choice and election type IDs may belong to a different
                // database, so they are cleared on every successful connect.
                dictChoiceIDs.Clear();
                dictContestIDs.Clear();
                electionTypeID = 0;
                // A new status reporter for every successful connect, built from the settings that
                // were just tested.
                agentStatus = new AgentStatus(MySQLServer, MySQLPort, DatabaseName, MySQLUserid, MySQLPassword);
                agentStatus.ModuleName = "Elections";

                this.pictureBoxDBStatus.Image = this.imageListStatus.Images[0];

                if (enabled)
                    agentStatus.HeartBeat(true, "Datafeed Active", HeartBeatMinutes());
                else
                    agentStatus.HeartBeat(true, "Datafeed Inactive", HeartBeatMinutes());

                dataSourceID = 0;

                try
                {
                    // Finds or creates the source row for this feed and keeps its ID in
                    // dataSourceID; on failure the ID stays 0 and the error is logged.
                    SourceTracking st = new SourceTracking(dbConnGUI, "");
                    dataSourceID = st.GetSourceId("Associated Press", "AP", SourceTracking.SourceType.ElectionResults, "http://www.ap.org");
                }
                catch (Exception e)
                {
                    ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: {1}", instanceName, e.Message));
                }

                ReadParties();

                // Rebuilds the content group list from sr_users_hub with 'Global' first. The saved
                // contentGroup is then selected by its text; when no item matches, SelectedIndex
                // stays -1 and 'Global' is chosen instead. Selecting raises
                // comboBoxContentGroup_SelectedIndexChanged, which sets hubID and hubClause.
                comboBoxContentGroup.Items.Clear();
                this.contentGroups.Clear();
                comboBoxContentGroup.Items.Add("Global");
                contentGroups.Add("Global", null);
                dbCommandGUI.CommandText = "SELECT ID, hub_name FROM sr_users_hub";
                MySqlDataReader dbDataReader = dbCommandGUI.ExecuteReader();
                if (dbDataReader.HasRows)
                {
                    while (dbDataReader.Read())
                    {
                        string name = dbDataReader.GetString(1);
                        contentGroups.Add(name, dbDataReader.GetInt32(0));
                        comboBoxContentGroup.Items.Add(name);
                    }
                }
                dbDataReader.Close();
                comboBoxContentGroup.Text = this.contentGroup;
                if (comboBoxContentGroup.SelectedIndex < 0)
                    comboBoxContentGroup.Text = "Global";
            }
            else
            {
                this.pictureBoxDBStatus.Image = this.imageListStatus.Images[1];
            }
            // The content group can only be changed while connected, because its items come from
            // the database.
            this.comboBoxContentGroup.Enabled = dbOK;
            timerDatafeed.Enabled = radButtonReadNow.Enabled = dbOK && enabled;
        }

        /// <summary>
        /// Tests the values currently in the controls, storing them into the fields first.
        /// ToggleDBStatus(true) runs while dbConnGUI is still open, and the connection is closed
        /// only afterwards.
        /// </summary>
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Always do this to test the most current Server, Database, Userid and Password info in the GUI
            MySQLServer = textBoxMysqlServer.Text;
            DatabaseName = textBoxMysqlDatabase.Text;
            MySQLUserid = textBoxMysqlUserid.Text;
            MySQLPassword = textBoxMysqlPassword.Text;
            MySQLPort = (int)numericUpDownMySQLPort.Value;
            DBInitGUI();
            if (!DBConnectGUI())
            {
                ToggleDBStatus(false);
                System.Windows.Forms.MessageBox.Show("Could not connect to database.");
            }
            else
            {
                ToggleDBStatus(true);
                System.Windows.Forms.MessageBox.Show("Successful connection to database.");
                DBDisconnectGUI();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs once a second while the timer is enabled; the clockSeconds setter refreshes the
        /// displayed countdown. At zero the timer stops until RunWorkerCompleted starts it again,
        /// so two reads never overlap.
        /// </summary>
        private void timerDatafeed_Tick(object sender, EventArgs e)
        {
            clockSeconds--;
            if (clockSeconds == 0)
            {
                timerDatafeed.Stop();
                // Blocked during the read so that the worker cannot be started twice, and so that a
                // connection test cannot reset the ID caches and parties the worker uses.
                radButtonPlayPause.Enabled = radButtonReadNow.Enabled = radButtonTestDBConnect.Enabled = radButtonURL.Enabled = false;
                // The status line shows that a read started, and errMsg is emptied so that only
                // failures of this read decide its outcome.
                errMsg = "Reading Feed";
                textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), errMsg);
                errMsg = string.Empty;
                // The worker reads feeds, so it is rebuilt from the grid here on the UI thread
                // before the worker starts. A feed read before keeps its next-request URL and ETag
                // while its county flag stays the same.
                Dictionary<string, APFeed> previous = new Dictionary<string, APFeed>(feeds);
                // previous is a copy, so clearing feeds, which is the same dictionary the property
                // returns, keeps the old entries available. Example: a row whose county box was
                // toggled gets a new APFeed instead of the earlier object with its stored
                // next-request URL and ETag.
                feeds.Clear();
                for (int i = 0; i < gridDatafeed.Rows.Count; i++)
                {
                    APFeed feed = new APFeed();
                    feed.date = (string)gridDatafeed[0, i].Value;
                    feed.name = (string)gridDatafeed[1, i].Value;
                    feed.param = (string)gridDatafeed[2, i].Value;
                    // Column 3 is a check box column, and rows are added to the grid with a bool
                    // in it, which this cast relies on.
                    feed.countyResults = (bool)gridDatafeed[3, i].Value;
                    string key = feed.date + "|" + feed.name + "|" + feed.param;
                    APFeed read;
                    if (previous.TryGetValue(key, out read) && read.countyResults == feed.countyResults)
                        feed = read;
                    feeds.Add(key, feed);
                }
                // Starts the read on a pool thread; the buttons disabled above stay off until
                // RunWorkerCompleted.
                this.bgWorkerDatafeed.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. An empty errMsg means no step failed; the
        /// heartbeat carries the message either way, and failures are also logged.
        /// </summary>
        private void backgroundWorkerDatafeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg.Length == 0)
            {
                errMsg = "Feed read successfully.";
                if (dbOK)
                    agentStatus.HeartBeat(true, errMsg, HeartBeatMinutes());
            }
            else
            {
                if (dbOK)
                    agentStatus.HeartBeat(false, errMsg, HeartBeatMinutes());
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: {1}", instanceName, errMsg));
            }

            this.textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), errMsg);
            // The countdown restarts only while still connected and playing. If the feed was
            // paused during the read, the timer stays off and Read Now stays disabled, since it is
            // re-enabled only here.
            if (dbOK && enabled)
            {
                if (clockMinutesResolution)
                    clockSeconds = clockInterval * 60;                  // Set the clock for the number of seconds until next datafeed check.
                else
                    clockSeconds = clockInterval;
                timerDatafeed.Start();
                radButtonPlayPause.Enabled = radButtonReadNow.Enabled = true;
            }
            // Play/Pause and the connection test are re-enabled even when the feed was disabled
            // mid-read, so the user can use them again.
            radButtonPlayPause.Enabled = radButtonTestDBConnect.Enabled = radButtonURL.Enabled = true;
        }

        /// <summary>
        /// Runs on the worker thread with its own connection from DBInit: probe the optional
        /// columns, prepare the two update commands, run ReadFeed, dispose the commands, close. If
        /// the connection fails nothing else runs, and DBConnect has already set errMsg.
        /// </summary>
        private void backgroundWorkerDatafeed_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInit();
            if (DBConnect())
            {
                try
                {
                    // The catch is empty: if a probe fails, the flags keep their values from the
                    // previous read.
                    SetCommand(CHECK_FOR_MANUAL_COLUMN, DatabaseName);
                    using (MySqlDataReader reader = dbCommand.ExecuteReader())
                    {
                        this.manualFlag = reader.HasRows;
                    }

                    SetCommand(CHECK_FOR_COUNTY_COLUMN, DatabaseName);
                    using (MySqlDataReader reader = dbCommand.ExecuteReader())
                    {
                        this.countyResultsFlag = reader.HasRows;
                    }
                }
                catch { }

                // With updateOnlyIfGreater the WHERE clause adds votes<@votes, so a stored count
                // never goes down. Example: stored 1200 and feed 1150 leave the row unchanged,
                // including its elected flag; feed 1250 writes both.
                try
                {
                    if (this.updateOnlyIfGreater)
                        dbCommandUpdateVotes = new MySqlCommand("UPDATE elc_choice SET votes=@votes, elected=@elected WHERE id=@id AND votes<@votes", dbConn);
                    else
                        dbCommandUpdateVotes = new MySqlCommand("UPDATE elc_choice SET votes=@votes, elected=@elected WHERE id=@id", dbConn);
                    dbCommandUpdateVotes.Parameters.AddWithValue("@votes", 0);
                    dbCommandUpdateVotes.Parameters.AddWithValue("@elected", false);
                    dbCommandUpdateVotes.Parameters.AddWithValue("@id", 0);

                    // Contests follow the same rule, compared on pollsReported. With supportEEVP
                    // the command also writes votesPercent, and the @votesPercent parameter exists
                    // only then, so ReadFeed checks supportEEVP again before setting it.
                    if (this.updateOnlyIfGreater)
                    {
                        if (supportEEVP)
                            dbCommandUpdatePolls = new MySqlCommand("UPDATE elc_contest SET pollsReported=@pollsReported, pollsTotal=@totalPolls, votesPercent=@votesPercent WHERE ID=@id AND pollsReported<@pollsReported", dbConn);
                        else
                            dbCommandUpdatePolls = new MySqlCommand("UPDATE elc_contest SET pollsReported=@pollsReported, pollsTotal=@totalPolls WHERE ID=@id AND pollsReported<@pollsReported", dbConn);
                    }
                    else
                    {
                        if (supportEEVP)
                            dbCommandUpdatePolls = new MySqlCommand("UPDATE elc_contest SET pollsReported=@pollsReported, pollsTotal=@totalPolls, votesPercent=@votesPercent WHERE ID=@id", dbConn);
                        else
                            dbCommandUpdatePolls = new MySqlCommand("UPDATE elc_contest SET pollsReported=@pollsReported, pollsTotal=@totalPolls WHERE ID=@id", dbConn);
                    }

                    // The placeholder values only create the parameters that Prepare needs;
                    // ReadFeed changes their values for each row.
                    dbCommandUpdatePolls.Parameters.AddWithValue("@pollsReported", 0);
                    dbCommandUpdatePolls.Parameters.AddWithValue("@totalPolls", 0);
                    if (supportEEVP)
                        dbCommandUpdatePolls.Parameters.AddWithValue("@votesPercent", 0);
                    dbCommandUpdatePolls.Parameters.AddWithValue("@id", 0);

                    dbCommandUpdateVotes.Prepare();
                    dbCommandUpdatePolls.Prepare();
                    // Any exception escaping ReadFeed lands in the catch below, which records
                    // errMsg and still closes the connection.
                    this.ReadFeed();
                    dbCommandUpdateVotes.Dispose();
                    dbCommandUpdatePolls.Dispose();

                    DBDisconnect();
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    ErrorLog.Log(ErrorLogType.Error, instanceName + ": backgroundWorkerDatafeed_DoWork: " + errMsg);
                    DBDisconnect();
                }
            }
        }

        /// <summary>
        /// Reads every feed once. Reports run first, then feedIDs is reloaded so event creation
        /// sees the rows that exist now. For each feed it chooses a full or a next-request URL,
        /// fetches the XML, creates the event's rows if its key is not in feedIDs, then updates
        /// votes and polls and stores the next-request link. A failed fetch logs, sets errMsg and
        /// moves on to the next feed.
        /// </summary>
        private void ReadFeed()
        {
            if (readTrendReports)
                UpdateTrends();

            if (delegateReport)
                UpdateDelegateReport();

            ReadElectionEvents();

            HttpWebResponse response = null;
            // Looked up or inserted at most once per call, when the first reporting unit with
            // ElectTotal is seen, and then shared by every feed in this read.
            int electoralCollegeOfficeID = 0;
            foreach (APFeed feed in feeds.Values)
            {
                bool success = false;
                DateTime eventDate = feed.Date();
                XDocument xdoc = null;

                // Event key stored in elc_event.datafeedChar. Example: date D, name N, param P and
                // hubID 7 give 'D|N|P:7'; under Global the key is 'D|N|P'.
                string searchPath = string.Format("{0}|{1}|{2}", feed.date, feed.name, feed.param);
                if (hubID != null)
                    searchPath += string.Format(":{0}", hubID);

                // An event not found in the database loses its stored URL and validators, which
                // forces the full request that row creation needs.
                if (!feedIDs.ContainsKey(searchPath))
                    feed.raceNextRequest = feed.raceETag = feed.raceIfModifiedSince = string.Empty;

                // Drops the validators when the stored URL no longer fits the data mode, which
                // turns this read into a full request: on or after the event date a stored
                // test-mode URL gives way to live data; before it, with useTestData on, a stored
                // live URL gives way to test data.
                if (feed.raceNextRequest.Length > 0)
                {
                    if (eventDate.Date <= DateTime.Now.Date)
                    {
                        if (feed.raceNextRequest.Contains(QUERY_TEST))
                        {
                            feed.raceETag = string.Empty;
                            feed.raceIfModifiedSince = string.Empty;
                        }
                    }
                    else
                    {
                        if (useTestData)
                        {
                            if (!feed.raceNextRequest.Contains(QUERY_TEST))
                            {
                                feed.raceETag = string.Empty;
                                feed.raceIfModifiedSince = string.Empty;
                            }
                        }
                    }
                }

                // Full request: no next-request URL, or no stored ETag or Last-Modified from an
                // earlier full read.
                if (feed.raceNextRequest.Length == 0 || feed.raceETag.Length == 0 && feed.raceIfModifiedSince.Length == 0)
                {
                    // Example: a future event with useTestData on and county results on a schema
                    // with parentID requests QUERY(date) + param + '&level=RU&resultsType=t'. A
                    // future event without useTestData still gets a full request, but no vote
                    // updates follow it below.
                    string request = string.Format(QUERY, feed.date);
                    if (feed.param.Length > 0)
                        request += feed.param;
                    if (this.countyResultsFlag && feed.countyResults)
                        request += "&" + QUERY_REPORTING_UNITS;
                    if (eventDate.Date > DateTime.Now.Date)
                    {
                        if (useTestData)
                            request += "&" + QUERY_TEST;
                    }

                    if (Globals.verboseLogging)
                        ErrorLog.Log(ErrorLogType.Debug, instanceName + ": URL: " + request);
                    HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(request);
                    rq.Method = "GET";
                    try
                    {
                        rq.Headers.Add("x-api-key", apiKey);
                        using (response = (HttpWebResponse)rq.GetResponse())
                        {
                            // ETag and Last-Modified are kept only from full requests. Having at
                            // least one of them is what lets the next read use the stored
                            // next-request URL instead of another full request.
                            feed.raceETag = response.Headers[HttpResponseHeader.ETag] ?? string.Empty;
                            feed.raceIfModifiedSince = response.Headers[HttpResponseHeader.LastModified] ?? string.Empty;
                            xdoc = XDocument.Load(response.GetResponseStream());
                        }
                        success = true;
                    }
                    catch (Exception e)
                    {
                        errMsg = e.Message;
                        ErrorLog.Log(ErrorLogType.Error, instanceName + ": ReadFeed(): " + errMsg);
                    }
                }
                else
                {
                    // Incremental request, built from the link stored after the previous update
                    // pass.
                    string request = feed.raceNextRequest;

                    // Before the event date without useTestData the feed is skipped entirely.
                    // Otherwise candidateInfo=BRIEF is added, checked with Contains so it is not
                    // appended twice.
                    if (eventDate.Date > DateTime.Now.Date)
                    {
                        if (useTestData)
                        {
                            if (!request.Contains(QUERY_BRIEF))
                                request += "&" + QUERY_BRIEF;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (!request.Contains(QUERY_BRIEF))
                        {
                            request += "&" + QUERY_BRIEF;
                        }
                    }

                    if (Globals.verboseLogging)
                        ErrorLog.Log(ErrorLogType.Debug, instanceName + ": URL: " + request);
                    HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(request);
                    rq.Headers.Add("x-api-key", apiKey);

                    try
                    {
                        using (response = (HttpWebResponse)rq.GetResponse())
                            xdoc = XDocument.Load(response.GetResponseStream());
                        success = true;
                    }
                    catch (Exception e)
                    {
                        errMsg = e.Message;
                        ErrorLog.Log(ErrorLogType.Error, instanceName + ": ReadFeed(): " + errMsg);
                    }
                }

                if (success)
                {
                    // A response without any Race element is logged and skipped; nothing is
                    // created and the stored next-request link stays as it was.
                    bool hasData = false;
                    foreach (XElement racex in xdoc.Descendants("Race"))
                    {
                        hasData = true;
                        break;
                    }
                    if (!hasData)
                    {
                        ErrorLog.Log(instanceName + ": ReadFeed(): No data available for election event: " + feed.name);
                        continue;
                    }

                    int eventID = -1;
                    // First sight of this event key: the event, offices, areas, contests,
                    // candidates and choices are built in one transaction. The catch logs and
                    // records errMsg, but Commit still runs, so rows written before a failure are
                    // kept and the key is already in feedIDs.
                    if (!feedIDs.ContainsKey(searchPath))
                    {
                        using (MySqlTransaction myTrans = dbConn.BeginTransaction())
                        {
                            try
                            {
                                // elc_type is looked up by name and the row inserted if absent;
                                // the ID stays cached in electionTypeID for later events until the
                                // next connect.
                                if (electionTypeID == 0)
                                {
                                    dbCommand.CommandText = "SELECT id FROM elc_type WHERE name = 'General Election'";
                                    using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                    {
                                        if (dbDataReader.Read())
                                        {
                                            electionTypeID = dbDataReader.GetInt32(0);
                                        }
                                    }
                                    if (electionTypeID == 0)
                                    {
                                        dbCommand.CommandText = "INSERT INTO elc_type (name, useParties, useOffices, useAreas, usePosition, areaLabel) VALUES('General Election', 1, 1, 1, 1, 'National')";
                                        dbCommand.ExecuteNonQuery();
                                        electionTypeID = (int)dbCommand.LastInsertedId;
                                    }
                                }

                                // datafeedChar receives searchPath, which ReadElectionEvents reads
                                // back into feedIDs on later reads. sourceID, typeID and hubID are
                                // formatted into the SQL text; name and date go in as parameters,
                                // with @p0 filling both name columns.
                                if (hubID == null)
                                    SetCommand(string.Format("INSERT INTO elc_event (name, nameShort, date, datafeedChar, sourceID, typeID) VALUES (@p0, @p0, @p1, @p2, {0}, {1})",
                                        dataSourceID, electionTypeID), feed.name, feed.date, searchPath);
                                else
                                    SetCommand(string.Format("INSERT INTO elc_event (name, nameShort, date, datafeedChar, sourceID, typeID, hubID) VALUES (@p0, @p0, @p1, @p2, {0}, {1}, {2})",
                                        dataSourceID, electionTypeID, hubID), feed.name, feed.date, searchPath);
                                dbCommand.ExecuteNonQuery();
                                eventID = (int)dbCommand.LastInsertedId;

                                // Added before the races are built, so the update pass below finds
                                // the event within this same read.
                                feedIDs.Add(searchPath, eventID);
                                foreach (XElement race in xdoc.Descendants("Race"))
                                {
                                    // positions defaults to 1; NumRunoff, when present, takes
                                    // precedence over NumWinners because it is read second.
                                    int positions = 1;
                                    if (race.Attribute("NumWinners") != null)
                                        positions = (int)race.Attribute("NumWinners");
                                    if (race.Attribute("NumRunoff") != null)
                                        positions = (int)race.Attribute("NumRunoff");

                                    // Uncontested=1 marks every choice of this race as acclaimed.
                                    bool acclaimed = race.Attribute("Uncontested") != null && ((int)race.Attribute("Uncontested")) == 1;

                                    bool national = (race.Attribute("National") != null) && ((int)race.Attribute("National") == 1);
                                    int raceID = (int)race.Attribute("ID");

                                    string officeID = (string)race.Attribute("OfficeID");
                                    string primaryType = string.Empty;
                                    string typeID = (string)race.Attribute("TypeID");
                                    // Primary or caucus label from TypeID; other codes add
                                    // nothing. The label becomes part of the office key, so each
                                    // party's primary gets its own office row.
                                    switch (typeID)
                                    {
                                        case "D":
                                            primaryType = " - DEM Primary";
                                            break;
                                        case "R":
                                            primaryType = " - GOP Primary";
                                            break;
                                        case "E":
                                            primaryType = " - DEM Caucus";
                                            break;
                                        case "S":
                                            primaryType = " - GOP Caucus";
                                            break;
                                    }
                                    string seatName = string.Empty;
                                    string desc = string.Empty;
                                    if (race.Attribute("SeatName") != null)
                                        seatName = (string)race.Attribute("SeatName");
                                    if (race.Attribute("Desc") != null)
                                        desc = (string)race.Attribute("Desc");
                                    // Example: OfficeName 'Senate', TypeID 'R' and SeatName 'Seat
                                    // 2' give the office key 'Senate - GOP Primary Seat 2'.
                                    if (seatName.Length > 0)
                                        primaryType = primaryType + " " + seatName;
                                    string officeName = (string)race.Attribute("OfficeName");

                                    bool insertOffice = true;
                                    int officeTblID = -1;
                                    // With reuseOffices an office whose datafeedChar equals that
                                    // key is reused; without it every race inserts a new office
                                    // even when one with the same key exists.
                                    if (reuseOffices)
                                    {
                                        SetCommand("SELECT id FROM elc_office WHERE datafeedChar=@p0", officeName + primaryType);
                                        using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                        {
                                            if (dbDataReader.Read())
                                            {
                                                officeTblID = dbDataReader.GetInt32(0);
                                                insertOffice = false;
                                            }
                                        }
                                    }

                                    if (insertOffice)
                                    {
                                        string dfc = officeName + primaryType;
                                        string name = string.Empty;
                                        // For officeID 'I' with a description the display name is
                                        // the office name plus description, while datafeedChar
                                        // stays officeName + primaryType. The display name is cut
                                        // to 63 characters; the key is stored whole.
                                        if (officeID == "I" && desc.Length > 0)
                                            name = officeName + " " + desc;
                                        else
                                            name = dfc;
                                        if (name.Length > 63)
                                            name = name.Substring(0, 63);
                                        SetCommand("INSERT INTO elc_office (name, nameShort, datafeedChar) VALUES (@p0, @p1, @p0)", dfc, name);
                                        dbCommand.ExecuteNonQuery();
                                        officeTblID = (int)dbCommand.LastInsertedId;
                                    }

                                    // Contest ID of the last non-subunit reporting unit in this
                                    // race, used as parentID for subunit contests that follow it
                                    // when the schema has parentID. It starts at 0 for each race,
                                    // so subunits before any top-level unit get no parent.
                                    int raceLevelId = 0;
                                    foreach (XElement ru in race.Descendants("ReportingUnit"))
                                    {
                                        // A reporting unit carrying ElectTotal also gets an
                                        // electoral college contest. The shared office for those
                                        // contests is found by name or inserted the first time one
                                        // is needed.
                                        bool isElectoralCollege = ru.Attribute("ElectTotal") != null;
                                        if (isElectoralCollege && electoralCollegeOfficeID == 0)
                                        {
                                            dbCommand.CommandText = "SELECT id FROM elc_office WHERE name='Electoral College'";
                                            using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                            {
                                                if (dbDataReader.Read())
                                                {
                                                    electoralCollegeOfficeID = dbDataReader.GetInt32(0);
                                                }
                                            }
                                            if (electoralCollegeOfficeID == 0)
                                            {
                                                dbCommand.CommandText = "INSERT INTO elc_office (name, nameShort) VALUES ('Electoral College', 'Electoral College')";
                                                dbCommand.ExecuteNonQuery();
                                                electoralCollegeOfficeID = (int)dbCommand.LastInsertedId;
                                            }
                                        }

                                        int areaID = -1;
                                        // State and base area name come from the race's first
                                        // ReportingUnit, not from the current one, so every unit
                                        // of a race shares them. dfcArea starts as state plus race
                                        // ID: 'TX' and 1234 give 'TX1234'.
                                        string state = (string)race.Element("ReportingUnit").Attribute("StatePostal");
                                        string dfcArea = state + raceID.ToString();
                                        string areaDfc = string.Empty;
                                        string areaName = (string)race.Element("ReportingUnit").Attribute("Name");
                                        string areaShortName = state;

                                        string reportingUnitLevel = (string)ru.Attribute("Level");
                                        int fipsCode = 0;
                                        // Subunit level: the unit name is added to the area name
                                        // and the key and becomes the short name. Example:
                                        // 'Travis' makes the key 'TX1234Travis' and the short name
                                        // 'Travis'.
                                        if (reportingUnitLevel == "subunit")
                                        {
                                            if (ru.Attribute("Name") != null)
                                            {
                                                areaDfc = (string)ru.Attribute("Name");
                                                areaName = areaName + " - " + areaDfc;
                                                areaShortName = areaDfc;
                                                dfcArea += areaDfc;
                                            }
                                        }
                                        else if (reportingUnitLevel == "FIPSCode")
                                        {
                                            // FIPSCode level: a numeric code is shown as a parsed
                                            // integer, so '048' shows as 48; a non-numeric code
                                            // keeps its text and is appended to the state in the
                                            // short name. The raw code always goes into the key,
                                            // and a unit without the code gets 'extra' instead.
                                            if (ru.Attribute("FIPSCode") != null)
                                            {
                                                areaDfc = (string)ru.Attribute("FIPSCode");
                                                if (int.TryParse(areaDfc, out fipsCode))
                                                {
                                                    areaName = areaName + " - " + fipsCode.ToString();
                                                    areaShortName = string.Format("{0}", fipsCode);
                                                }
                                                else
                                                {
                                                    areaName = areaName + " - " + areaDfc;
                                                    areaShortName += areaDfc;
                                                }
                                                dfcArea += areaDfc;
                                            }
                                            else
                                            {
                                                areaName += " - extra";
                                                areaShortName += " - extra";
                                                dfcArea += "extra";
                                            }
                                        }

                                        bool insertArea = true;
                                        // Areas are matched on datafeedChar equal to the full area
                                        // name, the same value the insert below stores, so with
                                        // reuseAreas a later race in the same area reuses that
                                        // row.
                                        if (reuseAreas)
                                        {
                                            SetCommand("SELECT id FROM elc_area WHERE datafeedChar=@p0", areaName);
                                            using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                            {
                                                if (dbDataReader.Read())
                                                {
                                                    //Copy it
                                                    areaID = dbDataReader.GetInt32(0);
                                                    insertArea = false;
                                                }
                                            }
                                        }

                                        //Insert new area into area table if it doesn't exist.
                                        if (areaShortName.Length > 63)
                                            areaShortName = areaShortName.Substring(0, 63);
                                        // The short name has already been cut to 63 characters;
                                        // the full area name is inserted as both name and
                                        // datafeedChar.
                                        if (insertArea)
                                        {
                                            SetCommand("INSERT INTO elc_area (name, nameShort, datafeedChar) VALUES (@p0, @p1, @p0)", areaName, areaShortName);
                                            dbCommand.ExecuteNonQuery();
                                            areaID = (int)dbCommand.LastInsertedId;

                                        }

                                        // Subunit contests point at the race-level contest through
                                        // parentID only when the column exists and a race-level
                                        // contest was created earlier in this race.
                                        if (this.countyResultsFlag && reportingUnitLevel == "subunit" && raceLevelId != 0)
                                        {
                                            SetCommand(string.Format("INSERT INTO elc_contest (positions, datafeedChar, eventID, officeID, areaID, parentID) VALUES ({0}, @p0, {1}, {2}, {3}, {4})", positions, eventID, officeTblID, areaID, raceLevelId), dfcArea);
                                        }
                                        else
                                        {
                                            SetCommand(string.Format("INSERT INTO elc_contest (positions, datafeedChar, eventID, officeID, areaID) VALUES ({0}, @p0, {1}, {2}, {3})", positions, eventID, officeTblID, areaID), dfcArea);
                                        }
                                        // The contest key dfcArea is what the update pass rebuilds
                                        // from each reporting unit to find this contest again, so
                                        // both places have to build it the same way.
                                        dbCommand.ExecuteNonQuery();
                                        int contestID = (int)dbCommand.LastInsertedId;

                                        // Each non-subunit unit becomes the parent for the
                                        // subunits that follow it.
                                        if (reportingUnitLevel != "subunit")
                                        {
                                            raceLevelId = contestID;
                                        }

                                        int electoralCollegeContestID = 0;
                                        if (isElectoralCollege)
                                        {
                                            // Electoral college twin: same event and area under
                                            // the shared office, keyed dfcArea + 'EC'.
                                            SetCommand(string.Format("INSERT INTO elc_contest (datafeedChar, eventID, officeID, areaID) VALUES (@p0, {0}, {1}, {2})", eventID, electoralCollegeOfficeID, areaID), dfcArea + "EC");
                                            dbCommand.ExecuteNonQuery();
                                            electoralCollegeContestID = (int)dbCommand.LastInsertedId;
                                        }

                                        foreach (XElement can in ru.Descendants("Candidate"))
                                        {
                                            int candidatePartyID = -1;
                                            string candidatePartyName = string.Empty;
                                            // Party lookup and creation are skipped for officeID
                                            // 'I', so those candidates get no party ID. Otherwise
                                            // a party absent from parties is inserted with its
                                            // upper-cased name and cached under its 'AP_' key, so
                                            // later candidates in this read reuse it.
                                            if (can.Attribute("Party") != null)
                                            {
                                                candidatePartyName = (string)can.Attribute("Party");
                                                string candidatePartyNameUpper = candidatePartyName.ToUpper();
                                                if (officeID != "I")
                                                {
                                                    if (!parties.TryGetValue("AP_" + candidatePartyNameUpper, out candidatePartyID))
                                                    {

                                                        string candidatePartyShortName = candidatePartyNameUpper;
                                                        if (candidatePartyShortName.Length > 63)
                                                            candidatePartyShortName = candidatePartyShortName.Substring(0, 63);

                                                        SetCommand("INSERT INTO elc_party (name, nameShort, datafeedChar) VALUES (@p0, @p1, @p2)", candidatePartyNameUpper, candidatePartyShortName, "AP_" + candidatePartyNameUpper);
                                                        dbCommand.ExecuteNonQuery();
                                                        candidatePartyID = (int)dbCommand.LastInsertedId;
                                                        parties.Add("AP_" + candidatePartyNameUpper, candidatePartyID);
                                                    }
                                                }
                                            }

                                            bool incumbent = false;
                                            if (can.Attribute("Incumbent") != null)
                                                incumbent = ((int)can.Attribute("Incumbent") == 1);

                                            // candidateDfc identifies a candidate by state, race
                                            // and feed candidate ID, e.g. 'TX_1234_567'. The
                                            // choice row below stores only the raw candidate ID,
                                            // which the update pass looks up within its contest.
                                            string can_dfc = (string)can.Attribute("ID");
                                            string candidateDfc = string.Format("{0}_{1}_{2}", state, raceID, can_dfc);
                                            string firstName = string.Empty;
                                            string lastName = string.Empty;
                                            // Name rules: First and Last when both exist; Last
                                            // alone when only it exists; otherwise the party text
                                            // becomes the last name. A candidate left with an
                                            // empty last name gets no candidate or choice row.
                                            if (can.Attribute("Last") != null && can.Attribute("First") != null)
                                            {
                                                firstName = (string)can.Attribute("First");
                                                lastName = (string)can.Attribute("Last");
                                            }
                                            else if (can.Attribute("Last") != null)
                                            {
                                                lastName = (string)can.Attribute("Last");
                                            }
                                            else
                                            {
                                                lastName = candidatePartyName;
                                            }
                                            int candidateID = 0;
                                            if (lastName.Length > 0)
                                            {
                                                // The lookup by candidateDfc runs first; with
                                                // reuseCandidates and a first name, a match on first
                                                // and last name replaces it, so one person running
                                                // in several races maps to one row. A new candidate
                                                // is inserted only when both lookups find nothing.
                                                SetCommand("SELECT ID FROM elc_candidate WHERE datafeedChar=@p0", candidateDfc);
                                                using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                                {
                                                    if (dbDataReader.Read())
                                                    {
                                                        candidateID = dbDataReader.GetInt32(0);
                                                    }
                                                }
                                                if ((firstName.Length > 0) && reuseCandidates)
                                                {
                                                    SetCommand("SELECT ID FROM elc_candidate WHERE firstName=@p0 AND lastName=@p1 limit 1", firstName, lastName);
                                                    using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                                    {
                                                        if (dbDataReader.Read())
                                                        {
                                                            candidateID = dbDataReader.GetInt32(0);
                                                        }
                                                    }
                                                }

                                                if (candidateID == 0)
                                                {
                                                    if (candidatePartyID != -1)
                                                        SetCommand(string.Format("INSERT INTO elc_candidate (firstName, lastName, partyID, datafeedChar) VALUES (@p0, @p1, {0}, @p2)", candidatePartyID), firstName, lastName, candidateDfc);
                                                    else
                                                        SetCommand("INSERT INTO elc_candidate (firstName, lastName, datafeedChar) VALUES (@p0, @p1, @p2)", firstName, lastName, candidateDfc);
                                                    dbCommand.ExecuteNonQuery();
                                                    candidateID = (int)dbCommand.LastInsertedId;
                                                }

                                                // incumbent and acclaimed are formatted into the SQL
                                                // as True or False text, which MySQL reads as
                                                // boolean literals; the raw candidate ID goes in as
                                                // @p0.
                                                SetCommand(string.Format("INSERT INTO elc_choice (incumbent, acclaimed, datafeedChar, contestID, candidateID) VALUE ({0}, {1}, @p0, {2}, {3})", incumbent, acclaimed, contestID, candidateID), can_dfc ?? string.Empty);
                                                dbCommand.ExecuteNonQuery();

                                                // The electoral college contest gets a matching
                                                // choice keyed by the candidate ID plus 'EC'.
                                                if (isElectoralCollege)
                                                {
                                                    SetCommand(string.Format("INSERT INTO elc_choice (incumbent, acclaimed, datafeedChar, contestID, candidateID) VALUE ({0}, {1}, @p0, {2}, {3})", incumbent, acclaimed, electoralCollegeContestID, candidateID), can_dfc + "EC");
                                                    dbCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                errMsg = ex.Message;
                                ErrorLog.Log(ErrorLogType.Error, instanceName + ": ReadFeed(): " + errMsg);
                            }

                            myTrans.Commit();
                        }
                    }

                    // Updates run on or after the event date, or before it only with useTestData.
                    // An event created from a future live request is left with zero counts and no
                    // stored next-request link until one of these holds.
                    if (eventDate.Date <= DateTime.Now.Date || useTestData)
                    {
                        if (feedIDs.TryGetValue(searchPath, out eventID))
                        {
                            Dictionary<int, bool> contestIDtoManualCorrected = new Dictionary<int, bool>();
                            bool manualCorrected = false;
                            // With the manual column present, every contest of the event is loaded
                            // with its manual flag, and contests flagged true are left untouched
                            // below. For a repeated ID the first value is kept.
                            if (this.manualFlag)
                            {
                                try
                                {
                                    dbCommand.CommandText = string.Format("SELECT ID, manual FROM elc_contest WHERE eventID={0}", eventID);
                                    using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                    {
                                        while (dbDataReader.Read())
                                        {
                                            int contestID = dbDataReader.GetInt32(0);
                                            manualCorrected = dbDataReader.GetBoolean(1);
                                            if (!contestIDtoManualCorrected.ContainsKey(contestID))
                                            {
                                                contestIDtoManualCorrected.Add(contestID, manualCorrected);
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    errMsg = ex.Message;
                                    ErrorLog.Log(ErrorLogType.Error, instanceName + ": ReadFeed(): " + errMsg);
                                }
                            }

                            // All updates for this feed share one transaction committed at the
                            // end. Each race has its own try, so one malformed race is logged and
                            // the remaining races are still updated.
                            using (MySqlTransaction myTrans = dbConn.BeginTransaction())
                            {
                                //Update votes, polls reporting, and percent of votes in this election
                                foreach (XElement race in xdoc.Descendants("Race"))
                                {
                                    try
                                    {
                                        if (race.Element("ReportingUnit") == null)
                                            continue;
                                        string raceID = (string)race.Attribute("ID");

                                        foreach (XElement ru in race.Descendants("ReportingUnit"))
                                        {
                                            bool isElectoralCollege = ru.Attribute("ElectTotal") != null;
                                            int contestID = 0;
                                            string state = (string)ru.Attribute("StatePostal");
                                            // Rebuilds the creation-time contest key from this
                                            // unit: StatePostal plus race ID, then the subunit
                                            // name, the FIPS code or 'extra'.
                                            string dfcContest = string.Format("{0}{1}", state, raceID);

                                            string level = (string)ru.Attribute("Level");
                                            if (level == "subunit")
                                            {
                                                if (ru.Attribute("Name") != null)
                                                {
                                                    string subunitName = (string)ru.Attribute("Name");
                                                    dfcContest += subunitName;
                                                }
                                            }
                                            else if (level == "FIPSCode")
                                            {
                                                if (ru.Attribute("FIPSCode") != null)
                                                {
                                                    string fipsSubUnitName = (string)ru.Attribute("FIPSCode");
                                                    dfcContest += fipsSubUnitName;
                                                }
                                                else
                                                {
                                                    dfcContest += "extra";
                                                }
                                            }

                                            // EEVP is parsed as a double; when absent or not
                                            // numeric the value written is 0.
                                            double eevpPercentVoted = 0;
                                            if (ru.Attribute("EEVP") != null)
                                                double.TryParse((string)ru.Attribute("EEVP"), out eevpPercentVoted);

                                            // Cache key 'eventID_dfcContest', e.g.
                                            // '42_TX1234Travis'. On a miss the contest is queried,
                                            // and only a found ID is cached.
                                            string mapKey = string.Format("{0}_{1}", eventID, dfcContest);
                                            if (!dictContestIDs.TryGetValue(mapKey, out contestID))
                                            {
                                                SetCommand(string.Format("SELECT ID FROM elc_contest WHERE eventID={0} AND datafeedChar=@p0", eventID), dfcContest);
                                                using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                                {
                                                    if (dbDataReader.Read())
                                                    {
                                                        contestID = dbDataReader.GetInt32(0);
                                                        dictContestIDs.Add(mapKey, contestID);
                                                    }
                                                }
                                            }

                                            // Contests not found (ID 0) and contests marked manual
                                            // are skipped. The condition short-circuits, so the
                                            // manual map is read only when manualFlag is set and
                                            // the contest is in it.
                                            if (contestID != 0)
                                            {
                                                if (!manualFlag || !contestIDtoManualCorrected.ContainsKey(contestID) || contestIDtoManualCorrected[contestID] == false)
                                                {
                                                    int electoralCollegeContestID = 0;
                                                    if (isElectoralCollege)
                                                    {
                                                        // 'EC' is appended so the twin contest is cached
                                                        // under its own key.
                                                        mapKey += "EC";
                                                        if (!dictContestIDs.TryGetValue(mapKey, out electoralCollegeContestID))
                                                        {
                                                            SetCommand(string.Format("SELECT ID FROM elc_contest WHERE eventID={0} AND datafeedChar=@p0", eventID), dfcContest + "EC");
                                                            using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                                            {
                                                                if (dbDataReader.Read())
                                                                {
                                                                    electoralCollegeContestID = dbDataReader.GetInt32(0);
                                                                    dictContestIDs.Add(mapKey, electoralCollegeContestID);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    //Get the polls reporting and update it once
                                                    XElement precinctsReporting = ru.Element("Precincts");
                                                    // Polls are written only when both counts parse as
                                                    // integers; the electoral college twin receives the
                                                    // same counts and percentage.
                                                    if (precinctsReporting.Attribute("Reporting") != null && precinctsReporting.Attribute("Total") != null)
                                                    {
                                                        int totalPolls = 0;
                                                        int pollsReported = 0;
                                                        if (int.TryParse((string)precinctsReporting.Attribute("Reporting"), out pollsReported) && int.TryParse((string)precinctsReporting.Attribute("Total"), out totalPolls))
                                                        {
                                                            dbCommandUpdatePolls.Parameters["@pollsReported"].Value = pollsReported;
                                                            dbCommandUpdatePolls.Parameters["@totalPolls"].Value = totalPolls;
                                                            if(supportEEVP)
                                                                dbCommandUpdatePolls.Parameters["@votesPercent"].Value = eevpPercentVoted;
                                                            dbCommandUpdatePolls.Parameters["@id"].Value = contestID;
                                                            dbCommandUpdatePolls.ExecuteNonQuery();
                                                            if (isElectoralCollege)
                                                            {
                                                                dbCommandUpdatePolls.Parameters["@pollsReported"].Value = pollsReported;
                                                                dbCommandUpdatePolls.Parameters["@totalPolls"].Value = totalPolls;
                                                                if (supportEEVP)
                                                                    dbCommandUpdatePolls.Parameters["@votesPercent"].Value = eevpPercentVoted;
                                                                dbCommandUpdatePolls.Parameters["@id"].Value = electoralCollegeContestID;
                                                                dbCommandUpdatePolls.ExecuteNonQuery();
                                                            }
                                                        }
                                                    }

                                                    foreach (XElement can in ru.Descendants("Candidate"))
                                                    {
                                                        int votes = 0;
                                                        bool winner = false;
                                                        if (can.Attribute("VoteCount") != null)
                                                            int.TryParse((string)can.Attribute("VoteCount"), out votes);
                                                        int electoralVotes = 0;

                                                        if (can.Attribute("ElectWon") != null)
                                                            electoralVotes = (int)can.Attribute("ElectWon");

                                                        // Winner values 'X' and 'R' set elected; any other
                                                        // value, or no attribute, clears it.
                                                        if (can.Attribute("Winner") != null)
                                                            winner = (((string)can.Attribute("Winner") == "X") || ((string)can.Attribute("Winner") == "R"));

                                                        string candidateDfc = (string)can.Attribute("ID");
                                                        int choiceID = 0;
                                                        // Choice cache key 'contestID_candidateID', e.g.
                                                        // '77_567'; the twin uses the same key plus 'EC' and
                                                        // is looked up in the twin contest.
                                                        string choiceMapKey = string.Format("{0}_{1}", contestID, candidateDfc);
                                                        if (!dictChoiceIDs.TryGetValue(choiceMapKey, out choiceID))
                                                        {
                                                            SetCommand(string.Format("SELECT ID FROM elc_choice WHERE contestID={0} AND datafeedChar=@p0", contestID), candidateDfc);
                                                            using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                                            {
                                                                if (dbDataReader.Read())
                                                                {
                                                                    choiceID = dbDataReader.GetInt32(0);
                                                                    dictChoiceIDs.Add(choiceMapKey, choiceID);
                                                                }
                                                            }
                                                        }

                                                        int electoralCollegeChoiceID = 0;
                                                        if (isElectoralCollege)
                                                        {
                                                            choiceMapKey += "EC";
                                                            if (!dictChoiceIDs.TryGetValue(choiceMapKey, out electoralCollegeChoiceID))
                                                            {
                                                                SetCommand(string.Format("SELECT ID FROM elc_choice WHERE contestID={0} AND datafeedChar=@p0", electoralCollegeContestID), candidateDfc + "EC");
                                                                using (MySqlDataReader dbDataReader = dbCommand.ExecuteReader())
                                                                {
                                                                    if (dbDataReader.Read())
                                                                    {
                                                                        electoralCollegeChoiceID = dbDataReader.GetInt32(0);
                                                                        dictChoiceIDs.Add(choiceMapKey, electoralCollegeChoiceID);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // Only choices that exist are updated. The twin
                                                        // receives the electoral votes in its votes column
                                                        // with the same winner flag. With
                                                        // updateOnlyIfGreater each write is skipped when the
                                                        // stored votes are not lower.
                                                        if (choiceID > 0)
                                                        {
                                                            dbCommandUpdateVotes.Parameters["@votes"].Value = votes;
                                                            dbCommandUpdateVotes.Parameters["@elected"].Value = winner;
                                                            dbCommandUpdateVotes.Parameters["@id"].Value = choiceID;
                                                            dbCommandUpdateVotes.ExecuteNonQuery();

                                                            if (isElectoralCollege)
                                                            {
                                                                dbCommandUpdateVotes.Parameters["@votes"].Value = electoralVotes;
                                                                dbCommandUpdateVotes.Parameters["@elected"].Value = winner;
                                                                dbCommandUpdateVotes.Parameters["@id"].Value = electoralCollegeChoiceID;
                                                                dbCommandUpdateVotes.ExecuteNonQuery();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        errMsg = ex.Message;
                                        ErrorLog.Log(ErrorLogType.Error, instanceName + ": ReadFeed(): " + errMsg);
                                    }
                                }
                                myTrans.Commit();
                            }

                            //Update the next forward URL
                            XElement data = (XElement)xdoc.Element("Vote").LastNode;
                            // The link for the next read is the href of the last node under the
                            // Vote root. It lives on the feed object, which timerDatafeed_Tick
                            // carries over to the next read while the row's county flag is
                            // unchanged.
                            feed.raceNextRequest = (string)data.Attribute("href");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the countdown to 1 and runs one tick directly, which brings it to 0 and starts a
        /// read at once through the same path the timer uses.
        /// </summary>
        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            clockSeconds = 1;
            this.timerDatafeed_Tick(null, null);
        }

        /// <summary>
        /// Runs away from the UI thread; a failure is logged by DBConnectGUI and is seen afterwards
        /// only through the connection state.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInitGUI();
            DBConnectGUI();
        }

        /// <summary>
        /// Back on the UI thread: the result is applied while the connection is still open, the
        /// connection is closed, and then the saved play state is applied so the timer starts if
        /// the instance was enabled.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dbConnGUI.State == ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
            else
                ToggleDBStatus(false);
            this.ToggleEnabledStatus(enabled);
        }

        /// <summary>
        /// Changing the interval restarts the countdown from the full new interval. Example: in
        /// minute mode a value of 3 sets 180 seconds.
        /// </summary>
        private void numericUpDownDatafeedInterval_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            this.clockInterval = (int)numericUpDownDatafeedInterval.Value;
            if (clockMinutesResolution)
                clockSeconds = this.clockInterval * 60;
            else
                clockSeconds = this.clockInterval;
        }

        private void pictureBoxEnabled_Click(object sender, EventArgs e)
        {
            ToggleEnabledStatus(!this.enabled);
        }

        /// <summary>
        /// Not guarded by ignoreEvents: the title and log prefix follow every edit, including those
        /// made through the instance setter.
        /// </summary>
        private void textBoxInstance_TextChanged(object sender, EventArgs e)
        {
            this.Text = this.instanceName = textBoxInstance.Text;
        }

        /// <summary>
        /// The key is trimmed before it is stored, since it is sent as the x-api-key header of
        /// every request.
        /// </summary>
        private void textBoxAPIkey_TextChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.apiKey = textBoxAPIkey.Text.Trim();
        }

        /// <summary>
        /// Like the other option handlers, this one leaves the field alone while FormMain_Load
        /// fills the controls.
        /// </summary>
        private void checkBoxUseTestData_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.useTestData = checkBoxUseTestData.Checked;
        }

        private void checkBoxReuseAreas_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.reuseAreas = checkBoxReuseAreas.Checked;
        }

        private void checkBoxReuseOffices_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.reuseOffices = checkBoxReuseOffices.Checked;
        }

        private void checkBoxReuseCandidates_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.reuseCandidates = checkBoxReuseCandidates.Checked;
        }

        /// <summary>
        /// Refills the available elections from Globals. With history every election is listed,
        /// otherwise only those dated today or later. Items read 'date  name';
        /// buttonAddElection_Click and buttonTestEvent2_Click use the item text as the key into
        /// dictAvailableElectionsByDisplayKey.
        /// </summary>
        private void checkBoxIncludeHistory_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxAvailableElections.Items.Clear();
            foreach (string key in Globals.availableElections)
            {
                APFeed feed = Globals.dictAvailableElections[key];
                if (checkBoxIncludeHistory.Checked)
                {
                    comboBoxAvailableElections.Items.Add(string.Format("{0}  {1}", feed.date, feed.name));
                }
                else
                {
                    if (feed.Date().Date >= DateTime.Now.Date)
                        comboBoxAvailableElections.Items.Add(string.Format("{0}  {1}", feed.date, feed.name));
                }
            }
            if(comboBoxAvailableElections.Items.Count > 0)
                comboBoxAvailableElections.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the chosen election as a grid row with the county flag from checkBoxAddCountyLevel.
        /// Duplicates are judged by event name only, so the same name on another date is refused
        /// too. The row is read from the next tick on.
        /// </summary>
        private void buttonAddElection_Click(object sender, EventArgs e)
        {
            if (comboBoxAvailableElections.SelectedIndex < 0)
                return;

            HashSet<string> hash = new HashSet<string>();

            for (int i = 0; i < gridDatafeed.RowCount; i++)
            {
                string name = (string)gridDatafeed[1, i].Value;
                if (!hash.Contains(name))
                    hash.Add(name);
            }

            APFeed feed = Globals.dictAvailableElectionsByDisplayKey[comboBoxAvailableElections.Text];
            if (!hash.Contains(feed.name))
            {
                gridDatafeed.Rows.Add(feed.date, feed.name, feed.param, checkBoxAddCountyLevel.Checked);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("That event has already been added.");
                return;
            }
        }

        /// <summary>
        /// Removes only the grid row. feeds is rebuilt from the grid on the next tick, so the event
        /// stops being read, while its database rows stay.
        /// </summary>
        private void pictureBoxDelete_Click(object sender, EventArgs e)
        {
            if (gridDatafeed.CurrentRow == null)
                return;

            int i = gridDatafeed.CurrentRow.Index;
            if (i >= 0)
            {
                gridDatafeed.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Fetches the event described on this page and shows the raw XML in FormTestElectionEvent.
        /// Unlike ReadFeed it never adds the test flag and does not touch the database.
        /// </summary>
        private void buttonTestEvent_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The date is zero-padded year-month-day: month 3 and day 7 end the text with
            // '-03-07'.
            string date = string.Format("{0}-{1:00}-{2:00}", dateTimePickerEvent.Value.Year, dateTimePickerEvent.Value.Month, dateTimePickerEvent.Value.Day);
            string request = string.Format(QUERY, date);
            if (textBoxEventParams.Text.Length > 0)
                request += textBoxEventParams.Text;
            if (checkBoxCountyLevelResults.Checked)
                request += "&" + QUERY_REPORTING_UNITS;
            HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(request);
            rq.Method = "GET";
            try
            {
                rq.Headers.Add("x-api-key", apiKey);
                XDocument xdoc;
                using (HttpWebResponse response = (HttpWebResponse)rq.GetResponse())
                    xdoc = XDocument.Load(response.GetResponseStream());
                Cursor = Cursors.Default;
                string xml = xdoc.ToString();
                FormTestElectionEvent ftee = new FormTestElectionEvent();
                ftee.UpdateXML(xml);
                ftee.ShowDialog();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Error reading that election event: " + ex.Message);
            }
        }

        /// <summary>
        /// The name must be non-empty and, after trimming, unique among the grid's names; the date
        /// is formatted as in buttonTestEvent_Click. The input boxes are cleared only when the row
        /// was added.
        /// </summary>
        private void buttonAddEvent_Click(object sender, EventArgs e)
        {
            if (textBoxEventName.Text.Length > 0)
            {
                HashSet<string> hash = new HashSet<string>();

                for (int i = 0; i < gridDatafeed.RowCount; i++)
                {
                    string name = (string)gridDatafeed[1, i].Value;
                    if (!hash.Contains(name))
                        hash.Add(name);
                }

                string eventName = textBoxEventName.Text.Trim();
                string date = string.Format("{0}-{1:00}-{2:00}", dateTimePickerEvent.Value.Year, dateTimePickerEvent.Value.Month, dateTimePickerEvent.Value.Day);
                string param = textBoxEventParams.Text.Trim();
                bool countyFlag = this.checkBoxCountyLevelResults.Checked;
                if (!hash.Contains(eventName))
                {
                    gridDatafeed.Rows.Add(date, eventName, param, countyFlag);
                    textBoxEventName.Text = textBoxEventParams.Text = string.Empty;
                    System.Windows.Forms.MessageBox.Show("Election event has been added");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please enter a unique election event name");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please enter a name for the election event");
            }
        }

        /// <summary>
        /// When Globals.exit is set the form closes without asking. Otherwise closing this form
        /// removes the instance, so the user must confirm; answering No cancels the close, and
        /// FormMain_FormClosed does not run.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Globals.exit)
                return;

            DialogResult result = System.Windows.Forms.MessageBox.Show("Are you sure you want to delete this instance?", "Delete Instance", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void radButtonPlayPause_Click(object sender, EventArgs e)
        {
            ToggleEnabledStatus(!this.enabled);
        }

        /// <summary>
        /// Parses the text written by WriteElections: one event per '\n'-separated line, fields
        /// date|name|param with an optional fourth county field. Lines with another field count,
        /// such as the empty text after the final newline, are skipped, so names and params must
        /// not contain '|' or newlines. Repeated lines are added once.
        /// </summary>
        private void ReadElections(string elections)
        {
            string[] list = elections.Split('\n');
            foreach (string elem in list)
            {
                string[] frag = elem.Split('|');
                if (frag.Length == 3 || frag.Length == 4)
                {
                    APFeed feed = new APFeed();
                    feed.date = frag[0];
                    feed.name = frag[1];
                    feed.param = frag[2];
                    if (frag.Length == 4)
                        feed.countyResults = frag[3] == "True";
                    string key = string.Format("{0}|{1}|{2}|{3}", feed.date, feed.name, feed.param, feed.countyResults);
                    if (!feeds.ContainsKey(key))
                    {
                        feeds.Add(key, feed);
                        gridDatafeed.Rows.Add(feed.date, feed.name, feed.param, feed.countyResults);
                    }
                }
            }
        }

        /// <summary>
        /// Serialises each grid row as date|name|param|county followed by '\n'; the bool cell is
        /// written as 'True' or 'False'.
        /// </summary>
        private string WriteElections()
        {
            string list = string.Empty;
            for (int i = 0; i < gridDatafeed.Rows.Count; i++)
            {
                list += string.Format("{0}|{1}|{2}|{3}\n", gridDatafeed[0, i].Value, gridDatafeed[1, i].Value, gridDatafeed[2, i].Value, gridDatafeed[3, i].Value);
            }
            return list;
        }

        /// <summary>
        /// Fetches DBLocation, DBName and DBPort preferences from the given address. The port falls
        /// back to 3306 when absent or not numeric. With server and database name both non-empty,
        /// the text boxes are filled, their handlers store the values, and the connection test runs
        /// through PerformClick.
        /// </summary>
        private void radButtonURL_Click(object sender, EventArgs e)
        {
            if (textBoxFlowURL.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a Flow URL");
                return;
            }
            this.flowURL = textBoxFlowURL.Text;
            FlowConnect flow = new FlowConnect(flowURL);
            if (flow != null)
            {

                var preferences = flow.GetPreferences();
                string server = preferences.GetValue("DBLocation");
                string dbname = preferences.GetValue("DBName");
                int dbport = 3306;
                string sPort = preferences.GetValue("DBPort");
                if (int.TryParse(sPort, out int parsedPort))
                    dbport = parsedPort;
                if (server.Length > 0 && dbname.Length > 0)
                {
                    this.textBoxMysqlServer.Text = server;
                    this.textBoxMysqlDatabase.Text = dbname;
                    this.numericUpDownMySQLPort.Value = dbport;
                    this.radButtonTestDBConnect.PerformClick();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Couldn't get attributes from that url");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't get attributes from that url");
            }
        }

        /// <summary>
        /// Fetches the trend report list for trendReportsElectionDate, keeps the governor, house
        /// and senate US reports found by title prefix, downloads each, and writes one custom row
        /// per party with its trend values as tags. One try covers everything, so any failure ends
        /// the method; it is logged but does not set errMsg.
        /// </summary>
        private void UpdateTrends()
        {
            Dictionary<string, string> reportUrls = new Dictionary<string, string>();

            XDocument xdoc = null;
            string request = QUERY_REPORTS;
            request += string.Format("electionDate={0}-{1:00}-{2:00}", trendReportsElectionDate.Date.Year, trendReportsElectionDate.Date.Month, trendReportsElectionDate.Date.Day);
            // Before the election date the test flag is added whether or not useTestData is on.
            if (trendReportsElectionDate.Date > DateTime.Now.Date)
                request += "&" + QUERY_TEST;
            request += "&type=Trend";
            request += "&geo=US";
            if (Globals.verboseLogging)
                ErrorLog.Log(ErrorLogType.Debug, instanceName + ": URL: " + request);

            HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(request);
            rq.Method = "GET";
            rq.Headers.Add("x-api-key", apiKey);

            try
            {
                HttpWebResponse response;
                using (response = (HttpWebResponse)rq.GetResponse())
                    xdoc = XDocument.Load(response.GetResponseStream());
                foreach (XElement report in xdoc.Descendants("Report"))
                {
                    string title = (string)report.Element("Title");
                    string topic = string.Empty;
                    // Titles are compared in lower case by prefix; reports with any other title
                    // are ignored.
                    if (title.ToLower().StartsWith("trend / g / us"))
                        topic = "Governor Trend Report";
                    else if (title.ToLower().StartsWith("trend / h / us"))
                        topic = "House Trend Report";
                    else if (title.ToLower().StartsWith("trend / s / us"))
                        topic = "Senate Trend Report";
                    if (topic.Length == 0)
                        continue;

                    string url = (string)report.Element("ContentLink");
                    if (url.Length > 0)
                        reportUrls.Add(topic, url);
                }

                //Parse the reports
                foreach (KeyValuePair<string, string> kvp in reportUrls)
                {
                    request = kvp.Value;
                    rq = (HttpWebRequest)WebRequest.Create(request);
                    rq.Method = "GET";
                    rq.Headers.Add("x-api-key", apiKey);
                    using (response = (HttpWebResponse)rq.GetResponse())
                        xdoc = XDocument.Load(response.GetResponseStream());

                    // The topic name ends with the election year, which keeps topics of different
                    // elections apart.
                    string topic = string.Format("{0} {1}", kvp.Key, trendReportsElectionDate.Date.Year);

                    int topicID = 0;
                    List<int> customIDs = new List<int>();
                    // The topic lookup is limited to the current content group by hubClause, and a
                    // new topic gets hubID only when a group is selected. For an existing topic
                    // its custom row IDs are loaded in the order the query returns them.
                    SetCommand("SELECT id FROM custom_topic WHERE name = @p0" + hubClause, topic);
                    using (MySqlDataReader dr = dbCommand.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            topicID = dr.GetInt32(0);
                        }
                    }
                    if (topicID == 0)
                    {
                        if (hubID == null)
                            SetCommand("INSERT INTO custom_topic (name, broadcastName) VALUES (@p0, @p0)", topic);
                        else
                            SetCommand(string.Format("INSERT INTO custom_topic (name, broadcastName, hubID) VALUES (@p0, @p0, {0})", hubID), topic);
                        dbCommand.ExecuteNonQuery();
                        topicID = (int)dbCommand.LastInsertedId;
                    }
                    else
                    {
                        dbCommand.CommandText = string.Format("SELECT ID FROM custom WHERE topicID={0}", topicID);
                        using (MySqlDataReader dr = dbCommand.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                customIDs.Add(dr.GetInt32(0));
                            }
                        }
                    }
                    using (MySqlTransaction myTrans = dbConn.BeginTransaction())
                    {
                        int index = 0;
                        // Each party collects 'party' mapped to its title, plus one entry per
                        // trend element from its name to its value.
                        foreach (XElement party in xdoc.Descendants("party"))
                        {
                            Dictionary<string, string> xmlTags = new Dictionary<string, string>();
                            string partyName = (string)party.Attribute("title");
                            xmlTags.Add("party", partyName);
                            foreach (XElement trend in party.Descendants("trend"))
                            {
                                string keyName = (string)trend.Attribute("name");
                                string keyValue = (string)trend.Attribute("value");
                                xmlTags.Add(keyName, keyValue);
                            }

                            // A party beyond the stored rows (every party on the first fill) gets
                            // a new row with all its tags. Stored rows are updated by position, so
                            // the party order in the report must stay stable.
                            if (index >= customIDs.Count)
                            {
                                // New rows get output=1 and the current dataSourceID; the 'party'
                                // tag is stored as text and every trend value as number.
                                dbCommand.CommandText = string.Format("INSERT INTO custom (topicID, output, sourceID) VALUES ({0}, 1, {1})", topicID, this.dataSourceID);
                                dbCommand.ExecuteNonQuery();
                                int customID = (int)dbCommand.LastInsertedId;

                                foreach (KeyValuePair<string, string> customTag in xmlTags)
                                {
                                    if (customTag.Key == "party")
                                        SetCommand(string.Format("INSERT INTO custom_tag (customID, `key`, `value`, `type`) VALUES ({0}, @p0, @p1, 'text')", customID), customTag.Key, customTag.Value ?? string.Empty);
                                    else
                                        SetCommand(string.Format("INSERT INTO custom_tag (customID, `key`, `value`, `type`) VALUES ({0}, @p0, @p1, 'number')", customID), customTag.Key, customTag.Value ?? string.Empty);
                                    dbCommand.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // Stored rows are updated tag by tag, matched by key; a key that
                                // was never inserted for that row updates nothing.
                                foreach (KeyValuePair<string, string> customTag in xmlTags)
                                {
                                    SetCommand(string.Format("UPDATE custom_tag SET `value`=@p1 WHERE customID={0} AND `key`=@p0", customIDs[index]), customTag.Key, customTag.Value ?? string.Empty);
                                    dbCommand.ExecuteNonQuery();
                                }
                            }
                            index++;
                        }
                        myTrans.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error Updating Trend Reports: {1}", instanceName, ex.Message));
            }
        }

        /// <summary>
        /// Runs the trend update once, on the UI thread through dbConn. The button is enabled only
        /// while the feed is switched off, and the form does not respond until the downloads
        /// finish.
        /// </summary>
        private void buttonReportTest_Click(object sender, EventArgs e)
        {
            DBInit();
            DBConnect();
            this.UpdateTrends();
            DBDisconnect();
        }

        private void checkBoxReadTrendReports_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.readTrendReports = checkBoxReadTrendReports.Checked;
        }

        private void dateTimePickerTrendReport_ValueChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.trendReportsElectionDate = dateTimePickerTrendReport.Value;
        }

        /// <summary>
        /// Downloads the delegate summary for delegateReportYear and hands each 'Dem' and 'GOP' del
        /// element to UpdateDelegates with a topic named for the party and year; other parties are
        /// ignored. Failures are logged without touching errMsg.
        /// </summary>
        private void UpdateDelegateReport()
        {
            string request = string.Format(QUERY_DELEGATES, delegateReportYear);

            try
            {
                HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(request);
                rq.Method = "GET";
                rq.Headers.Add("x-api-key", apiKey);
                XDocument xdoc;
                using (HttpWebResponse response = (HttpWebResponse)rq.GetResponse())
                    xdoc = XDocument.Load(response.GetResponseStream());

                foreach (XElement del in xdoc.Descendants("del"))
                {
                    string pId = (string)del.Attribute("pId");
                    if (pId == "Dem")
                    {
                        int demTopicID = GetTopicID("Democratic Delegate Count " + delegateReportYear);
                        UpdateDelegates(del, demTopicID, pId);
                    }
                    else if (pId == "GOP")
                    {
                        int gopTopicID = GetTopicID("Republican Delegate Count " + delegateReportYear);
                        UpdateDelegates(del, gopTopicID, pId);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, instanceName + ": Error Updating Delegate Reports: " + ex.Message);
            }
        }

        /// <summary>
        /// Finds the topic by name within the current content group or inserts it, with hubID when
        /// a group is selected. Returns 0 when the lookup or insert failed.
        /// </summary>
        private int GetTopicID(string topic)
        {
            int topicID = 0;

            try
            {
                SetCommand("SELECT id FROM custom_topic WHERE name = @p0" + hubClause, topic);
                using (MySqlDataReader reader = dbCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        topicID = reader.GetInt32(0);
                    }
                }
                if (topicID == 0)
                {
                    if (hubID == null)
                        SetCommand("INSERT INTO custom_topic (name, broadcastName) VALUES (@p0, @p0)", topic);
                    else
                        SetCommand(string.Format("INSERT INTO custom_topic (name, broadcastName, hubID) VALUES (@p0, @p0, {0})", hubID), topic);
                    dbCommand.ExecuteNonQuery();
                    topicID = (int)dbCommand.LastInsertedId;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, instanceName + ": Error Updating Delegate Reports: " + ex.Message);
            }

            return topicID;
        }

        /// <summary>
        /// Aligns one party's candidate list with the custom rows of its topic by position: stored
        /// rows in priority order are paired with candidates in feed order. Example: 5 stored rows
        /// and 3 candidates update rows 1 to 3 and delete rows 4 and 5; 2 stored rows and 4
        /// candidates update 2 and insert 2.
        /// </summary>
        private void UpdateDelegates(XElement xDel, int topicID, string party)
        {
            try
            {

                Dictionary<int, Dictionary<string, DTag>> dictCustomIDs = new Dictionary<int, Dictionary<string, DTag>>();

                //Get the custom IDs so we can register the output items
                dbCommand.CommandText = string.Format("SELECT ID FROM custom WHERE topicID={0} ORDER BY priority DESC", topicID);
                using (MySqlDataReader dr = dbCommand.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int id = dr.GetInt32(0);
                        dictCustomIDs.Add(id, new Dictionary<string, DTag>());
                    }
                }
                // Loads every stored tag of the topic's rows so that only changed values are
                // written; tags of rows missing from the first query are ignored.
                dbCommand.CommandText = string.Format("SELECT C.ID, TAG.`key`, TAG.`value`, TAG.`type` FROM custom C JOIN custom_tag TAG ON TAG.customID=C.ID WHERE C.topicID={0}", topicID);
                using (MySqlDataReader dr = dbCommand.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int id = dr.GetInt32(0);
                        string key = dr.GetString(1);
                        string v = dr.GetString(2);
                        string type = dr.GetString(3);
                        if (dictCustomIDs.ContainsKey(id))
                        {
                            if (type == "text")
                                dictCustomIDs[id].Add(key, new DTag(key, v, "text"));
                            else
                                dictCustomIDs[id].Add(key, new DTag(key, v, "number"));
                        }
                    }
                }

                int dNeed = 0;
                int dVotes = 0;
                int dChosen = 0;
                int dToBeChosen = 0;
                List<Delegate> list = new List<Delegate>();

                // The four totals are required: an explicit int cast of an absent attribute
                // throws, which ends this party's update in the catch below.
                dNeed = (int)xDel.Attribute("dNeed");
                dVotes = (int)xDel.Attribute("dVotes");
                dChosen = (int)xDel.Attribute("dChosen");
                dToBeChosen = (int)xDel.Attribute("dToBeChosen");

                foreach (XElement can in xDel.Descendants("Cand"))
                {
                    Delegate d = new Delegate();
                    d.name = (string)can.Attribute("cName");
                    d.delegates = (int)can.Attribute("dTot");
                    list.Add(d);
                }

                // Deletes, updates and inserts share one transaction that is committed only when
                // all succeed; an exception skips Commit, and disposing the uncommitted
                // transaction rolls it back.
                using (MySqlTransaction myTrans = dbConn.BeginTransaction())
                {
                    int index = 0;
                    foreach (KeyValuePair<int, Dictionary<string, DTag>> kvp in dictCustomIDs)
                    {
                        int customID;
                        if (index >= list.Count)
                        {
                            customID = kvp.Key;
                            dbCommand.CommandText = string.Format("DELETE FROM custom WHERE ID={0}", customID);
                            dbCommand.ExecuteNonQuery();
                            index++;
                            continue;
                        }

                        if (index < list.Count)
                        {
                            List<DTag> tags = new List<DTag>();
                            tags.Add(new DTag("candidate", list[index].name, "text"));
                            tags.Add(new DTag("delegates", list[index].delegates.ToString(), "number"));
                            tags.Add(new DTag("delegatesNeeded", dNeed.ToString(), "number"));
                            tags.Add(new DTag("delegatesTotal", dVotes.ToString(), "number"));
                            tags.Add(new DTag("delegatesChosen", dChosen.ToString(), "number"));
                            tags.Add(new DTag("delegatesToBeChosen", dToBeChosen.ToString(), "number"));
                            foreach (DTag tag in tags)
                            {
                                // Each of the six tags is compared with the stored value and
                                // written only when different; the row must already hold all six
                                // keys.
                                if (kvp.Value[tag.k].v != tag.v)
                                {
                                    SetCommand(string.Format("UPDATE custom_tag SET `value`=@p0 WHERE customID={0} AND `key`=@p1", kvp.Key), tag.v, tag.k);
                                    dbCommand.ExecuteNonQuery();
                                }
                            }

                            index++;
                            continue;
                        }
                    }

                    //Insert more
                    while (index < list.Count)
                    {
                        // New rows get output=1 and the six tags with the types set in each DTag.
                        dbCommand.CommandText = string.Format("INSERT INTO custom (topicID, output) VALUES ({0}, 1)", topicID);
                        dbCommand.ExecuteNonQuery();
                        int customID = (int)dbCommand.LastInsertedId;
                        List<DTag> tags = new List<DTag>();
                        tags.Add(new DTag("candidate", list[index].name, "text"));
                        tags.Add(new DTag("delegates", list[index].delegates.ToString(), "number"));
                        tags.Add(new DTag("delegatesNeeded", dNeed.ToString(), "number"));
                        tags.Add(new DTag("delegatesTotal", dVotes.ToString(), "number"));
                        tags.Add(new DTag("delegatesChosen", dChosen.ToString(), "number"));
                        tags.Add(new DTag("delegatesToBeChosen", dToBeChosen.ToString(), "number"));
                        foreach (DTag tag in tags)
                        {
                            SetCommand(string.Format("INSERT INTO custom_tag (customID, `key`, `value`, `type`) VALUES ({0}, @p0, @p1, @p2)", customID), tag.k, tag.v, tag.t);
                            dbCommand.ExecuteNonQuery();
                        }

                        index++;
                    }
                    myTrans.Commit();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, instanceName + ": Error Updating Delegate Reports: " + ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as buttonReportTest: a single delegate update on the UI thread through
        /// dbConn.
        /// </summary>
        private void buttonDelegateReport_Click(object sender, EventArgs e)
        {
            DBInit();
            DBConnect();
            this.UpdateDelegateReport();
            DBDisconnect();
        }

        private void checkBoxReadDelegateReport_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.delegateReport = checkBoxReadDelegateReport.Checked;
        }

        private void checkBoxUpdateOnlyIfGreater_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.updateOnlyIfGreater = checkBoxUpdateOnlyIfGreater.Checked;
        }

        /// <summary>
        /// Port changes are stored at once; a read already running keeps the connection it was
        /// built with, and the new value is used the next time DBInit or DBInitGUI runs.
        /// </summary>
        private void numericUpDownMySQLPort_ValueChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.MySQLPort = (int)numericUpDownMySQLPort.Value;
        }

        /// <summary>
        /// The server, database, user and password handlers below store each edit at once, on the
        /// same terms as the port.
        /// </summary>
        private void textBoxMysqlServer_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            this.MySQLServer = textBoxMysqlServer.Text;
        }

        private void textBoxMysqlDatabase_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            this.DatabaseName = textBoxMysqlDatabase.Text;
        }

        private void textBoxMysqlUserid_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            this.MySQLUserid = textBoxMysqlUserid.Text;
        }

        private void textBoxMysqlPassword_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            this.MySQLPassword = textBoxMysqlPassword.Text;
        }

        /// <summary>
        /// Re-reads the available elections into Globals first, then refills the list with the same
        /// history rule as checkBoxIncludeHistory_CheckedChanged.
        /// </summary>
        private void buttonRefreshEvents_Click(object sender, EventArgs e)
        {
            Globals.ReadAvailableAPElections();
            comboBoxAvailableElections.Items.Clear();
            foreach (string key in Globals.availableElections)
            {
                APFeed feed = Globals.dictAvailableElections[key];
                if (checkBoxIncludeHistory.Checked)
                {
                    comboBoxAvailableElections.Items.Add(string.Format("{0}  {1}", feed.date, feed.name));
                }
                else
                {
                    if (feed.Date().Date >= DateTime.Now.Date)
                        comboBoxAvailableElections.Items.Add(string.Format("{0}  {1}", feed.date, feed.name));
                }
            }
            if (comboBoxAvailableElections.Items.Count > 0)
                comboBoxAvailableElections.SelectedIndex = 0;
        }

        /// <summary>
        /// Converts the interval from seconds to whole minutes, rounding up: 90 s gives 2 min and
        /// 600 s gives 10 min. The minimum drops to 1 before Value is set, so small results are
        /// accepted, and setting Value raises the ValueChanged handler, which restarts the
        /// countdown with the same number.
        /// </summary>
        private void radRadioButtonMinutes_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if(ignoreEvents)
                return;

            if (radRadioButtonMinutes.IsChecked)
            {
                clockMinutesResolution = true;
                clockInterval = (clockInterval + 59) / 60;
                clockSeconds = clockInterval * 60;               
                numericUpDownDatafeedInterval.Minimum = 1;
                numericUpDownDatafeedInterval.Value = clockInterval;
            }
        }

        /// <summary>
        /// Converts minutes to seconds: 5 min gives 300 s. Value is set before the minimum is
        /// raised to 10; the smallest minute value is 1, so the new value is at least 60.
        /// </summary>
        private void radRadioButtonSeconds_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (ignoreEvents)
                return;

            if (radRadioButtonSeconds.IsChecked)
            {
                clockMinutesResolution = false;
                clockInterval *= 60;
                clockSeconds = clockInterval;
                numericUpDownDatafeedInterval.Value = clockInterval;
                numericUpDownDatafeedInterval.Minimum = 10;
            }
        }

        private void comboBoxDelegateReportYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.delegateReportYear = comboBoxDelegateReportYear.Text;
        }

        /// <summary>
        /// Fetches the election chosen in the list, with the county level when its box is checked,
        /// and shows the raw XML without touching the database; an item not found by its text does
        /// nothing.
        /// </summary>
        private void buttonTestEvent2_Click(object sender, EventArgs e)
        {
            if (comboBoxAvailableElections.SelectedIndex < 0)
                return;

            APFeed feed = null;
            if (Globals.dictAvailableElectionsByDisplayKey.TryGetValue(comboBoxAvailableElections.Text, out feed))
            {
                Cursor = Cursors.WaitCursor;
                string request = string.Format(QUERY, feed.date);
                if (!string.IsNullOrEmpty(feed.param))
                    request += feed.param;
                if (checkBoxAddCountyLevel.Checked)
                    request += "&" + QUERY_REPORTING_UNITS;
                HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(request);
                rq.Method = "GET";
                try
                {
                    rq.Headers.Add("x-api-key", apiKey);
                    XDocument xdoc;
                    using (HttpWebResponse response = (HttpWebResponse)rq.GetResponse())
                        xdoc = XDocument.Load(response.GetResponseStream());
                    Cursor = Cursors.Default;
                    string xml = xdoc.ToString();
                    FormTestElectionEvent ftee = new FormTestElectionEvent();
                    ftee.UpdateXML(xml);
                    ftee.ShowDialog();
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Error reading that election event: " + ex.Message);
                }
            }
        }

        private void checkBoxSupportEEVP_CheckedChanged(object sender, EventArgs e)
        {
            if (!ignoreEvents)
                this.supportEEVP = checkBoxSupportEEVP.Checked;
        }

        /// <summary>
        /// Maps the chosen name to a hub ID; a name not in contentGroups leaves hubID null, the
        /// same as Global. Example: hub 7 gives ' AND hubID=7', Global gives ' AND hubID IS NULL'.
        /// </summary>
        private void comboBoxContentGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            contentGroup = comboBoxContentGroup.Text;
            contentGroups.TryGetValue(contentGroup, out hubID);
            if(hubID != null)
                this.hubClause = string.Format(" AND hubID={0}", hubID);
            else
                this.hubClause = " AND hubID IS NULL";
        }

        private void SetCommand(string commandText, params object[] values)
        {
            dbCommand.Parameters.Clear();
            dbCommand.CommandText = commandText;
            for (int i = 0; i < values.Length; i++)
                dbCommand.Parameters.AddWithValue("@p" + i, values[i]);
        }

        /// <summary>
        /// Runs on dbConnGUI during ToggleDBStatus. It loads the parties whose datafeedChar matches
        /// 'AP_%' (in LIKE the underscore matches any single character), then in one transaction
        /// inserts every party from Globals.dictParties still absent, with the dictionary value as
        /// name and the key as short name. Errors are logged and can leave parties partly filled.
        /// </summary>
        private void ReadParties()
        {
            try
            {
                parties.Clear();
                dbCommandGUI.CommandText = "SELECT id, datafeedChar FROM elc_party WHERE datafeedChar IS NOT NULL AND datafeedChar LIKE 'AP_%'";
                using (MySqlDataReader dr = dbCommandGUI.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string name = dr.GetString(1);
                        if (!parties.ContainsKey(name))
                            parties.Add(name, dr.GetInt32(0));
                    }
                }
                using (MySqlTransaction myTrans = dbConnGUI.BeginTransaction())
                {
                    foreach (string key in Globals.dictParties.Keys)
                    {
                        if (!parties.ContainsKey("AP_" + key))
                        {
                            dbCommandGUI.Parameters.Clear();
                            dbCommandGUI.CommandText = "INSERT INTO elc_party (name, nameShort, datafeedChar) VALUES (@p0, @p1, @p2)";
                            dbCommandGUI.Parameters.AddWithValue("@p0", Globals.dictParties[key]);
                            dbCommandGUI.Parameters.AddWithValue("@p1", key);
                            dbCommandGUI.Parameters.AddWithValue("@p2", "AP_" + key);
                            dbCommandGUI.ExecuteNonQuery();
                            parties.Add("AP_" + key, (int)dbCommandGUI.LastInsertedId);
                        }
                    }
                    myTrans.Commit();
                }
            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error reading parties: {1}", instanceName, e.Message));
            }
        }

        /// <summary>
        /// Reloads feedIDs from elc_event rows of this source and content group, keyed by
        /// datafeedChar; for a repeated key the first row returned wins. If the query fails feedIDs
        /// stays empty, and ReadFeed then treats every event as new.
        /// </summary>
        private void ReadElectionEvents()
        {
            try
            {
                feedIDs.Clear();
                dbCommand.CommandText = string.Format("SELECT id, datafeedChar FROM elc_event WHERE sourceID={0}{1}", dataSourceID, hubClause);
                using (MySqlDataReader dr = dbCommand.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string name = dr.GetString(1);
                        if (!feedIDs.ContainsKey(name))
                            feedIDs.Add(name, dr.GetInt32(0));
                    }
                }
                
            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.Error, string.Format("{0}: Error reading election events: {1}", instanceName, e.Message));
            }
        }
    }
}
