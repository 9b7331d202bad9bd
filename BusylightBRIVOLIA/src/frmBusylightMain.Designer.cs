namespace Busylight_BRIVOLIA
{
    partial class frmBusylightMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the tray icon and menu built with this container,
            // which removes the icon from the tray.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusylightMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.niMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSound = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAVRingtones = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenOffice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiQuiet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFunky = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFairytale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKuandoTrain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTelephoneNordic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTelephoneOriginal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTelephonePickMeUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAVvolume = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVol100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVol075 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVol050 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVol025 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVol000 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMuteOnAway = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiColours = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBusyInACall = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBiCPulse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBICRed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDoNotDisturb = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDnDPurple = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDnDRed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrightness = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrightnessHigh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrightnessNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrightnessLow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiResetLight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.dgStatus = new System.Windows.Forms.DataGridView();
            this.dgvcbcSip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcbcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcbcStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcbcTimestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcbcRinging = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.tsmi_Check3cx = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // niMain
            // 
            this.niMain.ContextMenuStrip = this.cmsMenu;
            resources.ApplyResources(this.niMain, "niMain");
            this.niMain.Click += new System.EventHandler(this.niMain_Click);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSound,
            this.tsmiColours,
            this.tsmiAbout,
            this.tsmi_Check3cx,
            this.tsmiResetLight,
            this.tsmiExit});
            this.cmsMenu.Name = "cmsMenu";
            resources.ApplyResources(this.cmsMenu, "cmsMenu");
            // 
            // tsmiSound
            // 
            this.tsmiSound.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAVRingtones,
            this.tsmiAVvolume,
            this.tsmiMuteOnAway});
            resources.ApplyResources(this.tsmiSound, "tsmiSound");
            this.tsmiSound.Name = "tsmiSound";
            // 
            // tsmiAVRingtones
            // 
            this.tsmiAVRingtones.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenOffice,
            this.tsmiQuiet,
            this.tsmiFunky,
            this.tsmiFairytale,
            this.tsmiKuandoTrain,
            this.tsmiTelephoneNordic,
            this.tsmiTelephoneOriginal,
            this.tsmiTelephonePickMeUp});
            this.tsmiAVRingtones.Name = "tsmiAVRingtones";
            resources.ApplyResources(this.tsmiAVRingtones, "tsmiAVRingtones");
            // 
            // tsmiOpenOffice
            // 
            this.tsmiOpenOffice.Name = "tsmiOpenOffice";
            resources.ApplyResources(this.tsmiOpenOffice, "tsmiOpenOffice");
            this.tsmiOpenOffice.Click += new System.EventHandler(this.tsmiOpenOffice_Click);
            // 
            // tsmiQuiet
            // 
            this.tsmiQuiet.Name = "tsmiQuiet";
            resources.ApplyResources(this.tsmiQuiet, "tsmiQuiet");
            this.tsmiQuiet.Click += new System.EventHandler(this.tsmiQuiet_Click);
            // 
            // tsmiFunky
            // 
            this.tsmiFunky.Name = "tsmiFunky";
            resources.ApplyResources(this.tsmiFunky, "tsmiFunky");
            this.tsmiFunky.Click += new System.EventHandler(this.tsmiFunky_Click);
            // 
            // tsmiFairytale
            // 
            this.tsmiFairytale.Name = "tsmiFairytale";
            resources.ApplyResources(this.tsmiFairytale, "tsmiFairytale");
            this.tsmiFairytale.Click += new System.EventHandler(this.tsmiFairytale_Click);
            // 
            // tsmiKuandoTrain
            // 
            this.tsmiKuandoTrain.Name = "tsmiKuandoTrain";
            resources.ApplyResources(this.tsmiKuandoTrain, "tsmiKuandoTrain");
            this.tsmiKuandoTrain.Click += new System.EventHandler(this.tsmiKuandoTrain_Click);
            // 
            // tsmiTelephoneNordic
            // 
            this.tsmiTelephoneNordic.Name = "tsmiTelephoneNordic";
            resources.ApplyResources(this.tsmiTelephoneNordic, "tsmiTelephoneNordic");
            this.tsmiTelephoneNordic.Click += new System.EventHandler(this.tsmiTelephoneNordic_Click);
            // 
            // tsmiTelephoneOriginal
            // 
            this.tsmiTelephoneOriginal.Name = "tsmiTelephoneOriginal";
            resources.ApplyResources(this.tsmiTelephoneOriginal, "tsmiTelephoneOriginal");
            this.tsmiTelephoneOriginal.Click += new System.EventHandler(this.tsmiTelephoneOriginal_Click);
            // 
            // tsmiTelephonePickMeUp
            // 
            this.tsmiTelephonePickMeUp.Name = "tsmiTelephonePickMeUp";
            resources.ApplyResources(this.tsmiTelephonePickMeUp, "tsmiTelephonePickMeUp");
            this.tsmiTelephonePickMeUp.Click += new System.EventHandler(this.tsmiTelephonePickMeUp_Click);
            // 
            // tsmiAVvolume
            // 
            this.tsmiAVvolume.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVol100,
            this.tsmiVol075,
            this.tsmiVol050,
            this.tsmiVol025,
            this.tsmiVol000});
            this.tsmiAVvolume.Name = "tsmiAVvolume";
            resources.ApplyResources(this.tsmiAVvolume, "tsmiAVvolume");
            // 
            // tsmiVol100
            // 
            this.tsmiVol100.Name = "tsmiVol100";
            resources.ApplyResources(this.tsmiVol100, "tsmiVol100");
            this.tsmiVol100.Click += new System.EventHandler(this.tsmiVol100_Click);
            // 
            // tsmiVol075
            // 
            this.tsmiVol075.Name = "tsmiVol075";
            resources.ApplyResources(this.tsmiVol075, "tsmiVol075");
            this.tsmiVol075.Click += new System.EventHandler(this.tsmiVol075_Click);
            // 
            // tsmiVol050
            // 
            this.tsmiVol050.Name = "tsmiVol050";
            resources.ApplyResources(this.tsmiVol050, "tsmiVol050");
            this.tsmiVol050.Click += new System.EventHandler(this.tsmiVol050_Click);
            // 
            // tsmiVol025
            // 
            this.tsmiVol025.Name = "tsmiVol025";
            resources.ApplyResources(this.tsmiVol025, "tsmiVol025");
            this.tsmiVol025.Click += new System.EventHandler(this.tsmiVol025_Click);
            // 
            // tsmiVol000
            // 
            this.tsmiVol000.Name = "tsmiVol000";
            resources.ApplyResources(this.tsmiVol000, "tsmiVol000");
            this.tsmiVol000.Click += new System.EventHandler(this.tsmiVol000_Click);
            // 
            // tsmiMuteOnAway
            // 
            this.tsmiMuteOnAway.Name = "tsmiMuteOnAway";
            resources.ApplyResources(this.tsmiMuteOnAway, "tsmiMuteOnAway");
            this.tsmiMuteOnAway.Click += new System.EventHandler(this.tsmiMuteOnAway_Click);
            // 
            // tsmiColours
            // 
            this.tsmiColours.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBusyInACall,
            this.tsmiDoNotDisturb,
            this.tsmiBrightness});
            this.tsmiColours.Name = "tsmiColours";
            resources.ApplyResources(this.tsmiColours, "tsmiColours");
            // 
            // tsmiBusyInACall
            // 
            this.tsmiBusyInACall.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBiCPulse,
            this.tsmiBICRed});
            this.tsmiBusyInACall.Name = "tsmiBusyInACall";
            resources.ApplyResources(this.tsmiBusyInACall, "tsmiBusyInACall");
            // 
            // tsmiBiCPulse
            // 
            this.tsmiBiCPulse.CheckOnClick = true;
            this.tsmiBiCPulse.Name = "tsmiBiCPulse";
            resources.ApplyResources(this.tsmiBiCPulse, "tsmiBiCPulse");
            this.tsmiBiCPulse.Click += new System.EventHandler(this.tsmiBiCPulse_Click);
            // 
            // tsmiBICRed
            // 
            this.tsmiBICRed.CheckOnClick = true;
            this.tsmiBICRed.Name = "tsmiBICRed";
            resources.ApplyResources(this.tsmiBICRed, "tsmiBICRed");
            this.tsmiBICRed.Click += new System.EventHandler(this.tsmiBICRed_Click);
            // 
            // tsmiDoNotDisturb
            // 
            this.tsmiDoNotDisturb.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDnDPurple,
            this.tsmiDnDRed});
            this.tsmiDoNotDisturb.Name = "tsmiDoNotDisturb";
            resources.ApplyResources(this.tsmiDoNotDisturb, "tsmiDoNotDisturb");
            // 
            // tsmiDnDPurple
            // 
            this.tsmiDnDPurple.CheckOnClick = true;
            this.tsmiDnDPurple.Name = "tsmiDnDPurple";
            resources.ApplyResources(this.tsmiDnDPurple, "tsmiDnDPurple");
            this.tsmiDnDPurple.Click += new System.EventHandler(this.tsmiDnDPurple_Click);
            // 
            // tsmiDnDRed
            // 
            this.tsmiDnDRed.CheckOnClick = true;
            this.tsmiDnDRed.Name = "tsmiDnDRed";
            resources.ApplyResources(this.tsmiDnDRed, "tsmiDnDRed");
            this.tsmiDnDRed.Click += new System.EventHandler(this.tsmiDnDRed_Click);
            // 
            // tsmiBrightness
            // 
            this.tsmiBrightness.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBrightnessHigh,
            this.tsmiBrightnessNormal,
            this.tsmiBrightnessLow});
            this.tsmiBrightness.Name = "tsmiBrightness";
            resources.ApplyResources(this.tsmiBrightness, "tsmiBrightness");
            // 
            // tsmiBrightnessHigh
            // 
            this.tsmiBrightnessHigh.Name = "tsmiBrightnessHigh";
            resources.ApplyResources(this.tsmiBrightnessHigh, "tsmiBrightnessHigh");
            this.tsmiBrightnessHigh.Click += new System.EventHandler(this.tsmiBrightnessHigh_Click);
            // 
            // tsmiBrightnessNormal
            // 
            this.tsmiBrightnessNormal.Name = "tsmiBrightnessNormal";
            resources.ApplyResources(this.tsmiBrightnessNormal, "tsmiBrightnessNormal");
            this.tsmiBrightnessNormal.Click += new System.EventHandler(this.tsmiBrightnessNormal_Click);
            // 
            // tsmiBrightnessLow
            // 
            this.tsmiBrightnessLow.Name = "tsmiBrightnessLow";
            resources.ApplyResources(this.tsmiBrightnessLow, "tsmiBrightnessLow");
            this.tsmiBrightnessLow.Click += new System.EventHandler(this.tsmiBrightnessLow_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsmiResetLight
            // 
            this.tsmiResetLight.Name = "tsmiResetLight";
            resources.ApplyResources(this.tsmiResetLight, "tsmiResetLight");
            this.tsmiResetLight.Click += new System.EventHandler(this.tsmiResetLight_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            resources.ApplyResources(this.tsmiExit, "tsmiExit");
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // dgStatus
            // 
            this.dgStatus.AllowUserToAddRows = false;
            this.dgStatus.AllowUserToDeleteRows = false;
            this.dgStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcbcSip,
            this.dgvcbcName,
            this.dgvcbcStatus,
            this.dgvcbcTimestamp,
            this.dgvcbcRinging});
            resources.ApplyResources(this.dgStatus, "dgStatus");
            this.dgStatus.Name = "dgStatus";
            this.dgStatus.ReadOnly = true;
            this.dgStatus.RowHeadersVisible = false;
            // 
            // dgvcbcSip
            // 
            this.dgvcbcSip.DataPropertyName = "sip";
            resources.ApplyResources(this.dgvcbcSip, "dgvcbcSip");
            this.dgvcbcSip.Name = "dgvcbcSip";
            this.dgvcbcSip.ReadOnly = true;
            // 
            // dgvcbcName
            // 
            this.dgvcbcName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvcbcName.DataPropertyName = "name";
            resources.ApplyResources(this.dgvcbcName, "dgvcbcName");
            this.dgvcbcName.Name = "dgvcbcName";
            this.dgvcbcName.ReadOnly = true;
            // 
            // dgvcbcStatus
            // 
            this.dgvcbcStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvcbcStatus.DataPropertyName = "status";
            resources.ApplyResources(this.dgvcbcStatus, "dgvcbcStatus");
            this.dgvcbcStatus.Name = "dgvcbcStatus";
            this.dgvcbcStatus.ReadOnly = true;
            // 
            // dgvcbcTimestamp
            // 
            this.dgvcbcTimestamp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvcbcTimestamp.DataPropertyName = "timestamp";
            dataGridViewCellStyle16.Format = "HH:mm:ss.ff";
            dataGridViewCellStyle16.NullValue = null;
            this.dgvcbcTimestamp.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.dgvcbcTimestamp, "dgvcbcTimestamp");
            this.dgvcbcTimestamp.Name = "dgvcbcTimestamp";
            this.dgvcbcTimestamp.ReadOnly = true;
            // 
            // dgvcbcRinging
            // 
            this.dgvcbcRinging.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dgvcbcRinging.DataPropertyName = "ringing";
            this.dgvcbcRinging.FalseValue = "false";
            resources.ApplyResources(this.dgvcbcRinging, "dgvcbcRinging");
            this.dgvcbcRinging.Name = "dgvcbcRinging";
            this.dgvcbcRinging.ReadOnly = true;
            this.dgvcbcRinging.TrueValue = "true";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tsmi_Check3cx
            // 
            this.tsmi_Check3cx.Name = "tsmi_Check3cx";
            resources.ApplyResources(this.tsmi_Check3cx, "tsmi_Check3cx");
            this.tsmi_Check3cx.Click += new System.EventHandler(this.tsmi_Check3cx_Click);
            // 
            // frmBusylightMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.dgStatus);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmBusylightMain";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBusylightMain_FormClosing);
            this.Load += new System.EventHandler(this.frmBusylightMain_Load);
            this.Shown += new System.EventHandler(this.frmBusylightMain_Shown);
            this.cmsMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created with the components container, so it is disposed with the form and its tray icon
        /// disappears on close.
        /// </summary>
        private System.Windows.Forms.NotifyIcon niMain;
        /// <summary>
        /// AutoGenerateColumns is switched off in the constructor, so only the five columns
        /// declared here are shown, bound by DataPropertyName.
        /// </summary>
        private System.Windows.Forms.DataGridView dgStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcbcSip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcbcName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcbcStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcbcTimestamp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvcbcRinging;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// The item names looked up in SetMenus ("tsmiColours", "tsmiResetLight", "tsmiSound") must
        /// match the Name set for each item here, and those items must sit directly in this strip.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiColours;
        private System.Windows.Forms.ToolStripMenuItem tsmiBusyInACall;
        /// <summary>
        /// The DND and in-call items use CheckOnClick, so their handlers must reset both checks
        /// after a click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmiBiCPulse;
        private System.Windows.Forms.ToolStripMenuItem tsmiBICRed;
        private System.Windows.Forms.ToolStripMenuItem tsmiDoNotDisturb;
        private System.Windows.Forms.ToolStripMenuItem tsmiDnDPurple;
        private System.Windows.Forms.ToolStripMenuItem tsmiDnDRed;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiResetLight;
        private System.Windows.Forms.ToolStripMenuItem tsmiAVRingtones;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenOffice;
        private System.Windows.Forms.ToolStripMenuItem tsmiQuiet;
        private System.Windows.Forms.ToolStripMenuItem tsmiFunky;
        private System.Windows.Forms.ToolStripMenuItem tsmiFairytale;
        private System.Windows.Forms.ToolStripMenuItem tsmiKuandoTrain;
        private System.Windows.Forms.ToolStripMenuItem tsmiTelephoneNordic;
        private System.Windows.Forms.ToolStripMenuItem tsmiTelephoneOriginal;
        private System.Windows.Forms.ToolStripMenuItem tsmiTelephonePickMeUp;
        private System.Windows.Forms.ToolStripMenuItem tsmiAVvolume;
        private System.Windows.Forms.ToolStripMenuItem tsmiVol100;
        private System.Windows.Forms.ToolStripMenuItem tsmiVol075;
        private System.Windows.Forms.ToolStripMenuItem tsmiVol050;
        private System.Windows.Forms.ToolStripMenuItem tsmiVol025;
        private System.Windows.Forms.ToolStripMenuItem tsmiVol000;
        private System.Windows.Forms.ToolStripMenuItem tsmiSound;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrightness;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrightnessHigh;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrightnessNormal;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrightnessLow;
        /// <summary>
        /// This item is not CheckOnClick; its click handler reads Checked as the state from before
        /// the click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmiMuteOnAway;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Check3cx;
    }
}
