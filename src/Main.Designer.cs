namespace TCP_TestTool {
    partial class Main {
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientBytesSentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientBytesReceivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.serverBytesSentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serverBytesReceivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.userGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fraRemote = new System.Windows.Forms.GroupBox();
            this.cmdConnect = new System.Windows.Forms.Button();
            this.fraDataLog = new System.Windows.Forms.GroupBox();
            this.cmdClearLog = new System.Windows.Forms.Button();
            this.lstDataLog = new System.Windows.Forms.ListBox();
            this.fraSound = new System.Windows.Forms.GroupBox();
            this.ckbSound = new System.Windows.Forms.CheckBox();
            this.Frame4 = new System.Windows.Forms.GroupBox();
            this.ckbDate = new System.Windows.Forms.CheckBox();
            this.ckbTime = new System.Windows.Forms.CheckBox();
            this.fraEditInputData = new System.Windows.Forms.GroupBox();
            this.optHex = new System.Windows.Forms.RadioButton();
            this.optDecimal = new System.Windows.Forms.RadioButton();
            this.optBinary = new System.Windows.Forms.RadioButton();
            this.optASCII = new System.Windows.Forms.RadioButton();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtInputData = new System.Windows.Forms.TextBox();
            this.fraOutputData = new System.Windows.Forms.GroupBox();
            this.cmdSend = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.ckbCR = new System.Windows.Forms.CheckBox();
            this.ckbLF = new System.Windows.Forms.CheckBox();
            this.optOutHex = new System.Windows.Forms.RadioButton();
            this.optOutASCII = new System.Windows.Forms.RadioButton();
            this.txtOutputData = new System.Windows.Forms.TextBox();
            this.fraAutoSend = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtAutoSendTime = new System.Windows.Forms.TextBox();
            this.ckbAutoSend = new System.Windows.Forms.CheckBox();
            this.lblConnectionStatus = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.TextBox();
            this.Frame5 = new System.Windows.Forms.GroupBox();
            this.cmdResetElapsTime = new System.Windows.Forms.Button();
            this.lblElapsTime = new System.Windows.Forms.TextBox();
            this.Frame2 = new System.Windows.Forms.GroupBox();
            this.txtRemotePort = new System.Windows.Forms.TextBox();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.fraHost = new System.Windows.Forms.GroupBox();
            this.fraDataLog2 = new System.Windows.Forms.GroupBox();
            this.cmdClearLog2 = new System.Windows.Forms.Button();
            this.fraSound2 = new System.Windows.Forms.GroupBox();
            this.ckbSound2 = new System.Windows.Forms.CheckBox();
            this.Frame42 = new System.Windows.Forms.GroupBox();
            this.ckbDate2 = new System.Windows.Forms.CheckBox();
            this.ckbTime2 = new System.Windows.Forms.CheckBox();
            this.lstDataLog2 = new System.Windows.Forms.ListBox();
            this.fraEditInputData2 = new System.Windows.Forms.GroupBox();
            this.optHex2 = new System.Windows.Forms.RadioButton();
            this.optDecimal2 = new System.Windows.Forms.RadioButton();
            this.optBinary2 = new System.Windows.Forms.RadioButton();
            this.optASCII2 = new System.Windows.Forms.RadioButton();
            this.Label22 = new System.Windows.Forms.Label();
            this.txtInputData2 = new System.Windows.Forms.TextBox();
            this.fraOutputData2 = new System.Windows.Forms.GroupBox();
            this.cmdSend2 = new System.Windows.Forms.Button();
            this.cmdClear2 = new System.Windows.Forms.Button();
            this.fraAutoSend2 = new System.Windows.Forms.GroupBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtAutoSendTime2 = new System.Windows.Forms.TextBox();
            this.ckbAutoSend2 = new System.Windows.Forms.CheckBox();
            this.ckbCR2 = new System.Windows.Forms.CheckBox();
            this.ckbLF2 = new System.Windows.Forms.CheckBox();
            this.optOutHex2 = new System.Windows.Forms.RadioButton();
            this.optOutASCII2 = new System.Windows.Forms.RadioButton();
            this.txtOutputData2 = new System.Windows.Forms.TextBox();
            this.Frame6 = new System.Windows.Forms.GroupBox();
            this.cmdBind = new System.Windows.Forms.Button();
            this.txtTCP_Listening_Port = new System.Windows.Forms.TextBox();
            this.Frame7 = new System.Windows.Forms.GroupBox();
            this.cbLocalIP = new System.Windows.Forms.ComboBox();
            this.lblLocalIP = new System.Windows.Forms.TextBox();
            this.fraCurrentConnections = new System.Windows.Forms.GroupBox();
            this.lstCurrentConnections = new System.Windows.Forms.ListBox();
            this.stbDisplay = new System.Windows.Forms.StatusStrip();
            this.tsslTBS = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTBR = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslClock = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTSBS = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTSBR = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrAutoSend = new System.Windows.Forms.Timer(this.components);
            this.tmrAutoSend2 = new System.Windows.Forms.Timer(this.components);
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrConnection = new System.Windows.Forms.Timer(this.components);
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.fraRemote.SuspendLayout();
            this.fraDataLog.SuspendLayout();
            this.fraSound.SuspendLayout();
            this.Frame4.SuspendLayout();
            this.fraEditInputData.SuspendLayout();
            this.fraOutputData.SuspendLayout();
            this.fraAutoSend.SuspendLayout();
            this.lblConnectionStatus.SuspendLayout();
            this.Frame5.SuspendLayout();
            this.Frame2.SuspendLayout();
            this.Frame1.SuspendLayout();
            this.fraHost.SuspendLayout();
            this.fraDataLog2.SuspendLayout();
            this.fraSound2.SuspendLayout();
            this.Frame42.SuspendLayout();
            this.fraEditInputData2.SuspendLayout();
            this.fraOutputData2.SuspendLayout();
            this.fraAutoSend2.SuspendLayout();
            this.Frame6.SuspendLayout();
            this.Frame7.SuspendLayout();
            this.fraCurrentConnections.SuspendLayout();
            this.stbDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(684, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "mainMenu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.cutToolStripMenuItem.Text = "Cu&t";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Enabled = false;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clientBytesSentToolStripMenuItem,
            this.clientBytesReceivedToolStripMenuItem,
            this.toolStripMenuItem1,
            this.serverBytesSentToolStripMenuItem,
            this.serverBytesReceivedToolStripMenuItem});
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.clearToolStripMenuItem.Text = "&Clear";
            // 
            // clientBytesSentToolStripMenuItem
            // 
            this.clientBytesSentToolStripMenuItem.Name = "clientBytesSentToolStripMenuItem";
            this.clientBytesSentToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.clientBytesSentToolStripMenuItem.Text = "Client Bytes Sent";
            this.clientBytesSentToolStripMenuItem.Click += new System.EventHandler(this.clientBytesSentToolStripMenuItem_Click);
            // 
            // clientBytesReceivedToolStripMenuItem
            // 
            this.clientBytesReceivedToolStripMenuItem.Name = "clientBytesReceivedToolStripMenuItem";
            this.clientBytesReceivedToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.clientBytesReceivedToolStripMenuItem.Text = "Client Bytes Received";
            this.clientBytesReceivedToolStripMenuItem.Click += new System.EventHandler(this.clientBytesReceivedToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(184, 6);
            // 
            // serverBytesSentToolStripMenuItem
            // 
            this.serverBytesSentToolStripMenuItem.Enabled = false;
            this.serverBytesSentToolStripMenuItem.Name = "serverBytesSentToolStripMenuItem";
            this.serverBytesSentToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.serverBytesSentToolStripMenuItem.Text = "Server Bytes Sent";
            this.serverBytesSentToolStripMenuItem.Click += new System.EventHandler(this.serverBytesSentToolStripMenuItem_Click);
            // 
            // serverBytesReceivedToolStripMenuItem
            // 
            this.serverBytesReceivedToolStripMenuItem.Enabled = false;
            this.serverBytesReceivedToolStripMenuItem.Name = "serverBytesReceivedToolStripMenuItem";
            this.serverBytesReceivedToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.serverBytesReceivedToolStripMenuItem.Text = "Server Bytes Received";
            this.serverBytesReceivedToolStripMenuItem.Click += new System.EventHandler(this.serverBytesReceivedToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem2,
            this.userGuideToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(128, 6);
            // 
            // userGuideToolStripMenuItem
            // 
            this.userGuideToolStripMenuItem.Name = "userGuideToolStripMenuItem";
            this.userGuideToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.userGuideToolStripMenuItem.Text = "User &Guide";
            this.userGuideToolStripMenuItem.Click += new System.EventHandler(this.userGuideToolStripMenuItem_Click);
            // 
            // fraRemote
            // 
            this.fraRemote.Controls.Add(this.cmdConnect);
            this.fraRemote.Controls.Add(this.fraDataLog);
            this.fraRemote.Controls.Add(this.fraEditInputData);
            this.fraRemote.Controls.Add(this.fraOutputData);
            this.fraRemote.Controls.Add(this.lblConnectionStatus);
            this.fraRemote.Controls.Add(this.Frame5);
            this.fraRemote.Controls.Add(this.Frame2);
            this.fraRemote.Controls.Add(this.Frame1);
            this.fraRemote.Location = new System.Drawing.Point(8, 28);
            this.fraRemote.Name = "fraRemote";
            this.fraRemote.Size = new System.Drawing.Size(331, 614);
            this.fraRemote.TabIndex = 0;
            this.fraRemote.TabStop = false;
            this.fraRemote.Text = "Client";
            // 
            // cmdConnect
            // 
            this.cmdConnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdConnect.Location = new System.Drawing.Point(245, 29);
            this.cmdConnect.Name = "cmdConnect";
            this.cmdConnect.Size = new System.Drawing.Size(80, 32);
            this.cmdConnect.TabIndex = 2;
            this.cmdConnect.Tag = "0";
            this.cmdConnect.Text = "&Connect";
            this.cmdConnect.UseVisualStyleBackColor = true;
            this.cmdConnect.Click += new System.EventHandler(this.cmdConnect_Click);
            // 
            // fraDataLog
            // 
            this.fraDataLog.Controls.Add(this.cmdClearLog);
            this.fraDataLog.Controls.Add(this.lstDataLog);
            this.fraDataLog.Controls.Add(this.fraSound);
            this.fraDataLog.Controls.Add(this.Frame4);
            this.fraDataLog.Location = new System.Drawing.Point(7, 418);
            this.fraDataLog.Name = "fraDataLog";
            this.fraDataLog.Size = new System.Drawing.Size(318, 188);
            this.fraDataLog.TabIndex = 7;
            this.fraDataLog.TabStop = false;
            this.fraDataLog.Text = "HEX Data Log";
            // 
            // cmdClearLog
            // 
            this.cmdClearLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdClearLog.Location = new System.Drawing.Point(221, 142);
            this.cmdClearLog.Name = "cmdClearLog";
            this.cmdClearLog.Size = new System.Drawing.Size(91, 32);
            this.cmdClearLog.TabIndex = 3;
            this.cmdClearLog.Text = "Clear Log";
            this.cmdClearLog.UseVisualStyleBackColor = true;
            this.cmdClearLog.Click += new System.EventHandler(this.cmdClearLog_Click);
            // 
            // lstDataLog
            // 
            this.lstDataLog.FormattingEnabled = true;
            this.lstDataLog.Location = new System.Drawing.Point(7, 19);
            this.lstDataLog.Name = "lstDataLog";
            this.lstDataLog.Size = new System.Drawing.Size(305, 108);
            this.lstDataLog.TabIndex = 0;
            this.lstDataLog.SelectedIndexChanged += new System.EventHandler(this.lstDataLog_Click);
            // 
            // fraSound
            // 
            this.fraSound.Controls.Add(this.ckbSound);
            this.fraSound.Location = new System.Drawing.Point(133, 133);
            this.fraSound.Name = "fraSound";
            this.fraSound.Size = new System.Drawing.Size(80, 47);
            this.fraSound.TabIndex = 2;
            this.fraSound.TabStop = false;
            this.fraSound.Text = "Sound";
            // 
            // ckbSound
            // 
            this.ckbSound.AutoSize = true;
            this.ckbSound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbSound.Location = new System.Drawing.Point(8, 20);
            this.ckbSound.Name = "ckbSound";
            this.ckbSound.Size = new System.Drawing.Size(71, 18);
            this.ckbSound.TabIndex = 0;
            this.ckbSound.Text = "Enabled";
            this.ckbSound.UseVisualStyleBackColor = true;
            // 
            // Frame4
            // 
            this.Frame4.Controls.Add(this.ckbDate);
            this.Frame4.Controls.Add(this.ckbTime);
            this.Frame4.Location = new System.Drawing.Point(7, 133);
            this.Frame4.Name = "Frame4";
            this.Frame4.Size = new System.Drawing.Size(120, 47);
            this.Frame4.TabIndex = 1;
            this.Frame4.TabStop = false;
            this.Frame4.Text = "Display";
            // 
            // ckbDate
            // 
            this.ckbDate.AutoSize = true;
            this.ckbDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbDate.Location = new System.Drawing.Point(63, 20);
            this.ckbDate.Name = "ckbDate";
            this.ckbDate.Size = new System.Drawing.Size(55, 18);
            this.ckbDate.TabIndex = 1;
            this.ckbDate.Text = "Date";
            this.ckbDate.UseVisualStyleBackColor = true;
            // 
            // ckbTime
            // 
            this.ckbTime.AutoSize = true;
            this.ckbTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbTime.Location = new System.Drawing.Point(8, 20);
            this.ckbTime.Name = "ckbTime";
            this.ckbTime.Size = new System.Drawing.Size(55, 18);
            this.ckbTime.TabIndex = 0;
            this.ckbTime.Text = "Time";
            this.ckbTime.UseVisualStyleBackColor = true;
            // 
            // fraEditInputData
            // 
            this.fraEditInputData.Controls.Add(this.optHex);
            this.fraEditInputData.Controls.Add(this.optDecimal);
            this.fraEditInputData.Controls.Add(this.optBinary);
            this.fraEditInputData.Controls.Add(this.optASCII);
            this.fraEditInputData.Controls.Add(this.Label2);
            this.fraEditInputData.Controls.Add(this.txtInputData);
            this.fraEditInputData.Location = new System.Drawing.Point(7, 301);
            this.fraEditInputData.Name = "fraEditInputData";
            this.fraEditInputData.Size = new System.Drawing.Size(318, 110);
            this.fraEditInputData.TabIndex = 6;
            this.fraEditInputData.TabStop = false;
            this.fraEditInputData.Text = "Edit/Data Log";
            // 
            // optHex
            // 
            this.optHex.AutoSize = true;
            this.optHex.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optHex.Location = new System.Drawing.Point(265, 84);
            this.optHex.Name = "optHex";
            this.optHex.Size = new System.Drawing.Size(50, 18);
            this.optHex.TabIndex = 5;
            this.optHex.Text = "Hex";
            this.optHex.UseVisualStyleBackColor = true;
            this.optHex.Click += new System.EventHandler(this.optASCII_Click);
            // 
            // optDecimal
            // 
            this.optDecimal.AutoSize = true;
            this.optDecimal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optDecimal.Location = new System.Drawing.Point(200, 84);
            this.optDecimal.Name = "optDecimal";
            this.optDecimal.Size = new System.Drawing.Size(69, 18);
            this.optDecimal.TabIndex = 4;
            this.optDecimal.Text = "Decimal";
            this.optDecimal.UseVisualStyleBackColor = true;
            this.optDecimal.Click += new System.EventHandler(this.optASCII_Click);
            // 
            // optBinary
            // 
            this.optBinary.AutoSize = true;
            this.optBinary.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optBinary.Location = new System.Drawing.Point(145, 84);
            this.optBinary.Name = "optBinary";
            this.optBinary.Size = new System.Drawing.Size(60, 18);
            this.optBinary.TabIndex = 3;
            this.optBinary.Text = "Binary";
            this.optBinary.UseVisualStyleBackColor = true;
            this.optBinary.Click += new System.EventHandler(this.optASCII_Click);
            // 
            // optASCII
            // 
            this.optASCII.AutoSize = true;
            this.optASCII.Checked = true;
            this.optASCII.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optASCII.Location = new System.Drawing.Point(91, 84);
            this.optASCII.Name = "optASCII";
            this.optASCII.Size = new System.Drawing.Size(58, 18);
            this.optASCII.TabIndex = 2;
            this.optASCII.TabStop = true;
            this.optASCII.Text = "ASCII";
            this.optASCII.UseVisualStyleBackColor = true;
            this.optASCII.Click += new System.EventHandler(this.optASCII_Click);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(6, 86);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(82, 13);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "Display data as:";
            // 
            // txtInputData
            // 
            this.txtInputData.Location = new System.Drawing.Point(7, 19);
            this.txtInputData.Multiline = true;
            this.txtInputData.Name = "txtInputData";
            this.txtInputData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInputData.Size = new System.Drawing.Size(304, 60);
            this.txtInputData.TabIndex = 0;
            // 
            // fraOutputData
            // 
            this.fraOutputData.Controls.Add(this.cmdSend);
            this.fraOutputData.Controls.Add(this.cmdClear);
            this.fraOutputData.Controls.Add(this.ckbCR);
            this.fraOutputData.Controls.Add(this.ckbLF);
            this.fraOutputData.Controls.Add(this.optOutHex);
            this.fraOutputData.Controls.Add(this.optOutASCII);
            this.fraOutputData.Controls.Add(this.txtOutputData);
            this.fraOutputData.Controls.Add(this.fraAutoSend);
            this.fraOutputData.Location = new System.Drawing.Point(7, 132);
            this.fraOutputData.Name = "fraOutputData";
            this.fraOutputData.Size = new System.Drawing.Size(318, 163);
            this.fraOutputData.TabIndex = 5;
            this.fraOutputData.TabStop = false;
            this.fraOutputData.Text = "Edit/Send Data";
            // 
            // cmdSend
            // 
            this.cmdSend.Enabled = false;
            this.cmdSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSend.Location = new System.Drawing.Point(250, 119);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new System.Drawing.Size(62, 32);
            this.cmdSend.TabIndex = 7;
            this.cmdSend.Text = "Send";
            this.cmdSend.UseVisualStyleBackColor = true;
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdClear.Location = new System.Drawing.Point(183, 119);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(62, 32);
            this.cmdClear.TabIndex = 6;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // ckbCR
            // 
            this.ckbCR.AutoSize = true;
            this.ckbCR.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbCR.Location = new System.Drawing.Point(206, 86);
            this.ckbCR.Name = "ckbCR";
            this.ckbCR.Size = new System.Drawing.Size(106, 18);
            this.ckbCR.TabIndex = 4;
            this.ckbCR.Text = "Carriage Return";
            this.ckbCR.UseVisualStyleBackColor = true;
            // 
            // ckbLF
            // 
            this.ckbLF.AutoSize = true;
            this.ckbLF.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbLF.Location = new System.Drawing.Point(127, 86);
            this.ckbLF.Name = "ckbLF";
            this.ckbLF.Size = new System.Drawing.Size(79, 18);
            this.ckbLF.TabIndex = 3;
            this.ckbLF.Text = "Line Feed";
            this.ckbLF.UseVisualStyleBackColor = true;
            // 
            // optOutHex
            // 
            this.optOutHex.AutoSize = true;
            this.optOutHex.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optOutHex.Location = new System.Drawing.Point(65, 85);
            this.optOutHex.Name = "optOutHex";
            this.optOutHex.Size = new System.Drawing.Size(50, 18);
            this.optOutHex.TabIndex = 2;
            this.optOutHex.Text = "Hex";
            this.optOutHex.UseVisualStyleBackColor = true;
            this.optOutHex.Click += new System.EventHandler(this.optOutASCII_Click);
            // 
            // optOutASCII
            // 
            this.optOutASCII.AutoSize = true;
            this.optOutASCII.Checked = true;
            this.optOutASCII.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optOutASCII.Location = new System.Drawing.Point(7, 85);
            this.optOutASCII.Name = "optOutASCII";
            this.optOutASCII.Size = new System.Drawing.Size(58, 18);
            this.optOutASCII.TabIndex = 1;
            this.optOutASCII.TabStop = true;
            this.optOutASCII.Text = "ASCII";
            this.optOutASCII.UseVisualStyleBackColor = true;
            this.optOutASCII.Click += new System.EventHandler(this.optOutASCII_Click);
            // 
            // txtOutputData
            // 
            this.txtOutputData.Location = new System.Drawing.Point(7, 19);
            this.txtOutputData.Multiline = true;
            this.txtOutputData.Name = "txtOutputData";
            this.txtOutputData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutputData.Size = new System.Drawing.Size(304, 60);
            this.txtOutputData.TabIndex = 0;
            this.txtOutputData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputData_KeyPress);
            // 
            // fraAutoSend
            // 
            this.fraAutoSend.Controls.Add(this.Label1);
            this.fraAutoSend.Controls.Add(this.txtAutoSendTime);
            this.fraAutoSend.Controls.Add(this.ckbAutoSend);
            this.fraAutoSend.Location = new System.Drawing.Point(7, 109);
            this.fraAutoSend.Name = "fraAutoSend";
            this.fraAutoSend.Size = new System.Drawing.Size(171, 47);
            this.fraAutoSend.TabIndex = 5;
            this.fraAutoSend.TabStop = false;
            this.fraAutoSend.Text = "Auto Send";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(138, 21);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(27, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "sec.";
            // 
            // txtAutoSendTime
            // 
            this.txtAutoSendTime.Location = new System.Drawing.Point(92, 17);
            this.txtAutoSendTime.Name = "txtAutoSendTime";
            this.txtAutoSendTime.Size = new System.Drawing.Size(40, 20);
            this.txtAutoSendTime.TabIndex = 1;
            this.txtAutoSendTime.Text = "1";
            this.txtAutoSendTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAutoSendTime.TextChanged += new System.EventHandler(this.txtAutoSendTime_TextChanged);
            // 
            // ckbAutoSend
            // 
            this.ckbAutoSend.AutoSize = true;
            this.ckbAutoSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbAutoSend.Location = new System.Drawing.Point(8, 20);
            this.ckbAutoSend.Name = "ckbAutoSend";
            this.ckbAutoSend.Size = new System.Drawing.Size(86, 18);
            this.ckbAutoSend.TabIndex = 0;
            this.ckbAutoSend.Text = "Send every";
            this.ckbAutoSend.UseVisualStyleBackColor = true;
            this.ckbAutoSend.CheckedChanged += new System.EventHandler(this.ckbAutoSend_Click);
            this.ckbAutoSend.Click += new System.EventHandler(this.ckbAutoSend_Click);
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.Controls.Add(this.lblStatus);
            this.lblConnectionStatus.Location = new System.Drawing.Point(171, 74);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(154, 47);
            this.lblConnectionStatus.TabIndex = 4;
            this.lblConnectionStatus.TabStop = false;
            this.lblConnectionStatus.Text = "Connection Status";
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblStatus.Location = new System.Drawing.Point(8, 21);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ReadOnly = true;
            this.lblStatus.Size = new System.Drawing.Size(139, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.TabStop = false;
            this.lblStatus.Text = "Idle";
            this.lblStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Frame5
            // 
            this.Frame5.Controls.Add(this.cmdResetElapsTime);
            this.Frame5.Controls.Add(this.lblElapsTime);
            this.Frame5.Location = new System.Drawing.Point(7, 74);
            this.Frame5.Name = "Frame5";
            this.Frame5.Size = new System.Drawing.Size(158, 47);
            this.Frame5.TabIndex = 3;
            this.Frame5.TabStop = false;
            this.Frame5.Text = "Elaps Time";
            // 
            // cmdResetElapsTime
            // 
            this.cmdResetElapsTime.Location = new System.Drawing.Point(77, 16);
            this.cmdResetElapsTime.Name = "cmdResetElapsTime";
            this.cmdResetElapsTime.Size = new System.Drawing.Size(75, 23);
            this.cmdResetElapsTime.TabIndex = 1;
            this.cmdResetElapsTime.Text = "Reset";
            this.cmdResetElapsTime.UseVisualStyleBackColor = true;
            this.cmdResetElapsTime.Click += new System.EventHandler(this.cmdResetElapsTime_Click);
            // 
            // lblElapsTime
            // 
            this.lblElapsTime.Location = new System.Drawing.Point(7, 18);
            this.lblElapsTime.Name = "lblElapsTime";
            this.lblElapsTime.Size = new System.Drawing.Size(64, 20);
            this.lblElapsTime.TabIndex = 0;
            this.lblElapsTime.Text = "00:00:00";
            this.lblElapsTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Frame2
            // 
            this.Frame2.Controls.Add(this.txtRemotePort);
            this.Frame2.Location = new System.Drawing.Point(171, 16);
            this.Frame2.Name = "Frame2";
            this.Frame2.Size = new System.Drawing.Size(68, 47);
            this.Frame2.TabIndex = 1;
            this.Frame2.TabStop = false;
            this.Frame2.Text = "Port";
            // 
            // txtRemotePort
            // 
            this.txtRemotePort.Location = new System.Drawing.Point(6, 19);
            this.txtRemotePort.Name = "txtRemotePort";
            this.txtRemotePort.Size = new System.Drawing.Size(56, 20);
            this.txtRemotePort.TabIndex = 0;
            this.txtRemotePort.Text = "12345";
            // 
            // Frame1
            // 
            this.Frame1.Controls.Add(this.txtIPAddress);
            this.Frame1.Location = new System.Drawing.Point(7, 16);
            this.Frame1.Name = "Frame1";
            this.Frame1.Size = new System.Drawing.Size(158, 47);
            this.Frame1.TabIndex = 0;
            this.Frame1.TabStop = false;
            this.Frame1.Text = "IP Address/Name";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(6, 19);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(146, 20);
            this.txtIPAddress.TabIndex = 0;
            this.txtIPAddress.Text = "localhost";
            this.txtIPAddress.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
            // 
            // fraHost
            // 
            this.fraHost.Controls.Add(this.fraDataLog2);
            this.fraHost.Controls.Add(this.fraEditInputData2);
            this.fraHost.Controls.Add(this.fraOutputData2);
            this.fraHost.Controls.Add(this.Frame6);
            this.fraHost.Controls.Add(this.Frame7);
            this.fraHost.Controls.Add(this.fraCurrentConnections);
            this.fraHost.Location = new System.Drawing.Point(345, 28);
            this.fraHost.Name = "fraHost";
            this.fraHost.Size = new System.Drawing.Size(332, 614);
            this.fraHost.TabIndex = 1;
            this.fraHost.TabStop = false;
            this.fraHost.Text = "Server";
            // 
            // fraDataLog2
            // 
            this.fraDataLog2.Controls.Add(this.cmdClearLog2);
            this.fraDataLog2.Controls.Add(this.fraSound2);
            this.fraDataLog2.Controls.Add(this.Frame42);
            this.fraDataLog2.Controls.Add(this.lstDataLog2);
            this.fraDataLog2.Location = new System.Drawing.Point(7, 418);
            this.fraDataLog2.Name = "fraDataLog2";
            this.fraDataLog2.Size = new System.Drawing.Size(318, 188);
            this.fraDataLog2.TabIndex = 5;
            this.fraDataLog2.TabStop = false;
            this.fraDataLog2.Text = "HEX Data Log";
            // 
            // cmdClearLog2
            // 
            this.cmdClearLog2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdClearLog2.Location = new System.Drawing.Point(221, 142);
            this.cmdClearLog2.Name = "cmdClearLog2";
            this.cmdClearLog2.Size = new System.Drawing.Size(91, 32);
            this.cmdClearLog2.TabIndex = 3;
            this.cmdClearLog2.Text = "Clear Log";
            this.cmdClearLog2.UseVisualStyleBackColor = true;
            this.cmdClearLog2.Click += new System.EventHandler(this.cmdClearLog_Click);
            // 
            // fraSound2
            // 
            this.fraSound2.Controls.Add(this.ckbSound2);
            this.fraSound2.Location = new System.Drawing.Point(133, 133);
            this.fraSound2.Name = "fraSound2";
            this.fraSound2.Size = new System.Drawing.Size(80, 47);
            this.fraSound2.TabIndex = 2;
            this.fraSound2.TabStop = false;
            this.fraSound2.Text = "Sound";
            // 
            // ckbSound2
            // 
            this.ckbSound2.AutoSize = true;
            this.ckbSound2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbSound2.Location = new System.Drawing.Point(8, 20);
            this.ckbSound2.Name = "ckbSound2";
            this.ckbSound2.Size = new System.Drawing.Size(71, 18);
            this.ckbSound2.TabIndex = 0;
            this.ckbSound2.Text = "Enabled";
            this.ckbSound2.UseVisualStyleBackColor = true;
            // 
            // Frame42
            // 
            this.Frame42.Controls.Add(this.ckbDate2);
            this.Frame42.Controls.Add(this.ckbTime2);
            this.Frame42.Location = new System.Drawing.Point(7, 133);
            this.Frame42.Name = "Frame42";
            this.Frame42.Size = new System.Drawing.Size(120, 47);
            this.Frame42.TabIndex = 1;
            this.Frame42.TabStop = false;
            this.Frame42.Text = "Display";
            // 
            // ckbDate2
            // 
            this.ckbDate2.AutoSize = true;
            this.ckbDate2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbDate2.Location = new System.Drawing.Point(63, 20);
            this.ckbDate2.Name = "ckbDate2";
            this.ckbDate2.Size = new System.Drawing.Size(55, 18);
            this.ckbDate2.TabIndex = 1;
            this.ckbDate2.Text = "Date";
            this.ckbDate2.UseVisualStyleBackColor = true;
            // 
            // ckbTime2
            // 
            this.ckbTime2.AutoSize = true;
            this.ckbTime2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbTime2.Location = new System.Drawing.Point(8, 20);
            this.ckbTime2.Name = "ckbTime2";
            this.ckbTime2.Size = new System.Drawing.Size(55, 18);
            this.ckbTime2.TabIndex = 0;
            this.ckbTime2.Text = "Time";
            this.ckbTime2.UseVisualStyleBackColor = true;
            // 
            // lstDataLog2
            // 
            this.lstDataLog2.FormattingEnabled = true;
            this.lstDataLog2.Location = new System.Drawing.Point(7, 19);
            this.lstDataLog2.Name = "lstDataLog2";
            this.lstDataLog2.Size = new System.Drawing.Size(305, 108);
            this.lstDataLog2.TabIndex = 0;
            this.lstDataLog2.SelectedIndexChanged += new System.EventHandler(this.lstDataLog_Click);
            // 
            // fraEditInputData2
            // 
            this.fraEditInputData2.Controls.Add(this.optHex2);
            this.fraEditInputData2.Controls.Add(this.optDecimal2);
            this.fraEditInputData2.Controls.Add(this.optBinary2);
            this.fraEditInputData2.Controls.Add(this.optASCII2);
            this.fraEditInputData2.Controls.Add(this.Label22);
            this.fraEditInputData2.Controls.Add(this.txtInputData2);
            this.fraEditInputData2.Location = new System.Drawing.Point(7, 301);
            this.fraEditInputData2.Name = "fraEditInputData2";
            this.fraEditInputData2.Size = new System.Drawing.Size(318, 110);
            this.fraEditInputData2.TabIndex = 4;
            this.fraEditInputData2.TabStop = false;
            this.fraEditInputData2.Text = "Edit/Data Log";
            // 
            // optHex2
            // 
            this.optHex2.AutoSize = true;
            this.optHex2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optHex2.Location = new System.Drawing.Point(265, 84);
            this.optHex2.Name = "optHex2";
            this.optHex2.Size = new System.Drawing.Size(50, 18);
            this.optHex2.TabIndex = 5;
            this.optHex2.Text = "Hex";
            this.optHex2.UseVisualStyleBackColor = true;
            this.optHex2.Click += new System.EventHandler(this.optASCII_Click);
            // 
            // optDecimal2
            // 
            this.optDecimal2.AutoSize = true;
            this.optDecimal2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optDecimal2.Location = new System.Drawing.Point(200, 84);
            this.optDecimal2.Name = "optDecimal2";
            this.optDecimal2.Size = new System.Drawing.Size(69, 18);
            this.optDecimal2.TabIndex = 4;
            this.optDecimal2.Text = "Decimal";
            this.optDecimal2.UseVisualStyleBackColor = true;
            this.optDecimal2.Click += new System.EventHandler(this.optASCII_Click);
            // 
            // optBinary2
            // 
            this.optBinary2.AutoSize = true;
            this.optBinary2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optBinary2.Location = new System.Drawing.Point(145, 84);
            this.optBinary2.Name = "optBinary2";
            this.optBinary2.Size = new System.Drawing.Size(60, 18);
            this.optBinary2.TabIndex = 3;
            this.optBinary2.Text = "Binary";
            this.optBinary2.UseVisualStyleBackColor = true;
            this.optBinary2.Click += new System.EventHandler(this.optASCII_Click);
            // 
            // optASCII2
            // 
            this.optASCII2.AutoSize = true;
            this.optASCII2.Checked = true;
            this.optASCII2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optASCII2.Location = new System.Drawing.Point(91, 84);
            this.optASCII2.Name = "optASCII2";
            this.optASCII2.Size = new System.Drawing.Size(58, 18);
            this.optASCII2.TabIndex = 2;
            this.optASCII2.TabStop = true;
            this.optASCII2.Text = "ASCII";
            this.optASCII2.UseVisualStyleBackColor = true;
            this.optASCII2.Click += new System.EventHandler(this.optASCII_Click);
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(6, 86);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(82, 13);
            this.Label22.TabIndex = 1;
            this.Label22.Text = "Display data as:";
            // 
            // txtInputData2
            // 
            this.txtInputData2.Location = new System.Drawing.Point(6, 19);
            this.txtInputData2.Multiline = true;
            this.txtInputData2.Name = "txtInputData2";
            this.txtInputData2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInputData2.Size = new System.Drawing.Size(304, 60);
            this.txtInputData2.TabIndex = 0;
            // 
            // fraOutputData2
            // 
            this.fraOutputData2.Controls.Add(this.cmdSend2);
            this.fraOutputData2.Controls.Add(this.cmdClear2);
            this.fraOutputData2.Controls.Add(this.fraAutoSend2);
            this.fraOutputData2.Controls.Add(this.ckbCR2);
            this.fraOutputData2.Controls.Add(this.ckbLF2);
            this.fraOutputData2.Controls.Add(this.optOutHex2);
            this.fraOutputData2.Controls.Add(this.optOutASCII2);
            this.fraOutputData2.Controls.Add(this.txtOutputData2);
            this.fraOutputData2.Location = new System.Drawing.Point(7, 132);
            this.fraOutputData2.Name = "fraOutputData2";
            this.fraOutputData2.Size = new System.Drawing.Size(318, 163);
            this.fraOutputData2.TabIndex = 3;
            this.fraOutputData2.TabStop = false;
            this.fraOutputData2.Text = "Edit/Send Data";
            // 
            // cmdSend2
            // 
            this.cmdSend2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSend2.Location = new System.Drawing.Point(250, 119);
            this.cmdSend2.Name = "cmdSend2";
            this.cmdSend2.Size = new System.Drawing.Size(62, 32);
            this.cmdSend2.TabIndex = 7;
            this.cmdSend2.Text = "Send";
            this.cmdSend2.UseVisualStyleBackColor = true;
            this.cmdSend2.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // cmdClear2
            // 
            this.cmdClear2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdClear2.Location = new System.Drawing.Point(183, 119);
            this.cmdClear2.Name = "cmdClear2";
            this.cmdClear2.Size = new System.Drawing.Size(62, 32);
            this.cmdClear2.TabIndex = 6;
            this.cmdClear2.Text = "Clear";
            this.cmdClear2.UseVisualStyleBackColor = true;
            this.cmdClear2.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // fraAutoSend2
            // 
            this.fraAutoSend2.Controls.Add(this.Label12);
            this.fraAutoSend2.Controls.Add(this.txtAutoSendTime2);
            this.fraAutoSend2.Controls.Add(this.ckbAutoSend2);
            this.fraAutoSend2.Location = new System.Drawing.Point(7, 109);
            this.fraAutoSend2.Name = "fraAutoSend2";
            this.fraAutoSend2.Size = new System.Drawing.Size(171, 47);
            this.fraAutoSend2.TabIndex = 5;
            this.fraAutoSend2.TabStop = false;
            this.fraAutoSend2.Text = "Auto Send";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(138, 21);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(27, 13);
            this.Label12.TabIndex = 2;
            this.Label12.Text = "sec.";
            // 
            // txtAutoSendTime2
            // 
            this.txtAutoSendTime2.Location = new System.Drawing.Point(92, 17);
            this.txtAutoSendTime2.Name = "txtAutoSendTime2";
            this.txtAutoSendTime2.Size = new System.Drawing.Size(40, 20);
            this.txtAutoSendTime2.TabIndex = 1;
            this.txtAutoSendTime2.Text = "1";
            this.txtAutoSendTime2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAutoSendTime2.TextChanged += new System.EventHandler(this.txtAutoSendTime_TextChanged);
            // 
            // ckbAutoSend2
            // 
            this.ckbAutoSend2.AutoSize = true;
            this.ckbAutoSend2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbAutoSend2.Location = new System.Drawing.Point(8, 23);
            this.ckbAutoSend2.Name = "ckbAutoSend2";
            this.ckbAutoSend2.Size = new System.Drawing.Size(86, 18);
            this.ckbAutoSend2.TabIndex = 0;
            this.ckbAutoSend2.Text = "Send every";
            this.ckbAutoSend2.UseVisualStyleBackColor = true;
            this.ckbAutoSend2.CheckedChanged += new System.EventHandler(this.ckbAutoSend_Click);
            // 
            // ckbCR2
            // 
            this.ckbCR2.AutoSize = true;
            this.ckbCR2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbCR2.Location = new System.Drawing.Point(206, 86);
            this.ckbCR2.Name = "ckbCR2";
            this.ckbCR2.Size = new System.Drawing.Size(106, 18);
            this.ckbCR2.TabIndex = 4;
            this.ckbCR2.Text = "Carriage Return";
            this.ckbCR2.UseVisualStyleBackColor = true;
            // 
            // ckbLF2
            // 
            this.ckbLF2.AutoSize = true;
            this.ckbLF2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckbLF2.Location = new System.Drawing.Point(126, 86);
            this.ckbLF2.Name = "ckbLF2";
            this.ckbLF2.Size = new System.Drawing.Size(79, 18);
            this.ckbLF2.TabIndex = 3;
            this.ckbLF2.Text = "Line Feed";
            this.ckbLF2.UseVisualStyleBackColor = true;
            // 
            // optOutHex2
            // 
            this.optOutHex2.AutoSize = true;
            this.optOutHex2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optOutHex2.Location = new System.Drawing.Point(66, 85);
            this.optOutHex2.Name = "optOutHex2";
            this.optOutHex2.Size = new System.Drawing.Size(50, 18);
            this.optOutHex2.TabIndex = 2;
            this.optOutHex2.Text = "Hex";
            this.optOutHex2.UseVisualStyleBackColor = true;
            this.optOutHex2.Click += new System.EventHandler(this.optOutASCII_Click);
            // 
            // optOutASCII2
            // 
            this.optOutASCII2.AutoSize = true;
            this.optOutASCII2.Checked = true;
            this.optOutASCII2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optOutASCII2.Location = new System.Drawing.Point(7, 85);
            this.optOutASCII2.Name = "optOutASCII2";
            this.optOutASCII2.Size = new System.Drawing.Size(58, 18);
            this.optOutASCII2.TabIndex = 1;
            this.optOutASCII2.TabStop = true;
            this.optOutASCII2.Text = "ASCII";
            this.optOutASCII2.UseVisualStyleBackColor = true;
            this.optOutASCII2.Click += new System.EventHandler(this.optOutASCII_Click);
            // 
            // txtOutputData2
            // 
            this.txtOutputData2.Location = new System.Drawing.Point(6, 19);
            this.txtOutputData2.Multiline = true;
            this.txtOutputData2.Name = "txtOutputData2";
            this.txtOutputData2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutputData2.Size = new System.Drawing.Size(304, 60);
            this.txtOutputData2.TabIndex = 0;
            this.txtOutputData2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputData_KeyPress);
            // 
            // Frame6
            // 
            this.Frame6.Controls.Add(this.cmdBind);
            this.Frame6.Controls.Add(this.txtTCP_Listening_Port);
            this.Frame6.Location = new System.Drawing.Point(185, 70);
            this.Frame6.Name = "Frame6";
            this.Frame6.Size = new System.Drawing.Size(140, 51);
            this.Frame6.TabIndex = 2;
            this.Frame6.TabStop = false;
            this.Frame6.Text = "Set Listening Port";
            // 
            // cmdBind
            // 
            this.cmdBind.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdBind.Location = new System.Drawing.Point(69, 21);
            this.cmdBind.Name = "cmdBind";
            this.cmdBind.Size = new System.Drawing.Size(65, 23);
            this.cmdBind.TabIndex = 1;
            this.cmdBind.Text = "&Bind";
            this.cmdBind.UseVisualStyleBackColor = true;
            this.cmdBind.Click += new System.EventHandler(this.cmdBind_Click);
            // 
            // txtTCP_Listening_Port
            // 
            this.txtTCP_Listening_Port.Location = new System.Drawing.Point(6, 22);
            this.txtTCP_Listening_Port.Name = "txtTCP_Listening_Port";
            this.txtTCP_Listening_Port.Size = new System.Drawing.Size(57, 20);
            this.txtTCP_Listening_Port.TabIndex = 0;
            this.txtTCP_Listening_Port.Text = "12345";
            // 
            // Frame7
            // 
            this.Frame7.Controls.Add(this.cbLocalIP);
            this.Frame7.Controls.Add(this.lblLocalIP);
            this.Frame7.Location = new System.Drawing.Point(185, 21);
            this.Frame7.Name = "Frame7";
            this.Frame7.Size = new System.Drawing.Size(140, 42);
            this.Frame7.TabIndex = 1;
            this.Frame7.TabStop = false;
            this.Frame7.Text = "Listening on";
            // 
            // cbLocalIP
            // 
            this.cbLocalIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocalIP.FormattingEnabled = true;
            this.cbLocalIP.Location = new System.Drawing.Point(6, 16);
            this.cbLocalIP.Name = "cbLocalIP";
            this.cbLocalIP.Size = new System.Drawing.Size(126, 21);
            this.cbLocalIP.TabIndex = 1;
            this.cbLocalIP.SelectedIndexChanged += new System.EventHandler(this.cbLocalIP_Click);
            // 
            // lblLocalIP
            // 
            this.lblLocalIP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLocalIP.Location = new System.Drawing.Point(6, 20);
            this.lblLocalIP.Name = "lblLocalIP";
            this.lblLocalIP.ReadOnly = true;
            this.lblLocalIP.Size = new System.Drawing.Size(128, 13);
            this.lblLocalIP.TabIndex = 0;
            this.lblLocalIP.TabStop = false;
            this.lblLocalIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // fraCurrentConnections
            // 
            this.fraCurrentConnections.Controls.Add(this.lstCurrentConnections);
            this.fraCurrentConnections.Location = new System.Drawing.Point(7, 21);
            this.fraCurrentConnections.Name = "fraCurrentConnections";
            this.fraCurrentConnections.Size = new System.Drawing.Size(172, 100);
            this.fraCurrentConnections.TabIndex = 0;
            this.fraCurrentConnections.TabStop = false;
            this.fraCurrentConnections.Text = "Current Connections 0/250";
            // 
            // lstCurrentConnections
            // 
            this.lstCurrentConnections.FormattingEnabled = true;
            this.lstCurrentConnections.Location = new System.Drawing.Point(7, 19);
            this.lstCurrentConnections.Name = "lstCurrentConnections";
            this.lstCurrentConnections.Size = new System.Drawing.Size(159, 69);
            this.lstCurrentConnections.TabIndex = 0;
            this.lstCurrentConnections.SelectedValueChanged += new System.EventHandler(this.lstCurrentConnections_Click);
            this.lstCurrentConnections.DoubleClick += new System.EventHandler(this.lstCurrentConnections_DoubleClick);
            // 
            // stbDisplay
            // 
            this.stbDisplay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslTBS,
            this.tsslTBR,
            this.tsslClock,
            this.tsslTSBS,
            this.tsslTSBR});
            this.stbDisplay.Location = new System.Drawing.Point(0, 648);
            this.stbDisplay.Name = "stbDisplay";
            this.stbDisplay.Size = new System.Drawing.Size(684, 24);
            this.stbDisplay.SizingGrip = false;
            this.stbDisplay.TabIndex = 2;
            this.stbDisplay.Text = "statusStrip1";
            this.stbDisplay.DoubleClick += new System.EventHandler(this.stbDisplay_DoubleClick);
            // 
            // tsslTBS
            // 
            this.tsslTBS.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslTBS.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslTBS.DoubleClickEnabled = true;
            this.tsslTBS.Name = "tsslTBS";
            this.tsslTBS.Size = new System.Drawing.Size(133, 19);
            this.tsslTBS.Spring = true;
            this.tsslTBS.Text = "Bytes Sent:";
            this.tsslTBS.DoubleClick += new System.EventHandler(this.stbDisplay_DoubleClick);
            // 
            // tsslTBR
            // 
            this.tsslTBR.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslTBR.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslTBR.DoubleClickEnabled = true;
            this.tsslTBR.Name = "tsslTBR";
            this.tsslTBR.Size = new System.Drawing.Size(133, 19);
            this.tsslTBR.Spring = true;
            this.tsslTBR.Text = "Bytes Received:";
            this.tsslTBR.DoubleClick += new System.EventHandler(this.stbDisplay_DoubleClick);
            // 
            // tsslClock
            // 
            this.tsslClock.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslClock.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslClock.Name = "tsslClock";
            this.tsslClock.Size = new System.Drawing.Size(133, 19);
            this.tsslClock.Spring = true;
            this.tsslClock.Text = "00:00:00";
            // 
            // tsslTSBS
            // 
            this.tsslTSBS.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslTSBS.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslTSBS.DoubleClickEnabled = true;
            this.tsslTSBS.Name = "tsslTSBS";
            this.tsslTSBS.Size = new System.Drawing.Size(133, 19);
            this.tsslTSBS.Spring = true;
            this.tsslTSBS.Text = "Bytes Sent:";
            this.tsslTSBS.DoubleClick += new System.EventHandler(this.stbDisplay_DoubleClick);
            // 
            // tsslTSBR
            // 
            this.tsslTSBR.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslTSBR.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslTSBR.DoubleClickEnabled = true;
            this.tsslTSBR.Name = "tsslTSBR";
            this.tsslTSBR.Size = new System.Drawing.Size(133, 19);
            this.tsslTSBR.Spring = true;
            this.tsslTSBR.Text = "Bytes Received:";
            this.tsslTSBR.DoubleClick += new System.EventHandler(this.stbDisplay_DoubleClick);
            // 
            // tmrAutoSend
            // 
            this.tmrAutoSend.Interval = 1000;
            this.tmrAutoSend.Tick += new System.EventHandler(this.tmrAutoSend_Tick);
            // 
            // tmrAutoSend2
            // 
            this.tmrAutoSend2.Interval = 1000;
            this.tmrAutoSend2.Tick += new System.EventHandler(this.tmrAutoSend_Tick);
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 250;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // tmrConnection
            // 
            this.tmrConnection.Interval = 1000;
            this.tmrConnection.Tick += new System.EventHandler(this.tmrConnection_Tick);
            // 
            // tmrClock
            // 
            this.tmrClock.Enabled = true;
            this.tmrClock.Interval = 1000;
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 672);
            this.Controls.Add(this.stbDisplay);
            this.Controls.Add(this.fraHost);
            this.Controls.Add(this.fraRemote);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "TCP Test Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.fraRemote.ResumeLayout(false);
            this.fraDataLog.ResumeLayout(false);
            this.fraSound.ResumeLayout(false);
            this.fraSound.PerformLayout();
            this.Frame4.ResumeLayout(false);
            this.Frame4.PerformLayout();
            this.fraEditInputData.ResumeLayout(false);
            this.fraEditInputData.PerformLayout();
            this.fraOutputData.ResumeLayout(false);
            this.fraOutputData.PerformLayout();
            this.fraAutoSend.ResumeLayout(false);
            this.fraAutoSend.PerformLayout();
            this.lblConnectionStatus.ResumeLayout(false);
            this.lblConnectionStatus.PerformLayout();
            this.Frame5.ResumeLayout(false);
            this.Frame5.PerformLayout();
            this.Frame2.ResumeLayout(false);
            this.Frame2.PerformLayout();
            this.Frame1.ResumeLayout(false);
            this.Frame1.PerformLayout();
            this.fraHost.ResumeLayout(false);
            this.fraDataLog2.ResumeLayout(false);
            this.fraSound2.ResumeLayout(false);
            this.fraSound2.PerformLayout();
            this.Frame42.ResumeLayout(false);
            this.Frame42.PerformLayout();
            this.fraEditInputData2.ResumeLayout(false);
            this.fraEditInputData2.PerformLayout();
            this.fraOutputData2.ResumeLayout(false);
            this.fraOutputData2.PerformLayout();
            this.fraAutoSend2.ResumeLayout(false);
            this.fraAutoSend2.PerformLayout();
            this.Frame6.ResumeLayout(false);
            this.Frame6.PerformLayout();
            this.Frame7.ResumeLayout(false);
            this.Frame7.PerformLayout();
            this.fraCurrentConnections.ResumeLayout(false);
            this.stbDisplay.ResumeLayout(false);
            this.stbDisplay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientBytesSentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientBytesReceivedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem serverBytesSentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverBytesReceivedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem userGuideToolStripMenuItem;
        private System.Windows.Forms.GroupBox fraRemote;
        private System.Windows.Forms.GroupBox fraHost;
        private System.Windows.Forms.GroupBox fraDataLog;
        private System.Windows.Forms.GroupBox fraSound;
        private System.Windows.Forms.GroupBox Frame4;
        private System.Windows.Forms.GroupBox fraEditInputData;
        private System.Windows.Forms.GroupBox fraOutputData;
        private System.Windows.Forms.GroupBox fraAutoSend;
        private System.Windows.Forms.GroupBox lblConnectionStatus;
        private System.Windows.Forms.GroupBox Frame5;
        private System.Windows.Forms.GroupBox Frame2;
        private System.Windows.Forms.GroupBox Frame1;
        private System.Windows.Forms.TextBox txtRemotePort;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Button cmdConnect;
        private System.Windows.Forms.Button cmdSend;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.CheckBox ckbCR;
        private System.Windows.Forms.CheckBox ckbLF;
        private System.Windows.Forms.RadioButton optOutHex;
        private System.Windows.Forms.RadioButton optOutASCII;
        private System.Windows.Forms.TextBox txtOutputData;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TextBox txtAutoSendTime;
        private System.Windows.Forms.CheckBox ckbAutoSend;
        private System.Windows.Forms.TextBox lblStatus;
        private System.Windows.Forms.Button cmdResetElapsTime;
        private System.Windows.Forms.TextBox lblElapsTime;
        private System.Windows.Forms.RadioButton optHex;
        private System.Windows.Forms.RadioButton optDecimal;
        private System.Windows.Forms.RadioButton optBinary;
        private System.Windows.Forms.RadioButton optASCII;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.TextBox txtInputData;
        private System.Windows.Forms.ListBox lstDataLog;
        private System.Windows.Forms.Button cmdClearLog;
        private System.Windows.Forms.CheckBox ckbSound;
        private System.Windows.Forms.CheckBox ckbDate;
        private System.Windows.Forms.CheckBox ckbTime;
        private System.Windows.Forms.StatusStrip stbDisplay;
        private System.Windows.Forms.ToolStripStatusLabel tsslTBS;
        private System.Windows.Forms.ToolStripStatusLabel tsslTBR;
        private System.Windows.Forms.ToolStripStatusLabel tsslClock;
        private System.Windows.Forms.ToolStripStatusLabel tsslTSBS;
        private System.Windows.Forms.ToolStripStatusLabel tsslTSBR;
        private System.Windows.Forms.GroupBox Frame6;
        private System.Windows.Forms.Button cmdBind;
        private System.Windows.Forms.TextBox txtTCP_Listening_Port;
        private System.Windows.Forms.GroupBox Frame7;
        private System.Windows.Forms.TextBox lblLocalIP;
        private System.Windows.Forms.GroupBox fraCurrentConnections;
        private System.Windows.Forms.ListBox lstCurrentConnections;
        private System.Windows.Forms.GroupBox fraOutputData2;
        private System.Windows.Forms.CheckBox ckbCR2;
        private System.Windows.Forms.CheckBox ckbLF2;
        private System.Windows.Forms.RadioButton optOutHex2;
        private System.Windows.Forms.RadioButton optOutASCII2;
        private System.Windows.Forms.TextBox txtOutputData2;
        private System.Windows.Forms.Button cmdSend2;
        private System.Windows.Forms.Button cmdClear2;
        private System.Windows.Forms.GroupBox fraAutoSend2;
        private System.Windows.Forms.Label Label12;
        private System.Windows.Forms.TextBox txtAutoSendTime2;
        private System.Windows.Forms.CheckBox ckbAutoSend2;
        private System.Windows.Forms.GroupBox fraEditInputData2;
        private System.Windows.Forms.RadioButton optHex2;
        private System.Windows.Forms.RadioButton optDecimal2;
        private System.Windows.Forms.RadioButton optBinary2;
        private System.Windows.Forms.RadioButton optASCII2;
        private System.Windows.Forms.Label Label22;
        private System.Windows.Forms.TextBox txtInputData2;
        private System.Windows.Forms.GroupBox fraDataLog2;
        private System.Windows.Forms.GroupBox Frame42;
        private System.Windows.Forms.ListBox lstDataLog2;
        private System.Windows.Forms.Button cmdClearLog2;
        private System.Windows.Forms.GroupBox fraSound2;
        private System.Windows.Forms.CheckBox ckbSound2;
        private System.Windows.Forms.CheckBox ckbDate2;
        private System.Windows.Forms.CheckBox ckbTime2;
        private System.Windows.Forms.Timer tmrAutoSend;
        private System.Windows.Forms.Timer tmrAutoSend2;
        private System.Windows.Forms.Timer tmrStatus;
        private System.Windows.Forms.Timer tmrConnection;
        private System.Windows.Forms.Timer tmrClock;
        private System.Windows.Forms.ComboBox cbLocalIP;
    }
}
