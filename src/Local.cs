/*
 * Runs a webcam motion detector in a Windows Forms window. It previews a video device in a panel
 * and keeps the newest frame in a picture box. A 500 ms timer grabs two frames on successive
 * ticks, shrinks both to 30% and counts pixels whose average colour change passes a threshold.
 * When the changed share passes a limit set by the Sensitivity option, the form shows the frame,
 * plays a sound and may save a time-stamped JPEG listed in a log box. Options are read as strings
 * through Registhelper before preview or detection, and unregistered copies get a trial-day check
 * at startup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DirectX.Capture;


namespace Main
{

    /// <summary>
    /// Designed to turn your Webcam or USB digital camera into a security camera.
    /// </summary>
    public class Local : System.Windows.Forms.Form
    {   
        #region System's Members

        /// <summary>
        /// Holds mainMenu, timer2 and toolTip1, which were created with it, so Dispose releases
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components;		 

        private System.Windows.Forms.MenuItem menuOptions;
        private System.Windows.Forms.MenuItem menuStopPreview;
        private System.Windows.Forms.MenuItem mnuStartDetect;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox picCaptured1;
        private System.Windows.Forms.ListBox listBoxLog;
        private System.Windows.Forms.MenuItem menuPausePre;
        private System.Windows.Forms.MenuItem mnuStartPreview;
        private System.Windows.Forms.Button btnStopDetect;
        private System.Windows.Forms.MenuItem mnuDevices;
        private System.Windows.Forms.GroupBox groupBoxDetect;
        private System.Windows.Forms.Button btnStartDetect;
        private System.Windows.Forms.GroupBox groupBoxPreview;
        private System.Windows.Forms.Button btnPreViewPause;
        private System.Windows.Forms.Button btnPreViewStop;
        private System.Windows.Forms.Button btnPreViewStart;
        private System.Windows.Forms.MenuItem menuVProperties;
        private System.Windows.Forms.MenuItem mnuExit;
        private System.Windows.Forms.MenuItem menuItem1;
        public System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuItem mnuStopDetect;
        private System.Windows.Forms.MenuItem mnuHelp;
        /// <summary>
        /// Replaced with a new instance each time VideoOn runs; stopped and disposed only when the
        /// form closes.
        /// </summary>
        private Capture capture;

        public Local()
        {
            InitializeComponent();

            // Taken once here; GetSettings builds the default save folder from it, so it depends
            // on the working directory at launch.
            appPath = Directory.GetCurrentDirectory().ToString();

            Registhelper h = new Registhelper();
            string registered = h.Registedcheck();
            // A result of exactly "1" skips both the title suffix and the trial check in limit.
            if (registered == "1")
            {
                this.Text = this.Text;
                return;
            }

            this.Text = this.Text + " (Unregistered Version)";
            limit();
        }

        /// <summary>
        /// Only the designer container is disposed here; capture is released in Local_FormClosing
        /// instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu tree, whose Index values match each item's position in its AddRange
        /// array, and the controls and handlers; texts, sizes and positions come from the form's
        /// resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Local));
            this.menuOnline = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.menuPurchase = new System.Windows.Forms.MenuItem();
            this.menuRegister = new System.Windows.Forms.MenuItem();
            this.menuContact = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.menuOptions = new System.Windows.Forms.MenuItem();
            this.menuStopPreview = new System.Windows.Forms.MenuItem();
            this.mnuStartDetect = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.btnSetting = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.picCaptured1 = new System.Windows.Forms.PictureBox();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.menuPausePre = new System.Windows.Forms.MenuItem();
            this.mnuStartPreview = new System.Windows.Forms.MenuItem();
            this.btnStopDetect = new System.Windows.Forms.Button();
            this.mnuDevices = new System.Windows.Forms.MenuItem();
            this.mnuStopDetect = new System.Windows.Forms.MenuItem();
            this.groupBoxDetect = new System.Windows.Forms.GroupBox();
            this.btnStartDetect = new System.Windows.Forms.Button();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.btnPreViewPause = new System.Windows.Forms.Button();
            this.btnPreViewStop = new System.Windows.Forms.Button();
            this.btnPreViewStart = new System.Windows.Forms.Button();
            this.menuVProperties = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBoxSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptured1)).BeginInit();
            this.groupBoxDetect.SuspendLayout();
            this.groupBoxPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();

            this.menuOnline.Index = 1;
            resources.ApplyResources(this.menuOnline, "menuOnline");
            this.menuOnline.Click += new System.EventHandler(this.menuOnline_Click);

            this.menuHelp.Index = 3;
            this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.mnuHelp,
                this.menuOnline,
                this.menuPurchase,
                this.menuRegister,
                this.menuContact,
                this.menuAbout});
            resources.ApplyResources(this.menuHelp, "menuHelp");

            this.mnuHelp.Index = 0;
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);

            this.menuPurchase.Index = 2;
            resources.ApplyResources(this.menuPurchase, "menuPurchase");
            this.menuPurchase.Click += new System.EventHandler(this.menuPurchase_Click);

            this.menuRegister.Index = 3;
            resources.ApplyResources(this.menuRegister, "menuRegister");
            this.menuRegister.Click += new System.EventHandler(this.menuRegister_Click);

            this.menuContact.Index = 4;
            resources.ApplyResources(this.menuContact, "menuContact");
            this.menuContact.Click += new System.EventHandler(this.menuContact_Click);

            this.menuAbout.Index = 5;
            resources.ApplyResources(this.menuAbout, "menuAbout");
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);

            this.menuOptions.Index = 2;
            resources.ApplyResources(this.menuOptions, "menuOptions");
            this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);

            this.menuStopPreview.Index = 2;
            resources.ApplyResources(this.menuStopPreview, "menuStopPreview");
            this.menuStopPreview.Click += new System.EventHandler(this.menuStopPreview_Click);

            this.mnuStartDetect.Index = 4;
            resources.ApplyResources(this.mnuStartDetect, "mnuStartDetect");
            this.mnuStartDetect.Click += new System.EventHandler(this.mnuStartDetect_Click);

            this.menuItem4.Index = 3;
            resources.ApplyResources(this.menuItem4, "menuItem4");

            resources.ApplyResources(this.groupBoxSetting, "groupBoxSetting");
            this.groupBoxSetting.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxSetting.Controls.Add(this.btnSetting);
            this.groupBoxSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Tag = "s";

            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.AutoEllipsis = true;
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnSetting_MouseMove);
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);

            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Silver;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";

            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Silver;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";

            resources.ApplyResources(this.picCaptured1, "picCaptured1");
            this.picCaptured1.BackColor = System.Drawing.SystemColors.Window;
            this.picCaptured1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picCaptured1.Name = "picCaptured1";
            this.picCaptured1.TabStop = false;

            resources.ApplyResources(this.listBoxLog, "listBoxLog");
            this.listBoxLog.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxLog_MouseClick);
            this.listBoxLog.SelectedIndexChanged += new System.EventHandler(this.listBoxLog_SelectedIndexChanged);
            this.listBoxLog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxLog_MouseMove);

            this.menuPausePre.Index = 1;
            resources.ApplyResources(this.menuPausePre, "menuPausePre");
            this.menuPausePre.Click += new System.EventHandler(this.menuPausePre_Click);

            this.mnuStartPreview.Index = 0;
            resources.ApplyResources(this.mnuStartPreview, "mnuStartPreview");
            this.mnuStartPreview.Click += new System.EventHandler(this.mnuStartPreview_Click);

            resources.ApplyResources(this.btnStopDetect, "btnStopDetect");
            this.btnStopDetect.AutoEllipsis = true;
            this.btnStopDetect.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnStopDetect.FlatAppearance.BorderSize = 0;
            this.btnStopDetect.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnStopDetect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnStopDetect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnStopDetect.Name = "btnStopDetect";
            this.btnStopDetect.UseVisualStyleBackColor = false;
            this.btnStopDetect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnStopDetect_MouseMove);
            this.btnStopDetect.Click += new System.EventHandler(this.btnStopDetect_Click);

            this.mnuDevices.Index = 1;
            this.mnuDevices.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.mnuStartPreview,
                this.menuPausePre,
                this.menuStopPreview,
                this.menuItem4,
                this.mnuStartDetect,
                this.mnuStopDetect});
            resources.ApplyResources(this.mnuDevices, "mnuDevices");

            this.mnuStopDetect.Index = 5;
            resources.ApplyResources(this.mnuStopDetect, "mnuStopDetect");
            this.mnuStopDetect.Click += new System.EventHandler(this.mnuStopDetect_Click);

            resources.ApplyResources(this.groupBoxDetect, "groupBoxDetect");
            this.groupBoxDetect.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxDetect.Controls.Add(this.btnStopDetect);
            this.groupBoxDetect.Controls.Add(this.btnStartDetect);
            this.groupBoxDetect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxDetect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxDetect.Name = "groupBoxDetect";
            this.groupBoxDetect.TabStop = false;
            this.groupBoxDetect.Tag = "s";

            resources.ApplyResources(this.btnStartDetect, "btnStartDetect");
            this.btnStartDetect.AutoEllipsis = true;
            this.btnStartDetect.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnStartDetect.FlatAppearance.BorderSize = 0;
            this.btnStartDetect.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnStartDetect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnStartDetect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnStartDetect.Name = "btnStartDetect";
            this.btnStartDetect.UseVisualStyleBackColor = false;
            this.btnStartDetect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnStartDetect_MouseMove);
            this.btnStartDetect.Click += new System.EventHandler(this.btnStartDetect_Click);

            resources.ApplyResources(this.groupBoxPreview, "groupBoxPreview");
            this.groupBoxPreview.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxPreview.Controls.Add(this.btnPreViewPause);
            this.groupBoxPreview.Controls.Add(this.btnPreViewStop);
            this.groupBoxPreview.Controls.Add(this.btnPreViewStart);
            this.groupBoxPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxPreview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Tag = "s";

            resources.ApplyResources(this.btnPreViewPause, "btnPreViewPause");
            this.btnPreViewPause.AutoEllipsis = true;
            this.btnPreViewPause.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnPreViewPause.FlatAppearance.BorderSize = 0;
            this.btnPreViewPause.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewPause.Name = "btnPreViewPause";
            this.btnPreViewPause.UseVisualStyleBackColor = false;
            this.btnPreViewPause.Click += new System.EventHandler(this.btnPreViewPause_Click);

            resources.ApplyResources(this.btnPreViewStop, "btnPreViewStop");
            this.btnPreViewStop.AutoEllipsis = true;
            this.btnPreViewStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnPreViewStop.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPreViewStop.FlatAppearance.BorderSize = 0;
            this.btnPreViewStop.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewStop.Name = "btnPreViewStop";
            this.btnPreViewStop.UseVisualStyleBackColor = false;
            this.btnPreViewStop.Click += new System.EventHandler(this.btnStopPreview_Click);

            resources.ApplyResources(this.btnPreViewStart, "btnPreViewStart");
            this.btnPreViewStart.AutoEllipsis = true;
            this.btnPreViewStart.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnPreViewStart.FlatAppearance.BorderSize = 0;
            this.btnPreViewStart.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.btnPreViewStart.Name = "btnPreViewStart";
            this.btnPreViewStart.UseVisualStyleBackColor = false;
            this.btnPreViewStart.Click += new System.EventHandler(this.btnPreViewStart_Click);

            this.menuVProperties.Index = 0;
            resources.ApplyResources(this.menuVProperties, "menuVProperties");
            this.menuVProperties.Click += new System.EventHandler(this.menuVProperties_Click);

            this.mnuExit.Index = 1;
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);

            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.menuVProperties,
                this.mnuExit});
            resources.ApplyResources(this.menuItem1, "menuItem1");

            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.menuItem1,
                this.mnuDevices,
                this.menuOptions,
                this.menuHelp});

            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);

            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;

            this.panel1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.CausesValidation = false;
            this.panel1.Name = "panel1";

            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;

            this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBoxSetting);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.picCaptured1);
            this.Controls.Add(this.listBoxLog);
            this.Controls.Add(this.groupBoxDetect);
            this.Controls.Add(this.groupBoxPreview);
            this.Menu = this.mainMenu;
            this.Name = "Local";
            this.Load += new System.EventHandler(this.Local_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Local_FormClosing);
            this.Resize += new System.EventHandler(this.Local_Resize);
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptured1)).EndInit();
            this.groupBoxDetect.ResumeLayout(false);
            this.groupBoxDetect.PerformLayout();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Defination of 'Help' MenuItem And Custom Functions.

        private System.Windows.Forms.MenuItem menuOnline;
        private System.Windows.Forms.MenuItem menuHelp;
        private System.Windows.Forms.MenuItem menuPurchase;
        private System.Windows.Forms.MenuItem menuRegister;
        private System.Windows.Forms.MenuItem menuContact;
        private System.Windows.Forms.MenuItem menuAbout;

        #region 限制免费版使用的时间

        /// <summary>
        /// Enumerates the video input devices; VideoOn picks one by index from its
        /// VideoInputDevices list.
        /// </summary>
        private Filters filters=new Filters();

        /// <summary>
        /// integer indictes how many days limited to use.
        /// </summary>
        int limitdays = 30;
        /// <summary>
        /// On the first unregistered run it stores today's date; later runs measure whole days
        /// since then. ToShortDateString writes the date and DateTime.Parse reads it back, both in
        /// the current culture. Example: 32 days after the stored date, 32 &gt;= 30, so the
        /// register dialog opens modally with the title "There are remaining days: -2", and the
        /// window title becomes "Close".
        /// </summary>
        private void limit()
        {
            Registhelper h = new Registhelper();
            #region
            string installingdate = h.getInstallingdate();
            #endregion

            if (installingdate == null)
            {
                h.writeInstallingdate(DateTime.Today.Date.ToShortDateString());

            }

            else
            {
                DateTime dt = DateTime.Parse(installingdate);
                TimeSpan ts = DateTime.Today - dt;

                int days = ts.Days;
                int totaldays = (int)ts.TotalDays;
                
                if (totaldays >= limitdays)
                {
                    frmRegister f = new frmRegister();
                    f.Text = "There are remaining days: " + (limitdays - days);
                    f.ShowDialog();

                    this.Text = "Close";
                }

            }

        }

        #endregion


        /// <summary>
        /// Process.Start with a web address hands it to the shell's default browser.
        /// </summary>
        private void menuOnline_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.camera-monitor.example/help/index.html");
        }

        private void menuPurchase_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.regnow.com/softsell/nph-softsell.cgi?item=PRODUCT_ID");
        }

        private void menuRegister_Click(object sender, System.EventArgs e)
        {
            // Shown modeless, unlike the modal dialog that limit opens when the trial has run out.
            frmRegister frmRegMain = new frmRegister();
            frmRegMain.Show();
        }

        private void menuContact_Click(object sender, System.EventArgs e)
        {
            // A mailto address opens the default mail client through the shell.
            System.Diagnostics.Process.Start("mailto:support@camera-monitor.example");
        }

        private void menuAbout_Click(object sender, System.EventArgs e)
        {
            About about = new About();
            about.Show();
        }

        #endregion

        #region Defination of 'Options' MenuItem And Custom Functions.

		
		/// <summary>
		/// Every option is held as text; flags are compared with the literal strings "True" and
		/// "False", so other spellings count as neither.
		/// </summary>
		private string strLocal;
		private string strDevice;
		private int intDevice;
		private string strSensitivity;
		private string strSoundEnable;
		private string strSoundAlam;
		private string strIsSoundChoose;
		private string strSoundfrom;
		private string strVol;
		private string strIsSnapshot;
		private string strSaveto;
		private string appPath;    
        
        /// <summary>
        /// Get Option Setttings.
        /// </summary>
		private void GetSettings() {
            Registhelper hs = new Registhelper();

            strLocal = hs.GetOption("Local");

            strDevice = hs.GetOption("Device");
            if (strDevice.Length == 0)
                intDevice = 0;
            else
                intDevice = int.Parse(strDevice);

            strSensitivity = hs.GetOption("Sensitivity");
            if(strSensitivity=="")
                strSensitivity="10";

            strSoundEnable = hs.GetOption("SoundEnable");
            if(strSoundEnable=="")
                strSoundEnable="True";
            
            strSoundAlam = hs.GetOption("SoundAlam");
            if (strSoundAlam =="")
                strSoundAlam = "Dog";

            strIsSoundChoose = hs.GetOption("IsSoundChoose");
            if (strIsSoundChoose == "")
                strIsSoundChoose="False";

            strSoundfrom = hs.GetOption("Soundfrom");

            strVol = hs.GetOption("Vol");
            if (strVol == "")
                strVol = "100";

            strIsSnapshot = hs.GetOption("IsSnapshot");
            if (strIsSnapshot == "")
                strIsSnapshot = "True";

            strSaveto = hs.GetOption("Saveto");
            if(strSaveto=="")
                strSaveto = appPath+"\\save\\";

            // A configured folder that no longer exists falls back to the save folder under
            // appPath; an existing one gets a trailing backslash so file names can be appended.
            if(!Directory.Exists(strSaveto))
                strSaveto = appPath+"\\save\\";
            else
                strSaveto=strSaveto+"\\";

            // Creates the fallback folder even when another folder is configured, so the fallback
            // path always exists.
            if(!Directory.Exists(appPath+"\\save\\") )
                Directory.CreateDirectory(appPath+"\\save\\");

        }
        


		

		

        private void menuOptions_Click(object sender, EventArgs e)
        {
            btnSetting_Click(null, null);
        }


        /// <summary>
        /// The Enabled check makes repeated calls harmless while preview runs, which matters
        /// because Load, the menu and detection start all call this method.
        /// </summary>
        private void btnPreViewStart_Click(object sender, EventArgs e)
        {
            if (btnPreViewStart.Enabled == false)
                return;
            GetSettings();
            
            VideoOn(intDevice);

            btnPreViewStart.Enabled  = false;
            btnPreViewStop.Enabled = btnPreViewPause.Enabled  = true;
            menuStopPreview.Checked = menuPausePre.Checked = false;
            mnuStartPreview.Checked = true;

        }

        /// <summary>
        /// Execute start preview action.
        /// </summary>
        /// 
        
        /// <param name="intDevice"></param>
        private void VideoOn(int intDevice)
        {

            // Without a device it only warns; the buttons below are still toggled.
            int numCam = filters.VideoInputDevices.Count;
            if (numCam == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please insert a Web Camera first,And restart this application!");
                return;
            }
            // An out-of-range saved index, such as 3 when only two cameras exist, falls back to
            // the first device.
            if (intDevice > numCam - 1 || intDevice < 0)
                intDevice = 0;
            if (intDevice < 0)
                intDevice = 0;

            // CaptureDone is subscribed before GrapImg is called, and the capture renders into
            // panel1.
            this.capture = new Capture(filters.VideoInputDevices[intDevice], null);
            this.capture.PreviewWindow = panel1;
            this.capture.FrameEvent2 += new Capture.HeFrame(CaptureDone);
            this.capture.GrapImg();

        }

        /// <summary>
        /// Receives each frame from the capture and stores it in pictureBox. The pause, detection
        /// start and timer code all read pictureBox.Image as the current frame.
        /// </summary>
        private void CaptureDone(System.Drawing.Bitmap e)
        {
            this.pictureBox.Image = e;
        }
		
		
		/// <summary>
		/// Stops only the timer-driven comparison; preview keeps running and its buttons become
		/// usable again.
		/// </summary>
		private void btnStopDetect_Click(object sender, EventArgs e)
		{
            timer2.Enabled = false;
            groupBoxPreview.Enabled = true;
            btnStartDetect.Enabled = mnuStopDetect.Checked = true; ;
            btnStopDetect.Enabled = false;
            mnuStartDetect.Checked = false;
		}
		
		 

        /// <summary>
        /// Stops the capture without disposing it; the next start creates a new Capture in VideoOn.
        /// Stopping the timer here also ends detection when preview stops.
        /// </summary>
        private void btnStopPreview_Click(object sender, EventArgs e)
        {
            btnPreViewStart.Enabled = menuStopPreview.Checked = true;
            btnPreViewStop.Enabled = btnPreViewPause.Enabled  = mnuStartPreview.Checked =  menuPausePre.Checked =false;

            timer2.Enabled = false;

            if (this.capture != null)
            {
                this.capture.Stop();
                panel1.BackgroundImage = null;
                this.capture.PreviewWindow = null;
            }
            panel1.BackgroundImage = null;
        }

        /// <summary>
        /// Freezes the current frame as panel1's background. The frame is detached from pictureBox
        /// first, preview is stopped, and then the frame is copied into a new bitmap of the same
        /// size and pixel format. Graphics.FromImage cannot draw into indexed pixel formats, so
        /// this needs a non-indexed frame.
        /// </summary>
        private void btnPreViewPause_Click(object sender, EventArgs e)
        {

            if (btnPreViewPause.Enabled == false) 
                return;
            
            timer2.Enabled = false;

            if (pictureBox.Image == null)
                return ;
            bmpBox = (Bitmap)pictureBox.Image;
            // If PictureBox does not release the picture, how can I draw on the panel1 surface?
            pictureBox.Image = null ;

            btnStopPreview_Click(null, null);


            Bitmap image = new Bitmap(bmpBox.Width, bmpBox.Height, bmpBox.PixelFormat);
            Graphics g = Graphics.FromImage(image);
            g.DrawImage(bmpBox,0,0);
            
            panel1.BackgroundImage = image ;
            g.Dispose();
            bmpBox.Dispose();

            // Both Start and Stop are left enabled so the user can resume or clear the frozen
            // image.
            btnPreViewStart.Enabled = btnPreViewStop.Enabled  = true;
            btnPreViewPause.Enabled = false ;
            menuStopPreview.Checked = false ;
            menuPausePre.Checked =  true;
            mnuStartPreview.Checked = false;

        }



        /// <summary>
        /// Display property page of the video capture device onto the form.
        /// </summary>
        /// 
        private void menuVProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any failure, including no capture having been started yet, is caught and shown
                // in a message box.
                capture.PropertyPages[0].Show(this);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Unable display property page. Please submit a bug report.\n\n" + exception.Message + "\n\n" + exception.ToString());
            }
        }


        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void mnuStartPreview_Click(object sender, System.EventArgs e)
        {
            btnPreViewStart_Click(0, null);
        }

        private void menuStopPreview_Click(object sender, System.EventArgs e)
        {
            btnStopPreview_Click(null, null);
        }

        private void menuPausePre_Click(object sender, System.EventArgs e)
        {
            btnPreViewPause_Click(null, null);
        }
        #endregion


		/// <summary>
		/// Preview and detection are stopped before the modal options dialog so the device is free
		/// while settings change; neither is restarted afterwards.
		/// </summary>
		private void btnSetting_Click(object sender, System.EventArgs e)
		{
            btnStopPreview_Click(null, null);
            btnStopDetect_Click(null, null);
            

			FrmOption Formop=new FrmOption();
           
			Formop.ShowDialog();
		}


        private void Local_Load(object sender, System.EventArgs e)
        {
            #region Set the "Detecting?" whether started or not.
            GetSettings();
            btnPreViewStart_Click(null, null);
            #endregion
        }

        /// <summary>
        /// Releases the capture whenever the form closes, then ends the application unless the
        /// close came from Application.Exit itself.
        /// </summary>
        private void Local_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            if (this.capture != null)
            {
                this.capture.Stop();
                this.capture.Dispose();
            }
            // Mono's Application.Exit raises FormClosing again, with this reason; it must not recurse.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();

        }



        /// <summary>
        /// Starts preview if it is not running, then seeds picCaptured1 with the current frame. It
        /// disables the preview buttons so preview cannot be stopped mid-detection, and enables
        /// timer2, whose ticks drive the comparison.
        /// </summary>
        private void btnStartDetect_Click(object sender, EventArgs e)
        {
            GetSettings();
            //Execute 'Start Preview' action.
            if(btnPreViewStart.Enabled==true)
                btnPreViewStart_Click(null, null);
            
            //This element is setted for comparing whether have any changing on the picture.
            picCaptured1.Image = pictureBox.Image;


            //Actions dealing.
            groupBoxPreview.Enabled=false;
            timer2.Enabled=true;
            btnStartDetect.Enabled=false;
            btnStopDetect.Enabled=true;
            mnuStartDetect.Checked=true;
            mnuStopDetect.Checked = false;

        }

		#region Methods   On Timer Time
		/// <summary>
		/// Copies the current frame through a GDI bitmap handle so box1 is a separate bitmap from
		/// the one the capture keeps replacing. Image.FromHbitmap makes its own copy, so the handle
		/// is deleted right after. The previous box1 is disposed first.
		/// </summary>
		private void takephoto1()
		{
			pictureBox1.Image=pictureBox.Image;
			hBitmap1 = ((Bitmap)this.pictureBox1.Image).GetHbitmap();	// no dispose will run out memory
			this.pictureBox1.Image = Image.FromHbitmap(hBitmap1);
			if(box1!=null)box1.Dispose();
			this.box1=(Bitmap)this.pictureBox1.Image;
			pictureBox1.Image=null;
			DeleteObject(hBitmap1);
			
		}

		private void takephoto2()
		{
			pictureBox2.Image= pictureBox.Image;
			
			// fromhandle() must need the bitmap handle to create so need explicit to change like this. 
			hBitmap2 = ((Bitmap)this.pictureBox2.Image).GetHbitmap();	// no dispose will run out memory
			this.pictureBox2.Image = Image.FromHbitmap(hBitmap2);
			// picture2 keeps the full-size frame for display and snapshots, because zominbox2
			// replaces box2 with a thumbnail; both of the last pass are released here.
			if(box2!=null)box2.Dispose();
			if(picture2!=null)picture2.Dispose();
			box2=this.picture2=(Bitmap)this.pictureBox2.Image;
			pictureBox2.Image=null;
			DeleteObject(hBitmap2);
			
		}

		/// <summary>
		/// Reentrancy guard shared with timer2_Tick; while a comparison runs, ticks return at once.
		/// </summary>
		public bool workingFinished=true;
		private int differencePercent=10;
		/// <summary>
		/// Compares the two shrunken frames pixel by pixel, skipping the one-pixel border. A pixel
		/// counts when its mean RGB difference is over 30. Counted pixels are banked in groups of
		/// five and the counter never resets, so the total is the count rounded down to a multiple
		/// of 5. Example: 640x480 frames shrink to 192x144, which is 27648 pixels. With 3203
		/// changed pixels, totalCompare is 3200 and percent is 3200/27648*800, about 92.6. With the
		/// default Sensitivity of 10 the limit is 90, so motion is reported.
		/// </summary>
		private void working()
		{
			if(workingFinished==false)return;
			workingFinished=false;
			zominbox1();
			zominbox2();

			int width = box1.Width;
			int height = box1.Height;
			int colorSensit=30;
			int totalCompare=0;
			int continuous=0;
			int continuousLimit=5;
			// Higher Sensitivity lowers the limit: Sensitivity 10 needs a percent over 90, and
			// Sensitivity 60 needs a percent over 40.
			differencePercent=100-int.Parse(strSensitivity);
			int step=1;
			for (int x =1 ;x < width-1 ;x+=step)
			{
				for(int y=1;y<height-1;y+=step)
				{
					// Pixel: 給予一個Point可以得到其值,即Get该点的颜色:
					Color cl1 = box1.GetPixel(x,y);
					int R1 = cl1.R;  int G1 = cl1.G;  int B1 = cl1.B;

					Color cl2 = box2.GetPixel(x,y);
					int R2 = cl2.R;  int G2 = cl2.G;  int B2 = cl2.B;
					int dr=System.Math.Abs(R2-R1);
					int dg=System.Math.Abs(G2-G1);
					int db=System.Math.Abs(B2-B1);
					if((dr+dg+db)/3>colorSensit)
					{
						continuous++;
					}
					if(continuous==continuousLimit)
					{
						totalCompare=totalCompare+continuous;
						continuous=0;
					}
				}
			}
	
			float all=width*height;
			float percentScale=800;
			float percent=totalCompare/all*percentScale;
			// Because percent is capped at 100, the louder branch below, which needs at least
			// twice the limit, is reachable only when the limit is 50 or less, that is Sensitivity
			// at least 50.
			if(percent >100)percent=100;

			if(percent>differencePercent)
			{
				picCaptured1.Image=(Bitmap)picture2.Clone();

				// The timestamp has one-second resolution, so at most one sound and one snapshot
				// per second; a second detection within the same second only updates picCaptured1.
				strCaptime=System.DateTime.Now.ToString ("yyyyMMddHHmmss");
				if(strCaptime!=strLastCaptime)
				{
				if(percent>=differencePercent*2)	// image significant different detect 2 times.
				{
                    play_bigsound();

					if(strIsSnapshot=="True")saveastime();
				}
				else{play_smallsound();};
				}

				strLastCaptime=strCaptime;


			}




			
			// Re-enabling the timer and clearing takephotoFinished restarts the two-tick cycle in
			// timer2_Tick for the next pair of frames.
			workingFinished=true;
			timer2.Enabled=true;
			takephotoFinished=false;
        }


        //The three images are to be used in to find the different part.
        public Bitmap box1;
        /// <summary>
        /// Shrunk to a thumbnail by zominbox2 before comparison, while picture2 keeps the full
        /// frame.
        /// </summary>
        public Bitmap box2;
        private Bitmap bmpBox;
        IntPtr hBitmap1;
        IntPtr hBitmap2;
        Bitmap picture2 ;
        System.Drawing.Image.GetThumbnailImageAbort myCallback;
        /// <summary>
        /// Set when the second frame of a pair is taken and cleared at the end of working; while
        /// set, ticks do nothing.
        /// </summary>
        bool takephotoFinished = false;
        int mywidth;
        int myheight;
        string strCaptime;
        string strLastCaptime;
        /// <summary>
        /// Alternates between 1 and 2 so consecutive ticks fill box1 and then box2.
        /// </summary>
        int takewhichone = 1;
        /// <summary>
        /// Thumbnail scale for comparison: 640x480 becomes 192x144, which cuts GetPixel calls to
        /// about 9% of the full frame.
        /// </summary>
        double scal = 0.3;


        /// <summary>
        /// Saves a copy of the full frame as strSaveto plus the yyyyMMddHHmmss stamp plus ".jpg".
        /// The current time is drawn in 20-point bold black at the top-left. Only the bare file
        /// name is added to the log, and the click handler joins it with strSaveto again, so
        /// entries stop opening if the save folder changes.
        /// </summary>
        private void saveastime()
        {
            string filenamecapime = strSaveto;

            if (Directory.Exists(strSaveto))
                filenamecapime = strSaveto;

            filenamecapime = filenamecapime + strCaptime + ".jpg";
            
            Bitmap picture3  = (Bitmap)picture2.Clone();

            Graphics g = Graphics.FromImage(picture3);
            DateTime t = DateTime.Now;
            string tstring =t.ToString("HH:mm:ss dd-MM-yyyy");
            Font font = new Font(this.Font.Name, 20, FontStyle.Bold);
            g.DrawString(tstring, font, Brushes.Black, 0, 0);
            picture3.Save(filenamecapime, System.Drawing.Imaging.ImageFormat.Jpeg);
            g.Dispose();
            font.Dispose();
            picture3.Dispose();
            
            listBoxLog.Items.Add(strCaptime + ".jpg");

            picture2.Dispose();
        }

        /// <summary>
        /// Replaces box1 with a 30% thumbnail and disposes the full-size frame, so after this call
        /// box1 is only the small copy.
        /// </summary>
        public void zominbox1()
        {
            mywidth=(int)(box1.Width*scal);
            myheight = (int)(box1.Height*scal);

            myCallback = new Image.GetThumbnailImageAbort(abort);
            Bitmap frame = box1;
            box1=(Bitmap)box1.GetThumbnailImage(mywidth,myheight,myCallback,IntPtr.Zero);
            frame.Dispose();

        }
        /// <summary>
        /// Sized from picture2, which is the same bitmap as box2 at this point; the full frame is
        /// not disposed here because picture2 still holds it for display and saving.
        /// </summary>
        public void zominbox2()
        {
            mywidth = (int)(picture2.Width*scal);
            myheight = (int)(picture2.Height *scal);
            Image.GetThumbnailImageAbort callback = new Image.GetThumbnailImageAbort(abort);
            box2=(Bitmap)box2.GetThumbnailImage(mywidth,myheight,callback,IntPtr.Zero);
        }


        /// <summary>
        /// Frees the GDI bitmap handles made by GetHbitmap in takephoto1 and takephoto2.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        
        /*
         * 
         * 
         * SND_ASYNC:程序将声音文件读入缓存,然后从此缓存中发声,所以播放的声音不长时异步执行该函数。如果是播放比较长的声音，那么第一次的时间会比较 长，然后开始播放！以后的不会。还有函数执行完后也不会关闭此声音，所以要使用SND_PURGE再调用一次这个函数。注意:不能和SND_SYNC一起使用。
SND_LOOP:循环播放声音文件。必须和SND_ASYNC一起使用。
SND_MEMORY:播放载入到内存中的声音文件。
SND_NODEFAULT:不播放默认声音。如果没找到文件的话程序将替代播放默认声音。如果没声明这个参数则程序将不再替代。
SND_NOSTOP:强制停止声音的播放。
SND_NOWAIT:如果驱动正忽于，程序将不发出声音。
SND_PURGE:停止一个SND_ASYNC声音，如果没有，那么停止所有声音的播放。
SND_RESOURCE:pszSound参数指向资源中的一个声音文件。参看MSDN揭示的指的了解资源清单。
SND_SYNC:程序开始播放声音文档，在声音播放完后函数才会返回。
uFlags参数除以下组合外不能进行其它组合：
SND_ASYNC | SND_LOOP:异步循环播放，该标志等价于：SND_ASYNC | SND_LOOP | SND_MEMORY
SND_ASYNC | SND_NODELAUT:异步播放，如果没找到声音文件不播放默认声音。
SND_ASYNC | SND_NOSTOP:如果系统有声音文件在播放，则此声音文件不会播放。函数调用后始刻返回。
SND_ASYNC | SND_NOWAIT:异步播放，但如果驱动器忽忙则程序不能发声。
SND_LOOP | SND_MEMORY:循环播放声音。该参数必需与SND_ASYNC一起使用
SND_RESOURCE SND_MEMORY:播放载入到内存中的资源
 * 
         */
        [DllImport("winmm.dll")]
        public static extern bool sndPlaySound(
            string FileName,    //声音文件名称
            int fuSound  //sndPlaySound功能参数
            );

        /// <summary>
        /// Nothing plays when SoundEnable is "False". A user-chosen file takes priority when
        /// IsSoundChoose is "True". Otherwise the alarm name selects a bundled file, and unknown
        /// names fall back to the dog sound. Flag 1 is SND_ASYNC, so the call returns while the
        /// sound plays.
        /// </summary>
        private void play_bigsound()
        {

            if (strSoundEnable == "False")
                return;
            if(strIsSoundChoose=="True")
            {
                sndPlaySound(
                    strSoundfrom, // 声音文件名称
                    1
                    );
                return;
            }
            //Play with using the default sound source.
            switch (strSoundAlam)
            {
                // The relative paths resolve against the current working directory, not the
                // executable's folder.
                case "Dog":
                    //播放source\dog1.wav
                    sndPlaySound(
                        "source//dog1.wav", // 声音文件名称
                        1  // no wait for the program running on.
                        );
                    break;
                case "Laughing":
                    sndPlaySound(
                        "source//laugh.wav", // 声音文件名称
                        1
                        );
                    break;
                case "Police":
                    sndPlaySound(
                        "source//police.wav", // 声音文件名称
                        1
                        );
                    break;
                default:
                    sndPlaySound(
                        "source//dog1.wav", // 声音文件名称
                        1
                        );
                    break;
            }
        }

        /// <summary>
        /// Marks smaller changes with a fixed sound under the same SoundEnable switch; the
        /// custom-file option does not apply here.
        /// </summary>
        private void play_smallsound()
        {

            if (strSoundEnable == "False")
                return ;

            sndPlaySound(
                "source//mail.wav", // 声音文件名称
                1
                );
        }




        /// <summary>
        /// Supplied as the delegate GetThumbnailImage requires.
        /// </summary>
        public bool abort()
        {
            return true;
        }



        #region Local Methods
        /// <summary>
        /// Drives detection in two steps 500 ms apart: the first tick captures box1, and the next
        /// captures box2, stops the timer and runs working synchronously. Ticks are ignored while
        /// no frame has arrived or a comparison is under way.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {

            if (workingFinished==false)return;

            if(pictureBox.Image==null)return;

            if (takephotoFinished == false)
            {
                if (takewhichone == 1)
                {
                    takephoto1();
                    takewhichone = 2;
                    return;
                }

                takephoto2();
                takephotoFinished = true;
                timer2.Enabled = false;
                takewhichone = 1;

                working();
            }
        }
        #endregion

		/// <summary>
		/// Opens the selected snapshot with its default viewer, silently doing nothing if the file
		/// is no longer in strSaveto.
		/// </summary>
		private void listBoxLog_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(listBoxLog.Items.Count==0)
				return;
			if(listBoxLog.SelectedItem==null)
				return;
			string filename=listBoxLog.SelectedItem.ToString();
			if(filename=="")
				return;
			if(!File.Exists(strSaveto+filename))
				return;
			System.Diagnostics.Process.Start(strSaveto+filename);
		}

		private void listBoxLog_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		#endregion

		#region 对象定义，关于时间提示条： to add more time for a search then to solve searching too quickly , even can't get the first edge point.

		/// <summary>
		/// Sets the same tooltip text on every mouse move over the button.
		/// </summary>
		private void btnStartDetect_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			toolTip1.SetToolTip( this.btnStartDetect, "Start Detect" );
		}

		private void btnStopDetect_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			toolTip1.SetToolTip( this.btnStopDetect, "Stop Detect" );
		}

		private void btnSetting_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			toolTip1.SetToolTip( this.btnSetting, "Change Settings" );
		}
		 

		private void listBoxLog_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			toolTip1.SetToolTip( this.listBoxLog, "Click to preview." );
		}
		#endregion
		/// <summary>
		/// Keeps a 10-pixel gap between the preview panel and the log and detect controls. Example:
		/// with listBoxLog.Top 20, groupBoxDetect.Top 400 and Height 60, the panel becomes 390 high
		/// and the log 390+60-20+20 = 450.
		/// </summary>
		private void Local_Resize(object sender, EventArgs e)
		{

			panel1.Width =listBoxLog.Left-10;
			panel1.Height =groupBoxDetect.Top-10;
			listBoxLog.Height=panel1.Height+groupBoxDetect.Height-listBoxLog.Top+20;
		}

		private void mnuStartDetect_Click(object sender, EventArgs e)
		{
			btnStartDetect_Click(null,null);
		}

		private void mnuStopDetect_Click(object sender, EventArgs e)
		{
			btnStopDetect_Click(null,null);
		}

		private void mnuHelp_Click(object sender, EventArgs e)
		{
            System.Diagnostics.Process.Start("Help.chm");
		}
	}
}
