namespace BRILEBEX.VirtualDesktops
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuConfigure;
        private System.Windows.Forms.ToolStripSeparator mnuSepTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpSettings;
        private System.Windows.Forms.NumericUpDown numAutoHideDelay;
        private System.Windows.Forms.CheckBox chkShareWindowsAcrossDesktops;
        private System.Windows.Forms.CheckBox chkDisplayDesktopName;
        private System.Windows.Forms.CheckBox chkStartWithWindows;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.CheckBox chkAutoHide;
        private System.Windows.Forms.CheckBox chkAlwaysOnTop;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.TabPage tpShortCuts;
        private HotkeyControl txtTogglePreviewWindow;
        private System.Windows.Forms.Label lblShowHidePreviewWindow;
        private HotkeyControl txtActivatePreviousDesktop;
        private HotkeyControl txtActivateNextDesktop;
        private System.Windows.Forms.Label lblActivatePreviousDesk;
        private System.Windows.Forms.Label lblActivateNextDesk;
        private System.Windows.Forms.TabPage tpDesktops;
        private System.Windows.Forms.Button btnConfigure;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.ListView lstDesktops;
        private System.Windows.Forms.ColumnHeader colDesktop;
        private System.Windows.Forms.TabPage tpAbout;
        private System.Windows.Forms.RichTextBox txtInfo;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.LinkLabel lnkFeedback;
        private System.Windows.Forms.Label lblIntro;
        private System.Windows.Forms.CheckBox chkDisplayPreviewWhileSwitching;
        private System.Windows.Forms.ToolStripMenuItem mnuPreview;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSepTop = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfigure = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.chkDisplayPreviewWhileSwitching = new System.Windows.Forms.CheckBox();
            this.numAutoHideDelay = new System.Windows.Forms.NumericUpDown();
            this.chkShareWindowsAcrossDesktops = new System.Windows.Forms.CheckBox();
            this.chkDisplayDesktopName = new System.Windows.Forms.CheckBox();
            this.chkStartWithWindows = new System.Windows.Forms.CheckBox();
            this.lblDelay = new System.Windows.Forms.Label();
            this.chkAutoHide = new System.Windows.Forms.CheckBox();
            this.chkAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.lblSec = new System.Windows.Forms.Label();
            this.tpShortCuts = new System.Windows.Forms.TabPage();
            this.txtTogglePreviewWindow = new HotkeyControl();
            this.lblShowHidePreviewWindow = new System.Windows.Forms.Label();
            this.lblActivatePreviousDesk = new System.Windows.Forms.Label();
            this.lblActivateNextDesk = new System.Windows.Forms.Label();
            this.txtActivatePreviousDesktop = new HotkeyControl();
            this.txtActivateNextDesktop = new HotkeyControl();
            this.tpDesktops = new System.Windows.Forms.TabPage();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.lstDesktops = new System.Windows.Forms.ListView();
            this.colDesktop = new System.Windows.Forms.ColumnHeader();
            this.tpAbout = new System.Windows.Forms.TabPage();
            this.txtInfo = new System.Windows.Forms.RichTextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lnkFeedback = new System.Windows.Forms.LinkLabel();
            this.lblIntro = new System.Windows.Forms.Label();
            this.contextMenuStrip.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoHideDelay)).BeginInit();
            this.tpShortCuts.SuspendLayout();
            this.tpDesktops.SuspendLayout();
            this.tpAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "BRILEBEX Virtual Desktops";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSepTop,
            this.mnuPreview,
            this.mnuConfigure,
            this.mnuExit});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip.ShowCheckMargin = true;
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(178, 76);
            // 
            // mnuSepTop
            // 
            this.mnuSepTop.Name = "mnuSepTop";
            this.mnuSepTop.Size = new System.Drawing.Size(174, 6);
            this.mnuSepTop.Tag = "1";
            // 
            // mnuPreview
            // 
            this.mnuPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPreview.Name = "mnuPreview";
            this.mnuPreview.Size = new System.Drawing.Size(177, 22);
            this.mnuPreview.Text = "Preview Window";
            this.mnuPreview.Click += new System.EventHandler(this.mnuPreview_Click);
            // 
            // mnuConfigure
            // 
            this.mnuConfigure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuConfigure.Name = "mnuConfigure";
            this.mnuConfigure.Size = new System.Drawing.Size(177, 22);
            this.mnuConfigure.Tag = "1";
            this.mnuConfigure.Text = "Configure...";
            this.mnuConfigure.Click += new System.EventHandler(this.mnuConfigure_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(177, 22);
            this.mnuExit.Tag = "1";
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(10, 235);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(317, 36);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(239, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(158, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpSettings);
            this.tabControl.Controls.Add(this.tpShortCuts);
            this.tabControl.Controls.Add(this.tpDesktops);
            this.tabControl.Controls.Add(this.tpAbout);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(10, 10);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(317, 225);
            this.tabControl.TabIndex = 2;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.chkDisplayPreviewWhileSwitching);
            this.tpSettings.Controls.Add(this.numAutoHideDelay);
            this.tpSettings.Controls.Add(this.chkShareWindowsAcrossDesktops);
            this.tpSettings.Controls.Add(this.chkDisplayDesktopName);
            this.tpSettings.Controls.Add(this.chkStartWithWindows);
            this.tpSettings.Controls.Add(this.lblDelay);
            this.tpSettings.Controls.Add(this.chkAutoHide);
            this.tpSettings.Controls.Add(this.chkAlwaysOnTop);
            this.tpSettings.Controls.Add(this.lblSec);
            this.tpSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpSettings.Size = new System.Drawing.Size(309, 199);
            this.tpSettings.TabIndex = 0;
            this.tpSettings.Text = "Options";
            this.tpSettings.UseVisualStyleBackColor = true;
            // 
            // chkDisplayPreviewWhileSwitching
            // 
            this.chkDisplayPreviewWhileSwitching.AutoSize = true;
            this.chkDisplayPreviewWhileSwitching.Location = new System.Drawing.Point(22, 157);
            this.chkDisplayPreviewWhileSwitching.Name = "chkDisplayPreviewWhileSwitching";
            this.chkDisplayPreviewWhileSwitching.Size = new System.Drawing.Size(272, 17);
            this.chkDisplayPreviewWhileSwitching.TabIndex = 9;
            this.chkDisplayPreviewWhileSwitching.Text = "Display Preview Window When Switching Desktops";
            this.chkDisplayPreviewWhileSwitching.UseVisualStyleBackColor = true;
            // 
            // numAutoHideDelay
            // 
            this.numAutoHideDelay.Location = new System.Drawing.Point(154, 44);
            this.numAutoHideDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAutoHideDelay.Name = "numAutoHideDelay";
            this.numAutoHideDelay.Size = new System.Drawing.Size(45, 20);
            this.numAutoHideDelay.TabIndex = 4;
            this.numAutoHideDelay.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // chkShareWindowsAcrossDesktops
            // 
            this.chkShareWindowsAcrossDesktops.AutoSize = true;
            this.chkShareWindowsAcrossDesktops.Location = new System.Drawing.Point(22, 129);
            this.chkShareWindowsAcrossDesktops.Name = "chkShareWindowsAcrossDesktops";
            this.chkShareWindowsAcrossDesktops.Size = new System.Drawing.Size(184, 17);
            this.chkShareWindowsAcrossDesktops.TabIndex = 8;
            this.chkShareWindowsAcrossDesktops.Text = "Share Windows Across Desktops";
            this.chkShareWindowsAcrossDesktops.UseVisualStyleBackColor = true;
            // 
            // chkDisplayDesktopName
            // 
            this.chkDisplayDesktopName.AutoSize = true;
            this.chkDisplayDesktopName.Location = new System.Drawing.Point(22, 101);
            this.chkDisplayDesktopName.Name = "chkDisplayDesktopName";
            this.chkDisplayDesktopName.Size = new System.Drawing.Size(186, 17);
            this.chkDisplayDesktopName.TabIndex = 7;
            this.chkDisplayDesktopName.Text = "Display Desktop Name on Screen";
            this.chkDisplayDesktopName.UseVisualStyleBackColor = true;
            // 
            // chkStartWithWindows
            // 
            this.chkStartWithWindows.AutoSize = true;
            this.chkStartWithWindows.Location = new System.Drawing.Point(22, 73);
            this.chkStartWithWindows.Name = "chkStartWithWindows";
            this.chkStartWithWindows.Size = new System.Drawing.Size(117, 17);
            this.chkStartWithWindows.TabIndex = 6;
            this.chkStartWithWindows.Text = "Start with Windows";
            this.chkStartWithWindows.UseVisualStyleBackColor = true;
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(114, 46);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(34, 13);
            this.lblDelay.TabIndex = 3;
            this.lblDelay.Text = "Delay";
            // 
            // chkAutoHide
            // 
            this.chkAutoHide.AutoSize = true;
            this.chkAutoHide.Location = new System.Drawing.Point(22, 45);
            this.chkAutoHide.Name = "chkAutoHide";
            this.chkAutoHide.Size = new System.Drawing.Size(73, 17);
            this.chkAutoHide.TabIndex = 2;
            this.chkAutoHide.Text = "Auto Hide";
            this.chkAutoHide.UseVisualStyleBackColor = true;
            // 
            // chkAlwaysOnTop
            // 
            this.chkAlwaysOnTop.AutoSize = true;
            this.chkAlwaysOnTop.Location = new System.Drawing.Point(22, 17);
            this.chkAlwaysOnTop.Name = "chkAlwaysOnTop";
            this.chkAlwaysOnTop.Size = new System.Drawing.Size(98, 17);
            this.chkAlwaysOnTop.TabIndex = 0;
            this.chkAlwaysOnTop.Text = "Always On Top";
            this.chkAlwaysOnTop.UseVisualStyleBackColor = true;
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.Location = new System.Drawing.Point(199, 47);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(24, 13);
            this.lblSec.TabIndex = 5;
            this.lblSec.Text = "sec";
            // 
            // tpShortCuts
            // 
            this.tpShortCuts.Controls.Add(this.txtTogglePreviewWindow);
            this.tpShortCuts.Controls.Add(this.lblShowHidePreviewWindow);
            this.tpShortCuts.Controls.Add(this.lblActivatePreviousDesk);
            this.tpShortCuts.Controls.Add(this.lblActivateNextDesk);
            this.tpShortCuts.Controls.Add(this.txtActivatePreviousDesktop);
            this.tpShortCuts.Controls.Add(this.txtActivateNextDesktop);
            this.tpShortCuts.Location = new System.Drawing.Point(4, 22);
            this.tpShortCuts.Name = "tpShortCuts";
            this.tpShortCuts.Size = new System.Drawing.Size(309, 199);
            this.tpShortCuts.TabIndex = 3;
            this.tpShortCuts.Text = "Shortcuts";
            this.tpShortCuts.UseVisualStyleBackColor = true;
            // 
            // txtTogglePreviewWindow
            // 
            this.txtTogglePreviewWindow.Hotkey = "None";
            this.txtTogglePreviewWindow.HotkeyModifiers = "None";
            this.txtTogglePreviewWindow.Location = new System.Drawing.Point(167, 133);
            this.txtTogglePreviewWindow.Name = "txtTogglePreviewWindow";
            this.txtTogglePreviewWindow.Size = new System.Drawing.Size(119, 20);
            this.txtTogglePreviewWindow.TabIndex = 5;
            this.txtTogglePreviewWindow.Text = "None";
            // 
            // lblShowHidePreviewWindow
            // 
            this.lblShowHidePreviewWindow.AutoSize = true;
            this.lblShowHidePreviewWindow.Location = new System.Drawing.Point(17, 136);
            this.lblShowHidePreviewWindow.Name = "lblShowHidePreviewWindow";
            this.lblShowHidePreviewWindow.Size = new System.Drawing.Size(144, 13);
            this.lblShowHidePreviewWindow.TabIndex = 4;
            this.lblShowHidePreviewWindow.Text = "Show/Hide Preview Window";
            // 
            // lblActivatePreviousDesk
            // 
            this.lblActivatePreviousDesk.AutoSize = true;
            this.lblActivatePreviousDesk.Location = new System.Drawing.Point(17, 97);
            this.lblActivatePreviousDesk.Name = "lblActivatePreviousDesk";
            this.lblActivatePreviousDesk.Size = new System.Drawing.Size(118, 13);
            this.lblActivatePreviousDesk.TabIndex = 2;
            this.lblActivatePreviousDesk.Text = "Activate Previous Desk";
            // 
            // lblActivateNextDesk
            // 
            this.lblActivateNextDesk.AutoSize = true;
            this.lblActivateNextDesk.Location = new System.Drawing.Point(17, 58);
            this.lblActivateNextDesk.Name = "lblActivateNextDesk";
            this.lblActivateNextDesk.Size = new System.Drawing.Size(99, 13);
            this.lblActivateNextDesk.TabIndex = 0;
            this.lblActivateNextDesk.Text = "Activate Next Desk";
            // 
            // txtActivatePreviousDesktop
            // 
            this.txtActivatePreviousDesktop.Hotkey = "None";
            this.txtActivatePreviousDesktop.HotkeyModifiers = "None";
            this.txtActivatePreviousDesktop.Location = new System.Drawing.Point(167, 94);
            this.txtActivatePreviousDesktop.Name = "txtActivatePreviousDesktop";
            this.txtActivatePreviousDesktop.Size = new System.Drawing.Size(119, 20);
            this.txtActivatePreviousDesktop.TabIndex = 3;
            this.txtActivatePreviousDesktop.Text = "None";
            // 
            // txtActivateNextDesktop
            // 
            this.txtActivateNextDesktop.Hotkey = "None";
            this.txtActivateNextDesktop.HotkeyModifiers = "None";
            this.txtActivateNextDesktop.Location = new System.Drawing.Point(167, 55);
            this.txtActivateNextDesktop.Name = "txtActivateNextDesktop";
            this.txtActivateNextDesktop.Size = new System.Drawing.Size(119, 20);
            this.txtActivateNextDesktop.TabIndex = 1;
            this.txtActivateNextDesktop.Text = "None";
            // 
            // tpDesktops
            // 
            this.tpDesktops.Controls.Add(this.btnConfigure);
            this.tpDesktops.Controls.Add(this.btnRemove);
            this.tpDesktops.Controls.Add(this.btnInsert);
            this.tpDesktops.Controls.Add(this.lstDesktops);
            this.tpDesktops.Location = new System.Drawing.Point(4, 22);
            this.tpDesktops.Name = "tpDesktops";
            this.tpDesktops.Padding = new System.Windows.Forms.Padding(3);
            this.tpDesktops.Size = new System.Drawing.Size(309, 199);
            this.tpDesktops.TabIndex = 1;
            this.tpDesktops.Text = "Desktops";
            this.tpDesktops.UseVisualStyleBackColor = true;
            // 
            // btnConfigure
            // 
            this.btnConfigure.Enabled = false;
            this.btnConfigure.Location = new System.Drawing.Point(220, 72);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(75, 23);
            this.btnConfigure.TabIndex = 3;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(220, 42);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(220, 12);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // lstDesktops
            // 
            this.lstDesktops.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDesktop});
            this.lstDesktops.FullRowSelect = true;
            this.lstDesktops.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstDesktops.HideSelection = false;
            this.lstDesktops.Location = new System.Drawing.Point(17, 12);
            this.lstDesktops.MultiSelect = false;
            this.lstDesktops.Name = "lstDesktops";
            this.lstDesktops.Size = new System.Drawing.Size(188, 177);
            this.lstDesktops.TabIndex = 4;
            this.lstDesktops.UseCompatibleStateImageBehavior = false;
            this.lstDesktops.View = System.Windows.Forms.View.Details;
            this.lstDesktops.SelectedIndexChanged += new System.EventHandler(this.lstDesktops_SelectedIndexChanged);
            // 
            // colDesktop
            // 
            this.colDesktop.Width = 184;
            // 
            // tpAbout
            // 
            this.tpAbout.Controls.Add(this.txtInfo);
            this.tpAbout.Controls.Add(this.lblCompany);
            this.tpAbout.Controls.Add(this.lnkFeedback);
            this.tpAbout.Controls.Add(this.lblIntro);
            this.tpAbout.Location = new System.Drawing.Point(4, 22);
            this.tpAbout.Name = "tpAbout";
            this.tpAbout.Size = new System.Drawing.Size(309, 199);
            this.tpAbout.TabIndex = 2;
            this.tpAbout.Text = "About";
            this.tpAbout.UseVisualStyleBackColor = true;
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfo.Location = new System.Drawing.Point(40, 79);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(229, 71);
            this.txtInfo.TabIndex = 6;
            this.txtInfo.Text = "Do visit our website www.vendor.example for latest versions, product support" +
    " and ordering information.";
            this.txtInfo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtInfo_LinkClicked);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.Location = new System.Drawing.Point(128, 41);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(141, 16);
            this.lblCompany.TabIndex = 5;
            this.lblCompany.Text = "by BRILEBEX Solutions.";
            // 
            // lnkFeedback
            // 
            this.lnkFeedback.AutoSize = true;
            this.lnkFeedback.Location = new System.Drawing.Point(84, 166);
            this.lnkFeedback.Name = "lnkFeedback";
            this.lnkFeedback.Size = new System.Drawing.Size(185, 13);
            this.lnkFeedback.TabIndex = 7;
            this.lnkFeedback.TabStop = true;
            this.lnkFeedback.Text = "Suggestions? Questions? Comments?";
            this.lnkFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFeedback_LinkClicked);
            // 
            // lblIntro
            // 
            this.lblIntro.AutoSize = true;
            this.lblIntro.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntro.Location = new System.Drawing.Point(45, 20);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(218, 16);
            this.lblIntro.TabIndex = 4;
            this.lblIntro.Text = "BRILEBEX Virtual Desktops v1.0";
            // 
            // MainForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(337, 276);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRILEBEX Virtual Desktops";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.tpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoHideDelay)).EndInit();
            this.tpShortCuts.ResumeLayout(false);
            this.tpShortCuts.PerformLayout();
            this.tpDesktops.ResumeLayout(false);
            this.tpAbout.ResumeLayout(false);
            this.tpAbout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
