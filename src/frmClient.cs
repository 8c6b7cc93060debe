/*
 * Runs a Windows Forms client that receives camera frames as UDP datagrams, shows them, and sounds
 * alarms and saves snapshots when two frames taken on consecutive timer2 ticks differ enough.
 * Starting preview binds a UdpClient to the configured port, and timerIPVideo launches one worker
 * thread at a time that decodes a datagram and hands the image to the UI thread. Detection copies
 * the displayed frame into box1 on one tick and into box2/picture2 on the next, then working
 * shrinks both, counts changed pixels and picks a small or big alarm. GetSettings rereads every
 * option from Registhelper each time preview or detection starts. The constructor runs a
 * registration check with a trial-day limit before opening the options dialog.
 */
using System;
using DirectX.Capture;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// Summary description for frmClient.
    /// </summary>
    public class frmClient : Form
    {
        private Filters filters = new Filters();
        /// <summary>
        /// Trial length in days; limit() compares the days elapsed since the stored install date
        /// against it.
        /// </summary>
        private int limitdays = 30;
        public System.Windows.Forms.Timer timerIPVideo;
        private string strIPcam;
        private string strIPAddress;
        private string strPort;
        private string strFrame;
        private int intPort;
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
        /// Holds the frame taken from pictureBox during a pause until it has been copied and
        /// disposed.
        /// </summary>
        private Bitmap bmpBox;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxSetting;
        private Button btnSetting;
        public MainMenu mainMenu;
        private MenuItem menuOnline;
        private MenuItem menuHelp;
        private MenuItem menuOptions;
        private MenuItem menuAbout;
        private MenuItem menuContact;
        private MenuItem menuPurchase;
        private MenuItem menuRegister;
        private MenuItem menuStopPreview;
        private Label label6;
        private Label label5;
        private MenuItem mnuStartDetect;
        private MenuItem mnuStopDetect;
        private GroupBox groupBoxDetect;
        private Button btnStopDetect;
        private Button btnStartDetect;
        private ListBox listBoxLog;
        private System.Windows.Forms.Timer timer2;
        private PictureBox picCaptured1;
        private PictureBox pictureBox1;
        /// <summary>
        /// Frames compared by working(): box1 comes from the first timer2 tick and box2 from the
        /// second, and each is replaced by a thumbnail before comparison.
        /// </summary>
        public Bitmap box1;
        public Bitmap box2;
        /// <summary>
        /// GDI bitmap handles created by GetHbitmap in takephoto1/2; each is released with
        /// DeleteObject once Image.FromHbitmap has built a managed bitmap from it.
        /// </summary>
        private IntPtr hBitmap1;
        private IntPtr hBitmap2;
        private MenuItem menuPausePre;
        private MenuItem mnuStartPreview;
        private MenuItem mnuDevices;
        private PictureBox pictureBox2;
        private System.Drawing.Bitmap picture2;
        private System.Drawing.Image.GetThumbnailImageAbort myCallback;
        /// <summary>
        /// Cleared while working() runs; getPicture and timer2_Tick return at once while it is
        /// false, so no frames arrive or are captured during a comparison.
        /// </summary>
        public bool workingFinished = true;
        private bool takephotoFinished = false;

        private int mywidth;
        private int myheight;
        /// <summary>
        /// Either 1 or 2: which of box1/box2 the next timer2 tick fills.
        /// </summary>
        private int takewhichone = 1;
        /// <summary>
        /// Recomputed in working() as 100 minus the sensitivity setting.
        /// </summary>
        private int differencePercent = 10;
        private GroupBox groupBoxPreview;
        private Button btnPreViewPause;
        private Button btnPreViewStop;
        private Button btnPreViewStart;
        private MenuItem mnuExit;
        private MenuItem menuItem1;
        /// <summary>
        /// Thumbnail scale used for comparison: a 640x480 frame becomes 192x144, which cuts the
        /// GetPixel work by about eleven times.
        /// </summary>
        private double scal = 0.3;

        /// <summary>
        /// Second-resolution time stamps (yyyyMMddHHmmss); an alarm fires only when strCaptime
        /// differs from the last detection's, and the same string names the snapshot file.
        /// </summary>
        private string strCaptime;
        private string strLastCaptime;
        public UdpClient udpClient;
        /// <summary>
        /// Stream behind the latest decoded frame; it is kept open because an Image built by
        /// Image.FromStream needs its stream for its lifetime, and it is disposed when the form
        /// closes.
        /// </summary>
        System.IO.MemoryStream mem2;
        /// <summary>
        /// Worker running getPicture; timerIPVideo_Tick starts a new one only after this one has
        /// ended.
        /// </summary>
        private System.Threading.Thread threadTestConnect;
        private MenuItem menuItem4;
        private ToolTip toolTip1;
        private PictureBox pictureBox;
        private MenuItem mnuHelp;

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// Called with 1 (SND_ASYNC), so the sound starts and the call returns without waiting for
        /// it to finish.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern bool sndPlaySound(
            string FileName,  // 歌曲文件路徑
            int fuSound   // 播放方式代碼
            );

        
        /// <summary>
        /// Builds the controls, marks the title of an unregistered copy and enforces the trial,
        /// then opens the options dialog at once through menuOptions_Click.
        /// </summary>
        public frmClient()
        {
            InitializeComponent();

            appPath = System.IO.Directory.GetCurrentDirectory().ToString();
            Registhelper reghelper = new Registhelper();
            // Registedcheck returns "1" for a registered copy; any other value takes the trial
            // path.
            string registercheck = reghelper.Registedcheck();
            if (registercheck == "1")
            {


                this.Text = this.Text; 
                
            }
            else
            {
                this.Text = this.Text + " (Unregistered Version)"; 
                limit();
            }

            // udpClient is still null here, so the stop-preview call on this path throws and its
            // empty catch absorbs the exception.
            menuOptions_Click(null, null);

        }

        /// <summary>
        /// On the first unregistered run this stores today's date and returns; later runs parse
        /// that date and return while fewer than limitdays whole days have passed. Otherwise the
        /// register dialog opens modally with limitdays minus the elapsed days in its title
        /// (installed 35 days ago gives -5), and the form title then becomes "Close".
        /// </summary>
        private void limit()//付費用軟體
        {
            Registhelper reghelper = new Registhelper();
            string startdate = reghelper.getInstallingdate();
            if (startdate == null)
            {
                // The date is stored in the current culture's short format, and DateTime.Parse
                // below reads it back with that same culture.
                reghelper.writeInstallingdate(System.DateTime.Today.Date.ToShortDateString());
                return;
            }

            DateTime dt = DateTime.Parse(startdate);
            TimeSpan ts = DateTime.Today - dt;

            if ((int)ts.TotalDays < limitdays)
                return;

            //forget to register
            frmRegister registerform = new frmRegister();
            registerform.Text = "There are remaining days: " + (limitdays - ts.Days);
            registerform.ShowDialog();
            this.Text = "Close";
        }
        
        /// <summary>
        /// Loads every option into the string fields, substituting a default where the stored value
        /// is empty: port 1026, 20 frames, sensitivity 10, sound on with the Dog alarm, volume 100
        /// and snapshots on. Numbers stay strings and are parsed where they are used, so a
        /// non-numeric Port throws here, while a non-numeric Frame or Sensitivity throws later.
        /// </summary>
        private void GetSettings()
        {
            Registhelper regebase = new Registhelper();
            //IP address
            strIPAddress = regebase.GetOption("IPAddress");

            strPort = regebase.GetOption("Port");
            if (strPort.Length == 0)
                strPort = "1026";
            // intPort is the local port that UdpClient binds to in btnPreViewStart_Click.
            intPort = int.Parse(strPort);

            strFrame = regebase.GetOption("Frame");
            if (strFrame.Length == 0)
                strFrame = "20";


            strSensitivity = regebase.GetOption("Sensitivity");
            if (strSensitivity == "")
                strSensitivity = "10";
            strSoundEnable = regebase.GetOption("SoundEnable");
            if (strSoundEnable == "")
                strSoundEnable = "True";
            strSoundAlam = regebase.GetOption("SoundAlam");
            if (strSoundAlam == "")
                strSoundAlam = "Dog";
            strIsSoundChoose = regebase.GetOption("IsSoundChoose");
            if (strIsSoundChoose == "")
                strIsSoundChoose = "False";
            strSoundfrom = regebase.GetOption("Soundfrom");
            strVol = regebase.GetOption("Vol");
            if (strVol == "")
                strVol = "100";
            strIsSnapshot = regebase.GetOption("IsSnapshot");
            if (strIsSnapshot == "")
                strIsSnapshot = "True";
            strSaveto = regebase.GetOption("Saveto");            
            if (strSaveto == "")
                strSaveto = appPath + @"\save\";
            // A configured folder that no longer exists falls back to appPath\save\; an existing
            // one gets a trailing backslash so file names can be appended directly.
            if (!System.IO.Directory.Exists(strSaveto))
            {
                strSaveto = appPath + @"\save\";
            }
            else
                strSaveto += @"\";
            // The fallback folder is created on every call, whether or not it is in use.
            if (!System.IO.Directory.Exists(appPath + @"\save\"))
                System.IO.Directory.CreateDirectory(appPath + @"\save\");
        }

        private void menuOptions_Click(object sender, EventArgs e)
        {
            btnSetting_Click(null, null);
        }
         
  
        /// <summary>
        /// The Start button's enabled state serves as the not-running flag, even when this handler
        /// is reached from a menu or from btnStartDetect_Click.
        /// </summary>
        private void btnPreViewStart_Click(object sender, System.EventArgs e)
        {
            if (!btnPreViewStart.Enabled) return;

            GetSettings();
            VideoOn();
            btnPreViewStart.Enabled = false;
            btnPreViewStop.Enabled =
                btnPreViewPause.Enabled = true;
            menuStopPreview.Checked =
                menuPausePre.Checked = false;
            mnuStartPreview.Checked = true;


            // Binds a local UDP port to receive frames; the first getPicture thread starts here
            // and timerIPVideo starts the later ones.
            udpClient = new UdpClient(intPort);
            // threadTestConnect is assigned before timerIPVideo_Tick can read it, because that
            // tick is dispatched on this UI thread only after this handler returns.
            threadTestConnect = new Thread(getPicture);
            threadTestConnect.Start();
        }

        private void VideoOn()
        {
            System.Windows.Forms.MessageBox.Show("Start connect remote server camera, it will cost about 10 seconds..");
            // The interval in milliseconds comes from the frame rate: 20 gives 1000/20 = 50 ms.
            // Frame must be a positive integer, since 0 divides by zero.
            timerIPVideo.Interval = 1000 / int.Parse(strFrame);
            timerIPVideo.Enabled = true;

        }

        private void btnStopDetect_Click(object sender, EventArgs e)
        {
            timer2.Enabled = false;

            // Re-enables the preview group that btnStartDetect_Click disabled.
            groupBoxPreview.Enabled = true;
            btnStartDetect.Enabled = true;
            btnStopDetect.Enabled = false;
            mnuStartDetect.Checked = false;
            mnuStopDetect.Checked = true;

        }

        /// <summary>
        /// Resets the buttons and menus to the stopped state, halts both timers, clears the view
        /// and closes the socket. The empty catch covers a udpClient that was never created;
        /// closing also makes a Receive blocked in getPicture throw, which disables timerIPVideo.
        /// </summary>
        private void btnStopPreview_Click(object sender, EventArgs e)
        {
            btnPreViewStart.Enabled =
                menuStopPreview.Checked = true;
            btnPreViewStop.Enabled = btnPreViewPause.Enabled =
                mnuStartPreview.Checked = menuPausePre.Checked = false;
            timerIPVideo.Enabled = false;
            timer2.Enabled = false;

            pictureBox.Image = null;
            try
            {
                udpClient.Close();
            }
            catch
            {
            }
        }

        //preview-preview-preview

      

        private void btnPreViewPause_Click(object sender, System.EventArgs e)
        {
            if (!btnPreViewPause.Enabled) return;
            

            timerIPVideo.Enabled = false;
            timer2.Enabled = false;

            if (pictureBox.Image == null) return;
            // The frame is taken before the stop call below, because that call sets
            // pictureBox.Image to null.
            bmpBox = (Bitmap)pictureBox.Image;

            pictureBox.Image = null;
            btnStopPreview_Click(null, null);

            // Redrawing into a new bitmap of the same size and format gives the paused view an
            // image of its own, so the source frame can be disposed.
            Bitmap bm2 = new Bitmap(bmpBox.Width, bmpBox.Height, bmpBox.PixelFormat);
            Graphics g2 = Graphics.FromImage(bm2);
            g2.DrawImage(bmpBox, 0, 0);
            pictureBox.Image = bm2;
            g2.Dispose();
            bmpBox.Dispose();

            // Start resumes preview, and Stop stays enabled even though the socket is already
            // closed.
            btnPreViewStart.Enabled = true;
            btnPreViewStop.Enabled = true;
            btnPreViewPause.Enabled = false;
            menuStopPreview.Checked = false;
            menuPausePre.Checked = true;
            mnuStartPreview.Checked = false;
        }
 
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void mnuStartPreview_Click(object sender, EventArgs e)
        {
            btnPreViewStart_Click(0, null);
        }

        private void menuStopPreview_Click(object sender, EventArgs e)
        {
            btnStopPreview_Click(null, null);
        }

        private void menuPausePre_Click(object sender, EventArgs e)
        {
            btnPreViewPause_Click(null, null);
        }


        /// <summary>
        /// Stops preview and detection before showing the options dialog modally; the new values
        /// take effect when GetSettings runs on the next start.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            btnStopPreview_Click(null, null);
            btnStopDetect_Click(null, null);

            FrmClient_Option formoption = new FrmClient_Option();
            formoption.ShowDialog();
        }
               
        //ip camera

      
        private void timerIPVideo_Tick(object sender, EventArgs e)
        {
            // Only one getPicture worker exists at a time; a tick that arrives while the previous
            // receive is still blocked does nothing.
            if (threadTestConnect.IsAlive)
            {
                return;
            }

            threadTestConnect = new Thread(getPicture);
            threadTestConnect.Start();
        }


        /// <summary>
        /// Runs on a worker thread: it blocks in Receive until one datagram arrives, treats the
        /// whole payload as one encoded image, and posts it to pictureBox through BeginInvoke. Any
        /// failure, including a closed socket or bytes that are not an image, turns timerIPVideo
        /// off, which ends preview until it is started again.
        /// </summary>
        private void getPicture()
        {
            if (!workingFinished)
                return;

            // Receive fills in the sender's endpoint here; the value is not used afterwards.
            System.Net.IPEndPoint IP = null;

            try
            {
                byte[] bytRecIn = udpClient.Receive(ref IP);

                mem2 = new MemoryStream(bytRecIn, true);

                mem2.Read(bytRecIn, 0, bytRecIn.Length);
                // Image.FromStream reads from the current position, so the stream is rewound to
                // the start.
                mem2.Position = 0;

                // The frame is shown from the UI thread, where detection reads pictureBox.Image.
                Image frame = Image.FromStream(mem2);
                BeginInvoke((MethodInvoker)delegate { pictureBox.Image = frame; });
            }
            catch
            {
                timerIPVideo.Enabled = false;
            }
        }

        private void btnStartDetect_Click(object sender, EventArgs e)
        {
            GetSettings();
            // Detection needs live frames, so preview is started first when it is not already
            // running.
            if (btnPreViewStart.Enabled)
                btnPreViewStart_Click(null, null);

            picCaptured1.Image = pictureBox.Image;

            // Disabling the preview group keeps its buttons from pausing or stopping preview while
            // detection is on.
            groupBoxPreview.Enabled = false;
            timer2.Enabled = true;

            btnStartDetect.Enabled = false;
            btnStopDetect.Enabled = true;
            mnuStartDetect.Checked = true;
            mnuStopDetect.Checked = false;

        }

        #region 偵測移動相關程序
        /// <summary>
        /// Copies the displayed frame into box1 by way of a GDI handle. GetHbitmap followed by
        /// Image.FromHbitmap produces a bitmap separate from the one pictureBox keeps showing, and
        /// the handle is deleted once that copy exists. The previous box1 is disposed first.
        /// </summary>
        private void takephoto1()
        {
            pictureBox1.Image = pictureBox.Image;

            hBitmap1 = ((Bitmap)pictureBox1.Image).GetHbitmap();
            pictureBox1.Image = Image.FromHbitmap(hBitmap1);

            if (box1 != null)
                box1.Dispose();
            box1 = (Bitmap)pictureBox1.Image;
            pictureBox1.Image = null;

            DeleteObject(hBitmap1);
        }

        /// <summary>
        /// Does the same copying as takephoto1, into box2 and picture2; afterwards both fields
        /// refer to the new bitmap.
        /// </summary>
        private void takephoto2()
        {
            pictureBox2.Image = pictureBox.Image;

            hBitmap2 = ((Bitmap)pictureBox2.Image).GetHbitmap();
            pictureBox2.Image = Image.FromHbitmap(hBitmap2);

            // picture2 keeps the full-size frame for snapshots, while box2 is replaced by a
            // thumbnail in zominbox2; both of the last pass are released here.
            if (box2 != null)
                box2.Dispose();
            if (picture2 != null)
                picture2.Dispose();
            box2 = picture2 = (Bitmap)pictureBox2.Image;
            pictureBox2.Image = null;

            DeleteObject(hBitmap2);
        }



        /// <summary>
        /// Compares box1 and box2 after both are shrunk by scal, then sounds an alarm and saves a
        /// snapshot if the change is large enough. A pixel counts as changed when the mean of its
        /// three channel differences exceeds 30. Changed pixels move into totalCompare in groups of
        /// five, so up to four left over at the end are dropped. The percentage is totalCompare
        /// over the thumbnail area times 800, capped at 100.
        /// </summary>
        private void working()
        {
            if (!workingFinished)
                return;
            workingFinished = false;

            zominbox1();
            zominbox2();
            // These bounds come from the box1 thumbnail and are also used for GetPixel on box2, so
            // box2 must be at least as large.
            int width = box1.Width;
            int height = box1.Height;
            int y, x;
            int R1;
            int G1;
            int B1;
            int R2;
            int G2;
            int B2;

            int colorSensit = 30;

            int totalCompare = 0;

            int countSenPoint = 0;
            int interval = 5;
            // Sensitivity 10 gives a threshold of 90 and sensitivity 60 a threshold of 40, so a
            // higher sensitivity lowers the change needed.
            differencePercent = 100 - int.Parse(strSensitivity);

            Color cl1;
            Color cl2;


            int step = 1;


            // The one-pixel border is skipped: a 192x144 thumbnail gives 190x142 = 26980 compared
            // pixels.
            for (x = 1; x < width - 1; x += step)
                for (y = 1; y < height - 1; y += step)
                {
                    cl1 = box1.GetPixel(x, y);
                    R1 = cl1.R;
                    G1 = cl1.G;
                    B1 = cl1.B;
                    cl2 = box2.GetPixel(x, y);
                    R2 = cl2.R;
                    G2 = cl2.G;
                    B2 = cl2.B;


                    int dr, dg, db;


                    dr = Math.Abs(R2 - R1);
                    dg = Math.Abs(G2 - G1);
                    db = Math.Abs(B2 - B1);

                    // Example: channel differences of 40, 35 and 30 average 35 by integer
                    // division, which is above 30, so the pixel counts; differences of 30, 30 and
                    // 32 average 30 and do not count.
                    if ((dr + dg + db) / 3 > colorSensit)
                    {
                        countSenPoint++;
                    }

                    if (countSenPoint == interval)
                    {
                        totalCompare += countSenPoint;
                        countSenPoint = 0;
                    }
                }

            // Example on 192x144 = 27648 pixels: 1000 changed pixels give 1000/27648*800 ≈ 28.9
            // percent, and about 3456 or more reach 100.
            float all = width * height;
            float percent = totalCompare / all * 800;

            if (percent > 100)
                percent = 100;

            // With a threshold of 40, 50 percent plays the small sound, and 85 percent, being at
            // least 80, plays the big sound and saves a snapshot when that is enabled. Because
            // percent is capped at 100, the big alarm needs a threshold of 50 or less.
            if (percent > differencePercent)
            {
                // picCaptured1 gets a clone, so the shown capture survives the disposal of
                // picture2 in saveastime and takephoto2.
                picCaptured1.Image = (Bitmap)picture2.Clone();

                strCaptime = DateTime.Now.ToString("yyyyMMddHHmmss");
                if (strCaptime != strLastCaptime)
                {
                    if (percent >= (differencePercent * 2))
                    {
                        play_bigsound();

                        if (strIsSnapshot == "True")
                        {
                            saveastime();
                        }
                    }
                    else
                    {
                        play_smallsound();
                    }
                }
                // Set on every detection, even a silent one, so further detections within the same
                // second stay silent.
                strLastCaptime = strCaptime;
            }

            // Ends the cycle: the guard is released and timer2 restarts, so the next tick refills
            // box1.
            workingFinished = true;
            timer2.Enabled = true;
            takephotoFinished = false;
        }

        /// <summary>
        /// Saves a clone of the full-size picture2 as strCaptime.jpg in strSaveto, with the current
        /// time drawn in black at the top left in a 20-point bold face of the form's font. It then
        /// lists the file name so listBoxLog_MouseClick can open it. The once-per-second rule in
        /// working() keeps two saves from sharing a name.
        /// </summary>
        private void saveastime()
        {
            string imgpath = strSaveto;

            if (Directory.Exists(strSaveto))
                imgpath = strSaveto;
            imgpath = imgpath + strCaptime + ".jpg";
            Bitmap picture3 = (Bitmap)picture2.Clone();

            Graphics g = Graphics.FromImage(picture3);

            string nowshow = DateTime.Now.ToString("HH:mm:ss dd-MM-yyyy");
            Font f = new Font(Font.Name, 20, FontStyle.Bold);

            g.DrawString(nowshow, f, Brushes.Black, 0, 0);
            picture3.Save(imgpath, ImageFormat.Jpeg);
            g.Dispose();
            f.Dispose();
            picture3.Dispose();

            listBoxLog.Items.Add(strCaptime + ".jpg");

            picture2.Dispose();
        }


        /// <summary>
        /// Replaces box1 with a thumbnail scaled by scal and disposes the full-size frame it came
        /// from. The sizes are truncated, so a width of 641 gives 641*0.3 = 192.3, which becomes
        /// 192.
        /// </summary>
        public void zominbox1()
        {
            mywidth = (int)(box1.Width * scal);
            myheight = (int)(box1.Height * scal);
            myCallback = new Image.GetThumbnailImageAbort(abort);

            //added 2005/11/27 for zooming
            Bitmap frame = box1;
            box1 =
                (Bitmap)box1.GetThumbnailImage(mywidth, myheight, myCallback, IntPtr.Zero);
            frame.Dispose();
        }

        /// <summary>
        /// Replaces box2 with a thumbnail sized from picture2 without disposing the old box2,
        /// because that bitmap is still picture2 and is needed at full size for the snapshot.
        /// </summary>
        public void zominbox2()
        {

            mywidth = (int)(picture2.Width * scal);
            myheight = (int)(picture2.Height * scal);
            Image.GetThumbnailImageAbort myCallback2 = new Image.GetThumbnailImageAbort(abort);

            //added 2005/11/27 for zooming
            box2 = (Bitmap)box2.GetThumbnailImage(mywidth, myheight, myCallback2, IntPtr.Zero);
        }

        /// <summary>
        /// Does nothing when sound is off. A chosen custom file in strSoundfrom takes precedence
        /// over the built-in alarms, and an unknown alarm name falls back to the dog sound. The
        /// built-in paths are relative to the current directory.
        /// </summary>
        private void play_bigsound()
        {
            if (strSoundEnable == "False") return;
                       
            if (strIsSoundChoose == "True" )
            {
                sndPlaySound(strSoundfrom, 1);
                return;
            }
            
            switch (strSoundAlam)
            {
                case "Dog":
                    sndPlaySound(@"source//dog1.wav", 1);
                    break;

                case "Laughing":
                    sndPlaySound(@"source//laugh.wav", 1);
                    break;
                case "Police":
                   sndPlaySound(@"source//police.wav", 1);
                    break;
                default:
                    sndPlaySound(@"source//dog1.wav", 1);
                    break;
            
            }
        }

        private void play_smallsound()
        {
            if (strSoundEnable == "False") return;
            sndPlaySound(@"source//mail.wav", 1);
        }

        /// <summary>
        /// Abort callback passed to GetThumbnailImage, which requires a delegate; it returns true.
        /// </summary>
        public bool abort()
        {
            return true;
        }

        /// <summary>
        /// Drives detection over two ticks: the first stores the current frame in box1, and the
        /// second stores it in box2, stops the timer and runs working() on the UI thread. Ticks are
        /// skipped while a comparison runs or before any frame has arrived.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            if (!workingFinished)
                return;
            if (pictureBox.Image == null) return;

            if (!takephotoFinished)
            {
                if (takewhichone == 1)
                {
                    takephoto1();
                    takewhichone = 2;
                }
                else
                {
                    takephoto2();
                    takephotoFinished = true;
                    timer2.Enabled = false;
                    takewhichone = 1;
                    working();

                }
            }


        }
        #endregion

    
         

        /// <summary>
        /// Opens the selected snapshot with its associated program. Entries are bare file names
        /// joined to the current strSaveto, so an older entry opens only if the file also exists
        /// under the current folder.
        /// </summary>
        private void listBoxLog_MouseClick(object sender, MouseEventArgs e)
        {
            if (listBoxLog.Items.Count == 0)
                return;
            if (listBoxLog.SelectedItem == null)
                return;
            string strSnapshotFilename = listBoxLog.SelectedItem.ToString();

            if (strSnapshotFilename == "")
                return;
            if ( !System.IO.File.Exists(strSaveto + strSnapshotFilename))
                return;

            System.Diagnostics.Process.Start(strSaveto + strSnapshotFilename);
        }

        private void listBoxLog_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region Help descripsetion

        /// <summary>
        /// Opens the online help page in the default browser.
        /// </summary>
        private void menuOnline_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.camvendor.example/webcam-surveillance-monitor/help/index.html");
        }

        /// <summary>
        /// Opens the purchase page in the default browser.
        /// </summary>
        private void menuPurchase_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.regnow.com/softsell/nph-softsell.cgi?item=22311-5");
        }
        private void menuRegister_Click(object sender, EventArgs e)
        {
            frmRegister registerform = new frmRegister();
            registerform.Show();
        }

        /// <summary>
        /// Opens the default mail client addressed to support.
        /// </summary>
        private void menuContact_Click(object sender, EventArgs e)
        {
            Process.Start("mailto:support@camvendor.example");
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            About aboutform = new About();
            aboutform.Show();
        }


        #endregion


         

        private void btnStartDetect_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.SetToolTip(btnStartDetect, "Start Detect");
        }

        private void btnStopDetect_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.SetToolTip(btnStopDetect, "Stop Detect");
        }

        private void btnSetting_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.SetToolTip(btnSetting, "Change Settings");
        }

        private void listBoxLog_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.SetToolTip(listBoxLog, "Click to preview.");
        }

        /// <summary>
        /// Keeps pictureBox 12 pixels narrower than listBoxLog.Left and 10 pixels shorter than
        /// groupBoxDetect.Top. The list's bottom then lands 10 pixels below groupBoxDetect's
        /// bottom.
        /// </summary>
        private void frmClient_Resize(object sender, EventArgs e)
        {
            pictureBox.Width = listBoxLog.Left - 12;

            pictureBox.Height = groupBoxDetect.Top - 10;

            listBoxLog.Height = pictureBox.Height + groupBoxDetect.Height - listBoxLog.Top +20;
             
        }

        private void mnuStartDetect_Click(object sender, EventArgs e)
        {
            btnStartDetect_Click(null, null);
        }
        private void mnuStopDetect_Click(object sender, EventArgs e)
        {
            btnStopDetect_Click(null, null);
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            Process.Start("Help.chm");
        }

        /// <summary>
        /// The designer container owns both timers, the tooltip and the main menu, so disposing it
        /// releases all of them.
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
        /// Builds the controls and menus: the first top menu holds Exit, the devices menu holds
        /// start, pause and stop preview and start and stop detection, and Options and Help follow.
        /// Texts and layout come from the form's resources. Both timers start at 500 ms, and
        /// VideoOn later replaces the timerIPVideo interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClient));
            this.mnuStopDetect = new System.Windows.Forms.MenuItem();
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
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.menuPausePre = new System.Windows.Forms.MenuItem();
            this.mnuStartPreview = new System.Windows.Forms.MenuItem();
            this.mnuDevices = new System.Windows.Forms.MenuItem();
            this.groupBoxDetect = new System.Windows.Forms.GroupBox();
            this.btnStopDetect = new System.Windows.Forms.Button();
            this.btnStartDetect = new System.Windows.Forms.Button();
            this.timerIPVideo = new System.Windows.Forms.Timer(this.components);
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.btnPreViewPause = new System.Windows.Forms.Button();
            this.btnPreViewStop = new System.Windows.Forms.Button();
            this.btnPreViewStart = new System.Windows.Forms.Button();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picCaptured1 = new System.Windows.Forms.PictureBox();
            this.groupBoxSetting.SuspendLayout();
            this.groupBoxDetect.SuspendLayout();
            this.groupBoxPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptured1)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuStopDetect
            // 
            this.mnuStopDetect.Index = 5;
            resources.ApplyResources(this.mnuStopDetect, "mnuStopDetect");
            this.mnuStopDetect.Click += new System.EventHandler(this.mnuStopDetect_Click);
            // 
            // menuOnline
            // 
            this.menuOnline.Index = 1;
            resources.ApplyResources(this.menuOnline, "menuOnline");
            this.menuOnline.Click += new System.EventHandler(this.menuOnline_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Index = 3;
            this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelp,
            this.menuOnline,
            this.menuPurchase,
            this.menuRegister,
            this.menuContact,
            this.menuAbout});
            resources.ApplyResources(this.menuHelp, "menuHelp");
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 0;
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // menuPurchase
            // 
            this.menuPurchase.Index = 2;
            resources.ApplyResources(this.menuPurchase, "menuPurchase");
            this.menuPurchase.Click += new System.EventHandler(this.menuPurchase_Click);
            // 
            // menuRegister
            // 
            this.menuRegister.Index = 3;
            resources.ApplyResources(this.menuRegister, "menuRegister");
            this.menuRegister.Click += new System.EventHandler(this.menuRegister_Click);
            // 
            // menuContact
            // 
            this.menuContact.Index = 4;
            resources.ApplyResources(this.menuContact, "menuContact");
            this.menuContact.Click += new System.EventHandler(this.menuContact_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Index = 5;
            resources.ApplyResources(this.menuAbout, "menuAbout");
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.Index = 2;
            resources.ApplyResources(this.menuOptions, "menuOptions");
            this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
            // 
            // menuStopPreview
            // 
            this.menuStopPreview.Index = 2;
            resources.ApplyResources(this.menuStopPreview, "menuStopPreview");
            this.menuStopPreview.Click += new System.EventHandler(this.menuStopPreview_Click);
            // 
            // mnuStartDetect
            // 
            this.mnuStartDetect.Index = 4;
            resources.ApplyResources(this.mnuStartDetect, "mnuStartDetect");
            this.mnuStartDetect.Click += new System.EventHandler(this.mnuStartDetect_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            resources.ApplyResources(this.menuItem4, "menuItem4");
            // 
            // groupBoxSetting
            // 
            resources.ApplyResources(this.groupBoxSetting, "groupBoxSetting");
            this.groupBoxSetting.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxSetting.Controls.Add(this.btnSetting);
            this.groupBoxSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Tag = "s";
            // 
            // btnSetting
            // 
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            this.btnSetting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnSetting_MouseMove);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Silver;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Silver;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // listBoxLog
            // 
            resources.ApplyResources(this.listBoxLog, "listBoxLog");
            this.listBoxLog.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.SelectedIndexChanged += new System.EventHandler(this.listBoxLog_SelectedIndexChanged);
            this.listBoxLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxLog_MouseClick);
            this.listBoxLog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxLog_MouseMove);
            // 
            // menuPausePre
            // 
            this.menuPausePre.Index = 1;
            resources.ApplyResources(this.menuPausePre, "menuPausePre");
            this.menuPausePre.Click += new System.EventHandler(this.menuPausePre_Click);
            // 
            // mnuStartPreview
            // 
            this.mnuStartPreview.Index = 0;
            resources.ApplyResources(this.mnuStartPreview, "mnuStartPreview");
            this.mnuStartPreview.Click += new System.EventHandler(this.mnuStartPreview_Click);
            // 
            // mnuDevices
            // 
            this.mnuDevices.Index = 1;
            this.mnuDevices.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuStartPreview,
            this.menuPausePre,
            this.menuStopPreview,
            this.menuItem4,
            this.mnuStartDetect,
            this.mnuStopDetect});
            resources.ApplyResources(this.mnuDevices, "mnuDevices");
            // 
            // groupBoxDetect
            // 
            resources.ApplyResources(this.groupBoxDetect, "groupBoxDetect");
            this.groupBoxDetect.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxDetect.Controls.Add(this.btnStopDetect);
            this.groupBoxDetect.Controls.Add(this.btnStartDetect);
            this.groupBoxDetect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxDetect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxDetect.Name = "groupBoxDetect";
            this.groupBoxDetect.TabStop = false;
            this.groupBoxDetect.Tag = "s";
            // 
            // btnStopDetect
            // 
            resources.ApplyResources(this.btnStopDetect, "btnStopDetect");
            this.btnStopDetect.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnStopDetect.FlatAppearance.BorderSize = 0;
            this.btnStopDetect.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnStopDetect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnStopDetect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnStopDetect.Name = "btnStopDetect";
            this.btnStopDetect.UseVisualStyleBackColor = false;
            this.btnStopDetect.Click += new System.EventHandler(this.btnStopDetect_Click);
            this.btnStopDetect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnStopDetect_MouseMove);
            // 
            // btnStartDetect
            // 
            resources.ApplyResources(this.btnStartDetect, "btnStartDetect");
            this.btnStartDetect.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnStartDetect.FlatAppearance.BorderSize = 0;
            this.btnStartDetect.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnStartDetect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnStartDetect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnStartDetect.Name = "btnStartDetect";
            this.btnStartDetect.UseVisualStyleBackColor = false;
            this.btnStartDetect.Click += new System.EventHandler(this.btnStartDetect_Click);
            this.btnStartDetect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnStartDetect_MouseMove);
            // 
            // timerIPVideo
            // 
            this.timerIPVideo.Interval = 500;
            this.timerIPVideo.Tick += new System.EventHandler(this.timerIPVideo_Tick);
            // 
            // groupBoxPreview
            // 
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
            // 
            // btnPreViewPause
            // 
            resources.ApplyResources(this.btnPreViewPause, "btnPreViewPause");
            this.btnPreViewPause.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnPreViewPause.FlatAppearance.BorderSize = 0;
            this.btnPreViewPause.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewPause.Name = "btnPreViewPause";
            this.btnPreViewPause.UseVisualStyleBackColor = false;
            this.btnPreViewPause.Click += new System.EventHandler(this.btnPreViewPause_Click);
            // 
            // btnPreViewStop
            // 
            resources.ApplyResources(this.btnPreViewStop, "btnPreViewStop");
            this.btnPreViewStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnPreViewStop.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPreViewStop.FlatAppearance.BorderSize = 0;
            this.btnPreViewStop.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewStop.Name = "btnPreViewStop";
            this.btnPreViewStop.UseVisualStyleBackColor = false;
            this.btnPreViewStop.Click += new System.EventHandler(this.btnStopPreview_Click);
            // 
            // btnPreViewStart
            // 
            resources.ApplyResources(this.btnPreViewStart, "btnPreViewStart");
            this.btnPreViewStart.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnPreViewStart.FlatAppearance.BorderSize = 0;
            this.btnPreViewStart.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.btnPreViewStart.Name = "btnPreViewStart";
            this.btnPreViewStart.UseVisualStyleBackColor = false;
            this.btnPreViewStart.Click += new System.EventHandler(this.btnPreViewStart_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 0;
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuExit});
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.mnuDevices,
            this.menuOptions,
            this.menuHelp});
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // picCaptured1
            // 
            resources.ApplyResources(this.picCaptured1, "picCaptured1");
            this.picCaptured1.BackColor = System.Drawing.SystemColors.Window;
            this.picCaptured1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picCaptured1.Name = "picCaptured1";
            this.picCaptured1.TabStop = false;
            // 
            // frmClient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBoxSetting);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.picCaptured1);
            this.Controls.Add(this.listBoxLog);
            this.Controls.Add(this.groupBoxDetect);
            this.Controls.Add(this.groupBoxPreview);
            this.Menu = this.mainMenu;
            this.Name = "frmClient";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClient_FormClosing);
            this.Resize += new System.EventHandler(this.frmClient_Resize);
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            this.groupBoxDetect.ResumeLayout(false);
            this.groupBoxDetect.PerformLayout();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCaptured1)).EndInit();
            this.ResumeLayout(false);

        }

        private void frmClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Either object can still be null if preview never ran, and the empty catch absorbs
            // that; Application.Exit below then ends the whole application.
            try
            {
                udpClient.Close();
                mem2.Dispose();
            }
            catch
            {
            }
            // Mono's Application.Exit raises FormClosing again, with this reason; it must not recurse.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }
    }//frmclient
}//namespace
