namespace dummyReader
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.radPageViewMain = new Telerik.WinControls.UI.RadPageView();
            this.radPageRun = new Telerik.WinControls.UI.RadPageViewPage();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxInstance = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.numericUpDownDatafeedInterval = new System.Windows.Forms.NumericUpDown();
            this.radRadioButtonMinutes = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButtonSeconds = new Telerik.WinControls.UI.RadRadioButton();
            this.radButtonPlayPause = new Telerik.WinControls.UI.RadButton();
            this.imageListControls = new System.Windows.Forms.ImageList(this.components);
            this.radButtonReadNow = new Telerik.WinControls.UI.RadButton();
            this.radPageSetup = new Telerik.WinControls.UI.RadPageViewPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownMySQLPort = new System.Windows.Forms.NumericUpDown();
            this.radButtonTestDBConnect = new Telerik.WinControls.UI.RadButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxFlowURL = new System.Windows.Forms.TextBox();
            this.radButtonURL = new Telerik.WinControls.UI.RadButton();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxContentGroup = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAPIkey = new System.Windows.Forms.TextBox();
            this.checkBoxUseTestData = new System.Windows.Forms.CheckBox();
            this.checkBoxUpdateOnlyIfGreater = new System.Windows.Forms.CheckBox();
            this.checkBoxSupportEEVP = new System.Windows.Forms.CheckBox();
            this.checkBoxReuseAreas = new System.Windows.Forms.CheckBox();
            this.checkBoxReuseOffices = new System.Windows.Forms.CheckBox();
            this.checkBoxReuseCandidates = new System.Windows.Forms.CheckBox();
            this.radPageEvents = new Telerik.WinControls.UI.RadPageViewPage();
            this.label9 = new System.Windows.Forms.Label();
            this.gridDatafeed = new System.Windows.Forms.DataGridView();
            this.ColumnElectionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnParams = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCountyResults = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pictureBoxDelete = new System.Windows.Forms.PictureBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxAvailableElections = new System.Windows.Forms.ComboBox();
            this.checkBoxIncludeHistory = new System.Windows.Forms.CheckBox();
            this.buttonRefreshEvents = new System.Windows.Forms.Button();
            this.checkBoxAddCountyLevel = new System.Windows.Forms.CheckBox();
            this.buttonAddElection = new System.Windows.Forms.Button();
            this.buttonTestEvent2 = new System.Windows.Forms.Button();
            this.radPageAddEvent = new Telerik.WinControls.UI.RadPageViewPage();
            this.label11 = new System.Windows.Forms.Label();
            this.dateTimePickerEvent = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxEventName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxEventParams = new System.Windows.Forms.TextBox();
            this.checkBoxCountyLevelResults = new System.Windows.Forms.CheckBox();
            this.buttonAddEvent = new System.Windows.Forms.Button();
            this.buttonTestEvent = new System.Windows.Forms.Button();
            this.radPageAP = new Telerik.WinControls.UI.RadPageViewPage();
            this.checkBoxReadTrendReports = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dateTimePickerTrendReport = new System.Windows.Forms.DateTimePicker();
            this.buttonReportTest = new System.Windows.Forms.Button();
            this.checkBoxReadDelegateReport = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBoxDelegateReportYear = new System.Windows.Forms.ComboBox();
            this.buttonDelegateReport = new System.Windows.Forms.Button();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.timerDatafeed = new System.Windows.Forms.Timer(this.components);
            this.bgWorkerDatafeed = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.radPageViewMain.SuspendLayout();
            this.radPageRun.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).BeginInit();
            this.radPageSetup.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMySQLPort)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.radPageEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatafeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDelete)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            this.radPageAddEvent.SuspendLayout();
            this.radPageAP.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPageViewMain
            // 
            this.radPageViewMain.Controls.Add(this.radPageRun);
            this.radPageViewMain.Controls.Add(this.radPageSetup);
            this.radPageViewMain.Controls.Add(this.radPageEvents);
            this.radPageViewMain.Controls.Add(this.radPageAddEvent);
            this.radPageViewMain.Controls.Add(this.radPageAP);
            this.radPageViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageViewMain.Location = new System.Drawing.Point(0, 0);
            this.radPageViewMain.Name = "radPageViewMain";
            this.radPageViewMain.SelectedIndex = 0;
            this.radPageViewMain.Size = new System.Drawing.Size(520, 500);
            this.radPageViewMain.TabIndex = 0;
            // 
            // radPageRun
            // 
            this.radPageRun.Controls.Add(this.label1);
            this.radPageRun.Controls.Add(this.textBoxInstance);
            this.radPageRun.Controls.Add(this.groupBox5);
            this.radPageRun.Controls.Add(this.radGroupBox1);
            this.radPageRun.Controls.Add(this.radButtonPlayPause);
            this.radPageRun.Controls.Add(this.radButtonReadNow);
            this.radPageRun.Location = new System.Drawing.Point(4, 22);
            this.radPageRun.Name = "radPageRun";
            this.radPageRun.Padding = new System.Windows.Forms.Padding(3);
            this.radPageRun.Size = new System.Drawing.Size(512, 474);
            this.radPageRun.TabIndex = 0;
            this.radPageRun.Text = "Run";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Instance Name:";
            // 
            // textBoxInstance
            // 
            this.textBoxInstance.Location = new System.Drawing.Point(104, 15);
            this.textBoxInstance.Name = "textBoxInstance";
            this.textBoxInstance.Size = new System.Drawing.Size(300, 20);
            this.textBoxInstance.TabIndex = 1;
            this.textBoxInstance.TextChanged += new System.EventHandler(this.textBoxInstance_TextChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.textBoxStatus);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.textBoxClock);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.pictureBoxDBStatus);
            this.groupBox5.Location = new System.Drawing.Point(6, 45);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(500, 105);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Status";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Status:";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(98, 20);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(390, 20);
            this.textBoxStatus.TabIndex = 1;
            this.textBoxStatus.TabStop = false;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Next Read In:";
            // 
            // textBoxClock
            // 
            this.textBoxClock.Location = new System.Drawing.Point(98, 48);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.ReadOnly = true;
            this.textBoxClock.Size = new System.Drawing.Size(80, 20);
            this.textBoxClock.TabIndex = 3;
            this.textBoxClock.TabStop = false;
            this.textBoxClock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 79);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Database:";
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(98, 77);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDBStatus.TabIndex = 5;
            this.pictureBoxDBStatus.TabStop = false;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.Controls.Add(this.numericUpDownDatafeedInterval);
            this.radGroupBox1.Controls.Add(this.radRadioButtonMinutes);
            this.radGroupBox1.Controls.Add(this.radRadioButtonSeconds);
            this.radGroupBox1.HeaderText = "Datafeed Interval";
            this.radGroupBox1.Location = new System.Drawing.Point(6, 160);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(250, 75);
            this.radGroupBox1.TabIndex = 3;
            this.radGroupBox1.TabStop = false;
            // 
            // numericUpDownDatafeedInterval
            // 
            this.numericUpDownDatafeedInterval.Location = new System.Drawing.Point(12, 31);
            this.numericUpDownDatafeedInterval.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.Name = "numericUpDownDatafeedInterval";
            this.numericUpDownDatafeedInterval.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDatafeedInterval.TabIndex = 0;
            this.numericUpDownDatafeedInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownDatafeedInterval.ValueChanged += new System.EventHandler(this.numericUpDownDatafeedInterval_ValueChanged);
            // 
            // radRadioButtonMinutes
            // 
            this.radRadioButtonMinutes.Checked = true;
            this.radRadioButtonMinutes.Location = new System.Drawing.Point(110, 20);
            this.radRadioButtonMinutes.Name = "radRadioButtonMinutes";
            this.radRadioButtonMinutes.Size = new System.Drawing.Size(120, 20);
            this.radRadioButtonMinutes.TabIndex = 1;
            this.radRadioButtonMinutes.TabStop = true;
            this.radRadioButtonMinutes.Text = "Minutes";
            this.radRadioButtonMinutes.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonMinutes_ToggleStateChanged);
            // 
            // radRadioButtonSeconds
            // 
            this.radRadioButtonSeconds.Location = new System.Drawing.Point(110, 44);
            this.radRadioButtonSeconds.Name = "radRadioButtonSeconds";
            this.radRadioButtonSeconds.Size = new System.Drawing.Size(120, 20);
            this.radRadioButtonSeconds.TabIndex = 2;
            this.radRadioButtonSeconds.Text = "Seconds";
            this.radRadioButtonSeconds.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonSeconds_ToggleStateChanged);
            // 
            // radButtonPlayPause
            // 
            this.radButtonPlayPause.ImageList = this.imageListControls;
            this.radButtonPlayPause.ImageIndex = 0;
            this.radButtonPlayPause.Location = new System.Drawing.Point(270, 178);
            this.radButtonPlayPause.Name = "radButtonPlayPause";
            this.radButtonPlayPause.Size = new System.Drawing.Size(40, 32);
            this.radButtonPlayPause.TabIndex = 4;
            this.radButtonPlayPause.Click += new System.EventHandler(this.radButtonPlayPause_Click);
            // 
            // imageListControls
            // 
            this.imageListControls.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListControls.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListControls.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListControls.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListControls.Play"))));
            this.imageListControls.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListControls.Image1"))));
            this.imageListControls.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListControls.Image2"))));
            this.imageListControls.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListControls.Pause"))));
            // 
            // radButtonReadNow
            // 
            this.radButtonReadNow.Location = new System.Drawing.Point(320, 180);
            this.radButtonReadNow.Name = "radButtonReadNow";
            this.radButtonReadNow.Size = new System.Drawing.Size(100, 28);
            this.radButtonReadNow.TabIndex = 5;
            this.radButtonReadNow.Text = "Read Now";
            this.radButtonReadNow.Click += new System.EventHandler(this.buttonReadNow_Click);
            // 
            // radPageSetup
            // 
            this.radPageSetup.Controls.Add(this.groupBox3);
            this.radPageSetup.Controls.Add(this.groupBox1);
            this.radPageSetup.Controls.Add(this.groupBox2);
            this.radPageSetup.Location = new System.Drawing.Point(4, 22);
            this.radPageSetup.Name = "radPageSetup";
            this.radPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.radPageSetup.Size = new System.Drawing.Size(512, 474);
            this.radPageSetup.TabIndex = 1;
            this.radPageSetup.Text = "Setup";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBoxMysqlServer);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.textBoxMysqlDatabase);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textBoxMysqlUserid);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxMysqlPassword);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.numericUpDownMySQLPort);
            this.groupBox3.Controls.Add(this.radButtonTestDBConnect);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(500, 105);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MySQL Database";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Server:";
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.Location = new System.Drawing.Point(95, 20);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(150, 20);
            this.textBoxMysqlServer.TabIndex = 1;
            this.textBoxMysqlServer.TextChanged += new System.EventHandler(this.textBoxMysqlServer_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(258, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Database:";
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(330, 20);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(160, 20);
            this.textBoxMysqlDatabase.TabIndex = 3;
            this.textBoxMysqlDatabase.TextChanged += new System.EventHandler(this.textBoxMysqlDatabase_TextChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "User ID:";
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(95, 46);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(150, 20);
            this.textBoxMysqlUserid.TabIndex = 5;
            this.textBoxMysqlUserid.TextChanged += new System.EventHandler(this.textBoxMysqlUserid_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(258, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Password:";
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(330, 46);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.PasswordChar = '*';
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(160, 20);
            this.textBoxMysqlPassword.TabIndex = 7;
            this.textBoxMysqlPassword.TextChanged += new System.EventHandler(this.textBoxMysqlPassword_TextChanged);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 75);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 13);
            this.label20.TabIndex = 8;
            this.label20.Text = "Port:";
            // 
            // numericUpDownMySQLPort
            // 
            this.numericUpDownMySQLPort.Location = new System.Drawing.Point(95, 72);
            this.numericUpDownMySQLPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMySQLPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMySQLPort.Name = "numericUpDownMySQLPort";
            this.numericUpDownMySQLPort.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMySQLPort.TabIndex = 9;
            this.numericUpDownMySQLPort.Value = new decimal(new int[] {
            3306,
            0,
            0,
            0});
            this.numericUpDownMySQLPort.ValueChanged += new System.EventHandler(this.numericUpDownMySQLPort_ValueChanged);
            // 
            // radButtonTestDBConnect
            // 
            this.radButtonTestDBConnect.Location = new System.Drawing.Point(330, 70);
            this.radButtonTestDBConnect.Name = "radButtonTestDBConnect";
            this.radButtonTestDBConnect.Size = new System.Drawing.Size(160, 24);
            this.radButtonTestDBConnect.TabIndex = 10;
            this.radButtonTestDBConnect.Text = "Test DB Connect";
            this.radButtonTestDBConnect.Click += new System.EventHandler(this.buttonTestDBConnect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.textBoxFlowURL);
            this.groupBox1.Controls.Add(this.radButtonURL);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.comboBoxContentGroup);
            this.groupBox1.Location = new System.Drawing.Point(6, 117);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(500, 80);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Flow";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Flow URL:";
            // 
            // textBoxFlowURL
            // 
            this.textBoxFlowURL.Location = new System.Drawing.Point(95, 20);
            this.textBoxFlowURL.Name = "textBoxFlowURL";
            this.textBoxFlowURL.Size = new System.Drawing.Size(225, 20);
            this.textBoxFlowURL.TabIndex = 1;
            // 
            // radButtonURL
            // 
            this.radButtonURL.Location = new System.Drawing.Point(330, 18);
            this.radButtonURL.Name = "radButtonURL";
            this.radButtonURL.Size = new System.Drawing.Size(160, 24);
            this.radButtonURL.TabIndex = 2;
            this.radButtonURL.Text = "Get DB from Flow";
            this.radButtonURL.Click += new System.EventHandler(this.radButtonURL_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 51);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "Content Group:";
            // 
            // comboBoxContentGroup
            // 
            this.comboBoxContentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContentGroup.FormattingEnabled = true;
            this.comboBoxContentGroup.Location = new System.Drawing.Point(95, 48);
            this.comboBoxContentGroup.Name = "comboBoxContentGroup";
            this.comboBoxContentGroup.Size = new System.Drawing.Size(225, 21);
            this.comboBoxContentGroup.TabIndex = 4;
            this.comboBoxContentGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxContentGroup_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBoxAPIkey);
            this.groupBox2.Controls.Add(this.checkBoxUseTestData);
            this.groupBox2.Controls.Add(this.checkBoxUpdateOnlyIfGreater);
            this.groupBox2.Controls.Add(this.checkBoxSupportEEVP);
            this.groupBox2.Controls.Add(this.checkBoxReuseAreas);
            this.groupBox2.Controls.Add(this.checkBoxReuseOffices);
            this.groupBox2.Controls.Add(this.checkBoxReuseCandidates);
            this.groupBox2.Location = new System.Drawing.Point(6, 203);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(500, 130);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "AP Feed Options";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "AP API Key:";
            // 
            // textBoxAPIkey
            // 
            this.textBoxAPIkey.Location = new System.Drawing.Point(95, 20);
            this.textBoxAPIkey.Name = "textBoxAPIkey";
            this.textBoxAPIkey.Size = new System.Drawing.Size(395, 20);
            this.textBoxAPIkey.TabIndex = 1;
            this.textBoxAPIkey.TextChanged += new System.EventHandler(this.textBoxAPIkey_TextChanged);
            // 
            // checkBoxUseTestData
            // 
            this.checkBoxUseTestData.Location = new System.Drawing.Point(11, 50);
            this.checkBoxUseTestData.Name = "checkBoxUseTestData";
            this.checkBoxUseTestData.Size = new System.Drawing.Size(240, 20);
            this.checkBoxUseTestData.TabIndex = 2;
            this.checkBoxUseTestData.Text = "Use test data before the election date";
            this.checkBoxUseTestData.UseVisualStyleBackColor = true;
            this.checkBoxUseTestData.CheckedChanged += new System.EventHandler(this.checkBoxUseTestData_CheckedChanged);
            // 
            // checkBoxUpdateOnlyIfGreater
            // 
            this.checkBoxUpdateOnlyIfGreater.Location = new System.Drawing.Point(11, 75);
            this.checkBoxUpdateOnlyIfGreater.Name = "checkBoxUpdateOnlyIfGreater";
            this.checkBoxUpdateOnlyIfGreater.Size = new System.Drawing.Size(240, 20);
            this.checkBoxUpdateOnlyIfGreater.TabIndex = 3;
            this.checkBoxUpdateOnlyIfGreater.Text = "Update results only if greater";
            this.checkBoxUpdateOnlyIfGreater.UseVisualStyleBackColor = true;
            this.checkBoxUpdateOnlyIfGreater.CheckedChanged += new System.EventHandler(this.checkBoxUpdateOnlyIfGreater_CheckedChanged);
            // 
            // checkBoxSupportEEVP
            // 
            this.checkBoxSupportEEVP.Location = new System.Drawing.Point(11, 100);
            this.checkBoxSupportEEVP.Name = "checkBoxSupportEEVP";
            this.checkBoxSupportEEVP.Size = new System.Drawing.Size(240, 20);
            this.checkBoxSupportEEVP.TabIndex = 4;
            this.checkBoxSupportEEVP.Text = "Support EEVP (expected vote %)";
            this.checkBoxSupportEEVP.UseVisualStyleBackColor = true;
            this.checkBoxSupportEEVP.CheckedChanged += new System.EventHandler(this.checkBoxSupportEEVP_CheckedChanged);
            // 
            // checkBoxReuseAreas
            // 
            this.checkBoxReuseAreas.Location = new System.Drawing.Point(300, 50);
            this.checkBoxReuseAreas.Name = "checkBoxReuseAreas";
            this.checkBoxReuseAreas.Size = new System.Drawing.Size(190, 20);
            this.checkBoxReuseAreas.TabIndex = 5;
            this.checkBoxReuseAreas.Text = "Reuse existing areas";
            this.checkBoxReuseAreas.UseVisualStyleBackColor = true;
            this.checkBoxReuseAreas.CheckedChanged += new System.EventHandler(this.checkBoxReuseAreas_CheckedChanged);
            // 
            // checkBoxReuseOffices
            // 
            this.checkBoxReuseOffices.Location = new System.Drawing.Point(300, 75);
            this.checkBoxReuseOffices.Name = "checkBoxReuseOffices";
            this.checkBoxReuseOffices.Size = new System.Drawing.Size(190, 20);
            this.checkBoxReuseOffices.TabIndex = 6;
            this.checkBoxReuseOffices.Text = "Reuse existing offices";
            this.checkBoxReuseOffices.UseVisualStyleBackColor = true;
            this.checkBoxReuseOffices.CheckedChanged += new System.EventHandler(this.checkBoxReuseOffices_CheckedChanged);
            // 
            // checkBoxReuseCandidates
            // 
            this.checkBoxReuseCandidates.Location = new System.Drawing.Point(300, 100);
            this.checkBoxReuseCandidates.Name = "checkBoxReuseCandidates";
            this.checkBoxReuseCandidates.Size = new System.Drawing.Size(190, 20);
            this.checkBoxReuseCandidates.TabIndex = 7;
            this.checkBoxReuseCandidates.Text = "Reuse existing candidates";
            this.checkBoxReuseCandidates.UseVisualStyleBackColor = true;
            this.checkBoxReuseCandidates.CheckedChanged += new System.EventHandler(this.checkBoxReuseCandidates_CheckedChanged);
            // 
            // radPageEvents
            // 
            this.radPageEvents.Controls.Add(this.label9);
            this.radPageEvents.Controls.Add(this.gridDatafeed);
            this.radPageEvents.Controls.Add(this.pictureBoxDelete);
            this.radPageEvents.Controls.Add(this.radGroupBox2);
            this.radPageEvents.Location = new System.Drawing.Point(4, 22);
            this.radPageEvents.Name = "radPageEvents";
            this.radPageEvents.Padding = new System.Windows.Forms.Padding(3);
            this.radPageEvents.Size = new System.Drawing.Size(512, 474);
            this.radPageEvents.TabIndex = 2;
            this.radPageEvents.Text = "Events";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Election Events:";
            // 
            // gridDatafeed
            // 
            this.gridDatafeed.AllowUserToAddRows = false;
            this.gridDatafeed.AllowUserToDeleteRows = false;
            this.gridDatafeed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDatafeed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnElectionDate,
            this.ColumnName,
            this.ColumnParams,
            this.ColumnCountyResults});
            this.gridDatafeed.Location = new System.Drawing.Point(6, 25);
            this.gridDatafeed.MultiSelect = false;
            this.gridDatafeed.Name = "gridDatafeed";
            this.gridDatafeed.RowHeadersVisible = false;
            this.gridDatafeed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDatafeed.Size = new System.Drawing.Size(474, 240);
            this.gridDatafeed.TabIndex = 1;
            // 
            // ColumnElectionDate
            // 
            this.ColumnElectionDate.HeaderText = "Date";
            this.ColumnElectionDate.Name = "ColumnElectionDate";
            this.ColumnElectionDate.Width = 80;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.Width = 180;
            // 
            // ColumnParams
            // 
            this.ColumnParams.HeaderText = "Params";
            this.ColumnParams.Name = "ColumnParams";
            this.ColumnParams.Width = 140;
            // 
            // ColumnCountyResults
            // 
            this.ColumnCountyResults.HeaderText = "County";
            this.ColumnCountyResults.Name = "ColumnCountyResults";
            this.ColumnCountyResults.Width = 50;
            // 
            // pictureBoxDelete
            // 
            this.pictureBoxDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDelete.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelete.Image")));
            this.pictureBoxDelete.Location = new System.Drawing.Point(486, 25);
            this.pictureBoxDelete.Name = "pictureBoxDelete";
            this.pictureBoxDelete.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDelete.TabIndex = 2;
            this.pictureBoxDelete.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxDelete, "Delete the selected event");
            this.pictureBoxDelete.Click += new System.EventHandler(this.pictureBoxDelete_Click);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.Controls.Add(this.label3);
            this.radGroupBox2.Controls.Add(this.comboBoxAvailableElections);
            this.radGroupBox2.Controls.Add(this.checkBoxIncludeHistory);
            this.radGroupBox2.Controls.Add(this.buttonRefreshEvents);
            this.radGroupBox2.Controls.Add(this.checkBoxAddCountyLevel);
            this.radGroupBox2.Controls.Add(this.buttonAddElection);
            this.radGroupBox2.Controls.Add(this.buttonTestEvent2);
            this.radGroupBox2.HeaderText = "Add AP Election Event";
            this.radGroupBox2.Location = new System.Drawing.Point(6, 275);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(500, 110);
            this.radGroupBox2.TabIndex = 3;
            this.radGroupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Available Elections:";
            // 
            // comboBoxAvailableElections
            // 
            this.comboBoxAvailableElections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAvailableElections.FormattingEnabled = true;
            this.comboBoxAvailableElections.Location = new System.Drawing.Point(115, 22);
            this.comboBoxAvailableElections.Name = "comboBoxAvailableElections";
            this.comboBoxAvailableElections.Size = new System.Drawing.Size(375, 21);
            this.comboBoxAvailableElections.TabIndex = 1;
            // 
            // checkBoxIncludeHistory
            // 
            this.checkBoxIncludeHistory.Checked = true;
            this.checkBoxIncludeHistory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIncludeHistory.Location = new System.Drawing.Point(115, 50);
            this.checkBoxIncludeHistory.Name = "checkBoxIncludeHistory";
            this.checkBoxIncludeHistory.Size = new System.Drawing.Size(150, 20);
            this.checkBoxIncludeHistory.TabIndex = 2;
            this.checkBoxIncludeHistory.Text = "Include history";
            this.checkBoxIncludeHistory.UseVisualStyleBackColor = true;
            this.checkBoxIncludeHistory.CheckedChanged += new System.EventHandler(this.checkBoxIncludeHistory_CheckedChanged);
            // 
            // buttonRefreshEvents
            // 
            this.buttonRefreshEvents.Location = new System.Drawing.Point(415, 48);
            this.buttonRefreshEvents.Name = "buttonRefreshEvents";
            this.buttonRefreshEvents.Size = new System.Drawing.Size(75, 23);
            this.buttonRefreshEvents.TabIndex = 3;
            this.buttonRefreshEvents.Text = "Refresh";
            this.buttonRefreshEvents.UseVisualStyleBackColor = true;
            this.buttonRefreshEvents.Click += new System.EventHandler(this.buttonRefreshEvents_Click);
            // 
            // checkBoxAddCountyLevel
            // 
            this.checkBoxAddCountyLevel.Location = new System.Drawing.Point(115, 78);
            this.checkBoxAddCountyLevel.Name = "checkBoxAddCountyLevel";
            this.checkBoxAddCountyLevel.Size = new System.Drawing.Size(150, 20);
            this.checkBoxAddCountyLevel.TabIndex = 4;
            this.checkBoxAddCountyLevel.Text = "County-level results";
            this.checkBoxAddCountyLevel.UseVisualStyleBackColor = true;
            // 
            // buttonAddElection
            // 
            this.buttonAddElection.Location = new System.Drawing.Point(330, 76);
            this.buttonAddElection.Name = "buttonAddElection";
            this.buttonAddElection.Size = new System.Drawing.Size(75, 23);
            this.buttonAddElection.TabIndex = 5;
            this.buttonAddElection.Text = "Add";
            this.buttonAddElection.UseVisualStyleBackColor = true;
            this.buttonAddElection.Click += new System.EventHandler(this.buttonAddElection_Click);
            // 
            // buttonTestEvent2
            // 
            this.buttonTestEvent2.Location = new System.Drawing.Point(415, 76);
            this.buttonTestEvent2.Name = "buttonTestEvent2";
            this.buttonTestEvent2.Size = new System.Drawing.Size(75, 23);
            this.buttonTestEvent2.TabIndex = 6;
            this.buttonTestEvent2.Text = "Test";
            this.buttonTestEvent2.UseVisualStyleBackColor = true;
            this.buttonTestEvent2.Click += new System.EventHandler(this.buttonTestEvent2_Click);
            // 
            // radPageAddEvent
            // 
            this.radPageAddEvent.Controls.Add(this.label11);
            this.radPageAddEvent.Controls.Add(this.dateTimePickerEvent);
            this.radPageAddEvent.Controls.Add(this.label12);
            this.radPageAddEvent.Controls.Add(this.textBoxEventName);
            this.radPageAddEvent.Controls.Add(this.label13);
            this.radPageAddEvent.Controls.Add(this.textBoxEventParams);
            this.radPageAddEvent.Controls.Add(this.checkBoxCountyLevelResults);
            this.radPageAddEvent.Controls.Add(this.buttonAddEvent);
            this.radPageAddEvent.Controls.Add(this.buttonTestEvent);
            this.radPageAddEvent.Location = new System.Drawing.Point(4, 22);
            this.radPageAddEvent.Name = "radPageAddEvent";
            this.radPageAddEvent.Padding = new System.Windows.Forms.Padding(3);
            this.radPageAddEvent.Size = new System.Drawing.Size(512, 474);
            this.radPageAddEvent.TabIndex = 3;
            this.radPageAddEvent.Text = "Add Event";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Event Date:";
            // 
            // dateTimePickerEvent
            // 
            this.dateTimePickerEvent.Location = new System.Drawing.Point(104, 15);
            this.dateTimePickerEvent.Name = "dateTimePickerEvent";
            this.dateTimePickerEvent.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerEvent.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Event Name:";
            // 
            // textBoxEventName
            // 
            this.textBoxEventName.Location = new System.Drawing.Point(104, 45);
            this.textBoxEventName.Name = "textBoxEventName";
            this.textBoxEventName.Size = new System.Drawing.Size(300, 20);
            this.textBoxEventName.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 78);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Parameters:";
            // 
            // textBoxEventParams
            // 
            this.textBoxEventParams.Location = new System.Drawing.Point(104, 75);
            this.textBoxEventParams.Name = "textBoxEventParams";
            this.textBoxEventParams.Size = new System.Drawing.Size(300, 20);
            this.textBoxEventParams.TabIndex = 5;
            // 
            // checkBoxCountyLevelResults
            // 
            this.checkBoxCountyLevelResults.Location = new System.Drawing.Point(104, 103);
            this.checkBoxCountyLevelResults.Name = "checkBoxCountyLevelResults";
            this.checkBoxCountyLevelResults.Size = new System.Drawing.Size(200, 20);
            this.checkBoxCountyLevelResults.TabIndex = 6;
            this.checkBoxCountyLevelResults.Text = "County-level results";
            this.checkBoxCountyLevelResults.UseVisualStyleBackColor = true;
            // 
            // buttonAddEvent
            // 
            this.buttonAddEvent.Location = new System.Drawing.Point(104, 133);
            this.buttonAddEvent.Name = "buttonAddEvent";
            this.buttonAddEvent.Size = new System.Drawing.Size(90, 23);
            this.buttonAddEvent.TabIndex = 7;
            this.buttonAddEvent.Text = "Add Event";
            this.buttonAddEvent.UseVisualStyleBackColor = true;
            this.buttonAddEvent.Click += new System.EventHandler(this.buttonAddEvent_Click);
            // 
            // buttonTestEvent
            // 
            this.buttonTestEvent.Location = new System.Drawing.Point(204, 133);
            this.buttonTestEvent.Name = "buttonTestEvent";
            this.buttonTestEvent.Size = new System.Drawing.Size(90, 23);
            this.buttonTestEvent.TabIndex = 8;
            this.buttonTestEvent.Text = "Test";
            this.buttonTestEvent.UseVisualStyleBackColor = true;
            this.buttonTestEvent.Click += new System.EventHandler(this.buttonTestEvent_Click);
            // 
            // radPageAP
            // 
            this.radPageAP.Controls.Add(this.checkBoxReadTrendReports);
            this.radPageAP.Controls.Add(this.label18);
            this.radPageAP.Controls.Add(this.dateTimePickerTrendReport);
            this.radPageAP.Controls.Add(this.buttonReportTest);
            this.radPageAP.Controls.Add(this.checkBoxReadDelegateReport);
            this.radPageAP.Controls.Add(this.label19);
            this.radPageAP.Controls.Add(this.comboBoxDelegateReportYear);
            this.radPageAP.Controls.Add(this.buttonDelegateReport);
            this.radPageAP.Location = new System.Drawing.Point(4, 22);
            this.radPageAP.Name = "radPageAP";
            this.radPageAP.Padding = new System.Windows.Forms.Padding(3);
            this.radPageAP.Size = new System.Drawing.Size(512, 474);
            this.radPageAP.TabIndex = 4;
            this.radPageAP.Text = "AP";
            // 
            // checkBoxReadTrendReports
            // 
            this.checkBoxReadTrendReports.Location = new System.Drawing.Point(10, 15);
            this.checkBoxReadTrendReports.Name = "checkBoxReadTrendReports";
            this.checkBoxReadTrendReports.Size = new System.Drawing.Size(250, 20);
            this.checkBoxReadTrendReports.TabIndex = 0;
            this.checkBoxReadTrendReports.Text = "Read trend reports with each feed read";
            this.checkBoxReadTrendReports.UseVisualStyleBackColor = true;
            this.checkBoxReadTrendReports.CheckedChanged += new System.EventHandler(this.checkBoxReadTrendReports_CheckedChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(28, 45);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Election Date:";
            // 
            // dateTimePickerTrendReport
            // 
            this.dateTimePickerTrendReport.Location = new System.Drawing.Point(110, 42);
            this.dateTimePickerTrendReport.Name = "dateTimePickerTrendReport";
            this.dateTimePickerTrendReport.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerTrendReport.TabIndex = 2;
            this.dateTimePickerTrendReport.ValueChanged += new System.EventHandler(this.dateTimePickerTrendReport_ValueChanged);
            // 
            // buttonReportTest
            // 
            this.buttonReportTest.Location = new System.Drawing.Point(110, 70);
            this.buttonReportTest.Name = "buttonReportTest";
            this.buttonReportTest.Size = new System.Drawing.Size(160, 23);
            this.buttonReportTest.TabIndex = 3;
            this.buttonReportTest.Text = "Read Trend Reports Now";
            this.buttonReportTest.UseVisualStyleBackColor = true;
            this.buttonReportTest.Click += new System.EventHandler(this.buttonReportTest_Click);
            // 
            // checkBoxReadDelegateReport
            // 
            this.checkBoxReadDelegateReport.Location = new System.Drawing.Point(10, 115);
            this.checkBoxReadDelegateReport.Name = "checkBoxReadDelegateReport";
            this.checkBoxReadDelegateReport.Size = new System.Drawing.Size(250, 20);
            this.checkBoxReadDelegateReport.TabIndex = 4;
            this.checkBoxReadDelegateReport.Text = "Read delegate report with each feed read";
            this.checkBoxReadDelegateReport.UseVisualStyleBackColor = true;
            this.checkBoxReadDelegateReport.CheckedChanged += new System.EventHandler(this.checkBoxReadDelegateReport_CheckedChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(28, 145);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 13);
            this.label19.TabIndex = 5;
            this.label19.Text = "Election Year:";
            // 
            // comboBoxDelegateReportYear
            // 
            this.comboBoxDelegateReportYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDelegateReportYear.FormattingEnabled = true;
            this.comboBoxDelegateReportYear.Items.AddRange(new object[] {
            "2016",
            "2020",
            "2024",
            "2028"});
            this.comboBoxDelegateReportYear.Location = new System.Drawing.Point(110, 142);
            this.comboBoxDelegateReportYear.Name = "comboBoxDelegateReportYear";
            this.comboBoxDelegateReportYear.Size = new System.Drawing.Size(80, 21);
            this.comboBoxDelegateReportYear.TabIndex = 6;
            this.comboBoxDelegateReportYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxDelegateReportYear_SelectedIndexChanged);
            // 
            // buttonDelegateReport
            // 
            this.buttonDelegateReport.Location = new System.Drawing.Point(110, 171);
            this.buttonDelegateReport.Name = "buttonDelegateReport";
            this.buttonDelegateReport.Size = new System.Drawing.Size(160, 23);
            this.buttonDelegateReport.TabIndex = 7;
            this.buttonDelegateReport.Text = "Read Delegate Report Now";
            this.buttonDelegateReport.UseVisualStyleBackColor = true;
            this.buttonDelegateReport.Click += new System.EventHandler(this.buttonDelegateReport_Click);
            // 
            // imageListStatus
            // 
            this.imageListStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListStatus.Connected"))));
            this.imageListStatus.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListStatus.NotConnected"))));
            // 
            // timerDatafeed
            // 
            this.timerDatafeed.Interval = 1000;
            this.timerDatafeed.Tick += new System.EventHandler(this.timerDatafeed_Tick);
            // 
            // bgWorkerDatafeed
            // 
            this.bgWorkerDatafeed.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDatafeed_DoWork);
            this.bgWorkerDatafeed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDatafeed_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 500);
            this.Controls.Add(this.radPageViewMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormMain";
            this.Text = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.radPageViewMain.ResumeLayout(false);
            this.radPageRun.ResumeLayout(false);
            this.radPageRun.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDatafeedInterval)).EndInit();
            this.radPageSetup.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMySQLPort)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.radPageEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDatafeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDelete)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radPageAddEvent.ResumeLayout(false);
            this.radPageAddEvent.PerformLayout();
            this.radPageAP.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxMysqlDatabase;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox textBoxMysqlPassword;
        public System.Windows.Forms.TextBox textBoxMysqlUserid;
        private System.Windows.Forms.TextBox textBoxMysqlServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBoxDBStatus;
        private System.Windows.Forms.Timer timerDatafeed;
        private System.Windows.Forms.NumericUpDown numericUpDownDatafeedInterval;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TextBox textBoxClock;
        private System.ComponentModel.BackgroundWorker bgWorkerDatafeed;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBoxInstance;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadPageView radPageViewMain;
        private Telerik.WinControls.UI.RadPageViewPage radPageRun;
        private Telerik.WinControls.UI.RadPageViewPage radPageSetup;
        private Telerik.WinControls.UI.RadButton radButtonTestDBConnect;
        private Telerik.WinControls.UI.RadButton radButtonReadNow;
        private Telerik.WinControls.UI.RadButton radButtonPlayPause;
        private System.Windows.Forms.ImageList imageListControls;
        private System.Windows.Forms.ImageList imageListStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private System.Windows.Forms.CheckBox checkBoxUseTestData;
        public System.Windows.Forms.TextBox textBoxAPIkey;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadPageViewPage radPageEvents;
        private Telerik.WinControls.UI.RadPageViewPage radPageAddEvent;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxReuseCandidates;
        private System.Windows.Forms.CheckBox checkBoxReuseAreas;
        private System.Windows.Forms.CheckBox checkBoxReuseOffices;
        private System.Windows.Forms.CheckBox checkBoxIncludeHistory;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonAddElection;
        private System.Windows.Forms.ComboBox comboBoxAvailableElections;
        private System.Windows.Forms.PictureBox pictureBoxDelete;
        private System.Windows.Forms.DataGridView gridDatafeed;
        private System.Windows.Forms.DateTimePicker dateTimePickerEvent;
        private System.Windows.Forms.TextBox textBoxEventParams;
        private System.Windows.Forms.TextBox textBoxEventName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button buttonTestEvent;
        private System.Windows.Forms.Button buttonAddEvent;
        private Telerik.WinControls.UI.RadButton radButtonURL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxUpdateOnlyIfGreater;
        private Telerik.WinControls.UI.RadPageViewPage radPageAP;
        private System.Windows.Forms.TextBox textBoxFlowURL;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxContentGroup;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button buttonReportTest;
        private System.Windows.Forms.CheckBox checkBoxReadTrendReports;
        private System.Windows.Forms.DateTimePicker dateTimePickerTrendReport;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonDelegateReport;
        private System.Windows.Forms.CheckBox checkBoxReadDelegateReport;
        private System.Windows.Forms.NumericUpDown numericUpDownMySQLPort;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button buttonRefreshEvents;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonSeconds;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonMinutes;
        private System.Windows.Forms.CheckBox checkBoxSupportEEVP;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox checkBoxCountyLevelResults;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnElectionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnParams;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnCountyResults;
        private System.Windows.Forms.CheckBox checkBoxAddCountyLevel;
        private System.Windows.Forms.ComboBox comboBoxDelegateReportYear;
        private System.Windows.Forms.Button buttonTestEvent2;
    }
}
