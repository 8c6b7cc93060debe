/*
 * Runs a webcam window that previews one DirectX video device in a panel and can send its frames
 * over UDP. Each preview start calls GetServerSettings, which reads the device index, target IP
 * and port through Registhelper. Capture raises FrameEvent2 with a Bitmap, and CaptureDone puts it
 * in the hidden pictureBox. That image is the handoff between the UI thread and the background
 * listen thread. Starting the server needs a frame already in pictureBox; it then runs listen,
 * which picks a free port and sends half-size JPEG frames. A one-second timer starts listen again
 * if that thread has stopped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DirectX.Capture;


namespace Main
{
	/// <summary>
	/// Server.
	/// </summary>
	public class Server : System.Windows.Forms.Form
	{
		#region instance variables
		/// <summary>
		/// Created anew by VideoOn on every preview start. The stop, pause and exit paths stop and
		/// dispose it, and it stays null until preview first starts.
		/// </summary>
		private Capture capture = null;
		private Filters filters = new Filters();
		private string strServerDevice;
		/// <summary>
		/// Index into filters.VideoInputDevices. GetServerSettings resets it to 0 when the stored
		/// value is empty or past the last device.
		/// </summary>
		private int intDevice;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Drawing.Bitmap bmpBox;
		private Image img;
		private Image smallImag;
		private MemoryStream mem;
		private byte[] byteImage;
		private int mywidth;
		private int myheight;
		/// <summary>
		/// Loop condition for listen; btnServerStop_Click sets it true before aborting the thread.
		/// </summary>
		private bool ServerDone;
		private Thread threadListen ;
		UdpClient myUdpClient = new UdpClient();
		private TcpListener listener ;
		private string strPort;
		private string strIPAddress;
		/// <summary>
		/// Parsed from the settings, then raised by listen until a TcpListener can bind. The final
		/// value is both the UDP destination port and the number shown as the access password.
		/// </summary>
		private int port;
		IContainer components;
	    private System.Windows.Forms.Button btnPreViewPause;
        private GroupBox groupBoxPreview;
		private System.Windows.Forms.Button btnPreViewStop;
		private System.Windows.Forms.Button btnPreViewStart;
		private System.Windows.Forms.MenuItem menuOnline;
  	    public System.Windows.Forms.MainMenu mainMenu;
		private MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuVProperties;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuDevices;
		private System.Windows.Forms.MenuItem mnuStartPreview;
		private System.Windows.Forms.MenuItem menuPausePre;
		private System.Windows.Forms.MenuItem menuStopPreview;
		private System.Windows.Forms.MenuItem menuOptions;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuPurchase;
		private System.Windows.Forms.MenuItem menuRegister;
		private System.Windows.Forms.MenuItem menuAbout;
		private System.Windows.Forms.GroupBox groupBoxServerSetting;
		private System.Windows.Forms.Button btnServerStop;
		private System.Windows.Forms.Button btnServerStart;
		private System.Windows.Forms.Label lblServerState;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Ticks every 1000 ms and is enabled only while the server is running.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
	    private MenuItem mnuStartServer;
		private MenuItem mnuStopServer;
		private MenuItem menuItem4;
		private MenuItem mnuHelp;
		/// <summary>
		/// Lets SetText call itself again on the label's UI thread.
		/// </summary>
		public delegate void SetTextHandler(string text);	
		#endregion
		public Server()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		    // Opens the camera as soon as the form is built, so a frame can already be waiting
		    // when the server is started.
		    btnPreViewStart_Click(null, null);
		}



        /// <summary>
        /// Same shutdown order as mnuExit_Click: abort the send thread, release the camera, then
        /// exit.
        /// </summary>
        public void onClosing()
        {
            if (threadListen != null)
            {
                threadListen.Abort();
            }

            if (capture != null)
            {
                capture.Stop();
                capture.Dispose();
            }

            Application.Exit();
     
        }

		private void menuOptions_Click(object sender, System.EventArgs e)
		{
			// Stops preview and server before the dialog opens. New settings only take effect on
			// the next preview start, because GetServerSettings runs there.
			if (btnPreViewStart.Enabled == false )
			{
				this.btnStopPreview_Click(null, null);
			}
			
			if (btnServerStop.Enabled == true)
			{
				this.btnServerStop_Click(null, null);
			}

			ServerOption dlg = new ServerOption();

			dlg.ShowDialog();	
		}
        private void GetServerSettings()
        {
            var reg = new Registhelper();
             strServerDevice = reg.GetOption("serverDevice");
            // int.Parse throws on a non-numeric stored value, and this method is called outside
            // the try in btnPreViewStart_Click.
            if (strServerDevice == "")
            {
                this.intDevice = 0;
            }
            else
            {
                this.intDevice = (int.Parse(strServerDevice));
            }
             strIPAddress = reg.GetOption("IPAddress");
             strPort = reg.GetOption("Port");
            if (strPort.Length == 0)
            {
                // An empty Port setting falls back to 1026; listen may still move past it.
                strPort = "1026";
            }
            this.port = (int.Parse(strPort));
            int count = filters.VideoInputDevices.Count;
            if (count == 0)
            {
                MessageBox.Show("Please insert a Web Camera first!");
                return;
            }
            // Example: a stored device "3" with only two cameras gives count - 1 = 1, so index 0
            // is used.
            if (intDevice > count - 1)
            {
                this.intDevice = 0;
            }
        }
        #region VideoCapture
        private void btnPreViewStart_Click(object sender, EventArgs e)
        {
            GetServerSettings();
            try
            {
                // A disabled start button means preview is already running. The constructor,
                // server start, timer and menus all call this method, and this check stops them
                // from opening a second Capture.
                if (btnPreViewStart.Enabled == false)
                {
                    return;
                }
                VideoOn(intDevice);

                btnPreViewStart.Enabled = menuStopPreview.Checked = menuPausePre.Checked = false;
                btnPreViewStop.Enabled = mnuStartPreview.Checked = true;
                btnPreViewPause.Enabled = true;

            }
            catch
            {
                MessageBox.Show("please install a Camera first!");
            }

        }


		private void VideoOn(int intDevice)
		{
            capture = new Capture(filters.VideoInputDevices[intDevice], null);

            pictureBox.Image = null;
            capture.PreviewWindow = panel1; 
            // Every frame reaches CaptureDone, which keeps pictureBox.Image current for the listen
            // thread.
            capture.FrameEvent2 += new Capture.HeFrame(CaptureDone);
            capture.GrapImg();
		}

        private void CaptureDone(Bitmap e)
		{
            pictureBox.Image = e;
        }
		#endregion

		private void Server_Load(object sender, System.EventArgs e)
		{

		}

		private void btnStopPreview_Click(object sender, System.EventArgs e)
		{
			// The capture field keeps its disposed object; the button states, not null, show that
			// preview is off.
			if ( capture != null )
			{
				capture.Stop();
                capture.Dispose();
                capture.PreviewWindow = null;
				panel1.BackgroundImage=null;
				btnPreViewStart.Enabled =  menuStopPreview.Checked = true;
				btnPreViewStop.Enabled =  btnPreViewPause.Enabled =mnuStartPreview.Checked = menuPausePre.Checked  = false;
			}
		}

		private void btnPreViewPause_Click(object sender, System.EventArgs e)
		{
			if (btnPreViewPause.Enabled == false )
			{
				return;
			}

			if ( pictureBox.Image == null )
			{
			 return;
			}

			// Takes the last frame before btnStopPreview_Click releases the camera.
			bmpBox = (Bitmap)pictureBox.Image;
		    btnStopPreview_Click(null, null);

			// The frame is drawn into a new bitmap of the same size and pixel format, so the panel
			// keeps a still image after bmpBox is disposed below.
			System.Drawing.Bitmap img = new Bitmap ( bmpBox.Width ,bmpBox.Height ,  bmpBox.PixelFormat);
			Graphics g = Graphics.FromImage(img);
			g.DrawImage (bmpBox,0,0);		
			this.panel1.BackgroundImage = img ;
			g.Dispose();
			bmpBox.Dispose();

            btnPreViewStart.Enabled = menuPausePre.Checked = true;
			btnPreViewPause.Enabled = false;
			menuStopPreview.Checked = false;
		}

        private void menuVProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Starts preview if it is off, so that capture exists before its property page is
                // shown; the sender argument is not read.
                btnPreViewStart_Click(0, null);
                capture.PropertyPages[0].Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable display property page. Please submit a bug report." + "\n\n" + ex.Message + "\n\n" + ex.ToString());
            }

        }

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
            if (threadListen != null)
            {
                threadListen.Abort();
            }

            if (capture != null)
            {
                capture.Stop();
                capture.Dispose();
            }
          Application.Exit();
            
        }

		private void mnuStartPreview_Click(object sender, System.EventArgs e)
		{

			btnPreViewStart_Click(0, null);
		}

		private void menuPausePre_Click(object sender, System.EventArgs e)
		{

		}

		private void btnServerStart_Click(object sender, System.EventArgs e)
		{
			if (btnServerStart.Enabled == false)
			{
				return;
			}

			// The server streams whatever preview puts in pictureBox, so preview is started first
			// if it is off.
			if (btnPreViewStart.Enabled ==true )
			{
				btnPreViewStart_Click(null, null);
			}

			// Locks the preview buttons while streaming so the frame source can't be stopped
			// underneath the listen thread.
			this.groupBoxPreview.Enabled = false;
			// Right after preview starts, CaptureDone may not have run yet. In that case this
			// returns with the server not started and the preview group still disabled.
			if ( pictureBox.Image == null )
			{
				return;
			}
			 
			this.ServerDone = false ;
			threadListen =new Thread(new ThreadStart(this.listen));
			threadListen.Start();

			btnServerStart.Enabled =  false;
			timer1.Enabled = btnServerStop.Enabled = true;
			
			this.mnuStartServer.Checked = true;
			this.mnuStopServer.Checked =false;			
			// The label shows the port value read from settings, before listen may move it to a
			// free one.
			this.lblServerState.Text = "Running Now, Access PassWord:   " + port.ToString();

		}


		private void listen()
		{
		    myUdpClient=new UdpClient();
			while(true )
			{
				try
				{
					// Start followed by Stop only tests whether the port can be bound; no TCP
					// connection is ever accepted. Example: if 1026 is taken, Start throws, port
					// becomes 1027, and the loop tries again.
					listener = new TcpListener(IPAddress.Any, port);
					listener.Start();
					listener.Stop();
					break;
				}
				catch
				{
					port ++;
				}
			}
			listener.Stop();
			while(ServerDone == false) 
			{ 
				try
				{
					// An empty IP setting sends to the broadcast address, which needs
					// EnableBroadcast set below.
					IPEndPoint endPoint = new IPEndPoint(strIPAddress.Length == 0 ? IPAddress.Broadcast : IPAddress.Parse(strIPAddress), port);

					myUdpClient.EnableBroadcast=true;

					img= pictureBox.Image;

					// Example: a 640x480 frame becomes 320x240 before JPEG encoding.
					mywidth = (int)(img.Width * 0.5);
					myheight = (int)(img.Height * 0.5);

					Image.GetThumbnailImageAbort callB ;
					// GetThumbnailImage requires this callback; abort always returns true.
					callB = new Image.GetThumbnailImageAbort ( abort );
					smallImag =  img.GetThumbnailImage( mywidth, myheight, callB, IntPtr.Zero);


					mem=new MemoryStream();
					smallImag.Save (mem,System.Drawing.Imaging.ImageFormat.Jpeg );
					mem.Flush();
					byteImage = mem.ToArray();
					mem.Close();
					smallImag.Dispose();
				
					// Each frame goes out as one datagram. A JPEG larger than the UDP datagram
					// limit makes Send throw, and the catch only updates the label before the loop
					// goes on.
					myUdpClient.Send(byteImage, byteImage.Length , endPoint);
				}
				catch( System.Exception)
				{
					// This runs on the background thread, so the label is updated through SetText.
					SetText("Stopped.");
				}
				this.ServerDone = false ;
			}//END WHILE 
            myUdpClient.Close();
		} 
		    
		public bool abort()
		{
			return true;
		}
		private  void SetText(String text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.lblServerState.InvokeRequired) 
			{	
				SetTextHandler d = new SetTextHandler(SetText);
				this.lblServerState.Invoke(d, new object[] { text });
			}
			else  
				this.lblServerState.Text =  text; 
		}
        
		private void btnServerStop_Click(object sender, System.EventArgs e)
		{
			// Sets the flag first, then aborts the thread, so the send loop stops even if it is
			// blocked.
			this.ServerDone = true ;
			if (threadListen != null)
			{
				threadListen.Abort();
			}
			myUdpClient.Close();
			btnServerStart.Enabled =   true;
			timer1.Enabled =btnServerStop.Enabled = false;
			// Unlocks the preview buttons that btnServerStart_Click disabled.
			this.groupBoxPreview.Enabled = true;
			this.lblServerState.Text = "Server has stopped.";

			this.mnuStartServer.Checked = false;
			this.mnuStopServer.Checked = true;	

		}

        private void Server_FormClosing(object sender, FormClosingEventArgs e)
		{
		    try
		    {
		        // threadListen is null if the server was never started; the empty catch absorbs
		        // that case.
		        if (threadListen.IsAlive )
		        {
		            threadListen.Abort();
		        }
		    }
		    catch
		    {
		        
		    }

            if (capture != null)
            {
                capture.Stop();
                capture.Dispose();
            }

            // Mono's Application.Exit raises FormClosing again, with this reason; it must not recurse.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
              
		}


		private void menuOnline_Click(object sender, System.EventArgs e)
		{
			Process.Start("http://www.vendor.example/webcam-surveillance-monitor/help/index.html");
		}

		private void menuPurchase_Click(object sender, System.EventArgs e)
		{
			Process.Start("https://www.regnow.com/softsell/nph-softsell.cgi?item=22311-5");
		}

		private void menuRegister_Click(object sender, System.EventArgs e)
		{
			frmRegister dlg = new frmRegister();
			dlg.Show();
		}

		private void menuContact_Click(object sender, System.EventArgs e)
		{
			// send email		
			Process.Start("mailto:support@vendor.example");
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			About dlg = new About();
			dlg.Show();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// An enabled start button means the server is off, so there is nothing to restart.
			if (btnServerStart.Enabled ==true )
			{
				return;
			}
			
			// Compares the state's text. When the send thread has stopped, this restarts preview
			// if needed and starts a new listen thread, following the same steps as
			// btnServerStart_Click.
			if (threadListen.ThreadState.ToString()=="Stopped" )
			{
				this.btnPreViewStart_Click( null, null);
				this.groupBoxPreview.Enabled = false;
				if ( pictureBox.Image == null )
				{
					return;
				}
			 
				threadListen =new Thread(new ThreadStart(this.listen));
				threadListen.Start();
				btnServerStart.Enabled =  false;
				timer1.Enabled = btnServerStop.Enabled = true;
			}
		}

		private void btnServerStart_MouseMove(object sender, MouseEventArgs e)
		{
			// Sets the tooltip again on every mouse move over the button.
			this.toolTip1.SetToolTip(btnServerStart, "Start provide Image server to a client.");

		}

		private void btnServerStop_MouseMove(object sender, MouseEventArgs e)
		{
			this.toolTip1.SetToolTip(btnServerStop, "Stop provide Image server to a client.");

		}

		private void Server_Resize(object sender, EventArgs e)
		{
		    // The panel tracks the form width minus 30 pixels, and its height stops 10 pixels
		    // above the preview group.
		    this.panel1.Width=this.Width - 30;
            this.panel1.Height = this.groupBoxPreview.Top - 10 ;
		}

		private void lblServerState_Click(object sender, EventArgs e)
		{
			if (this.lblServerState.Text != "")
			{
				// Copies the whole label text, including its prefix, not only the port number.
				Clipboard.SetDataObject(this.lblServerState.Text);
				MessageBox.Show("Access Password has copied to clipboard!");
			}
		}

		private void mnuStartServer_Click(object sender, EventArgs e)
		{
			btnServerStart_Click(null, null);

		}

		private void mnuStopServer_Click(object sender, EventArgs e)
		{
			btnServerStop_Click(null, null);
		}

		private void mnuHelp_Click(object sender, EventArgs e)
		{
			// A relative path, so Process.Start looks for the help file in the current working
			// directory.
			Process.Start("Help.chm");

		}

		#region Windows Form Designer generated code




		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns timer1, mainMenu and toolTip1. Capture is not in it; it is
				// released by the stop and exit paths.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Server));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnPreViewPause = new System.Windows.Forms.Button();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.btnPreViewStop = new System.Windows.Forms.Button();
            this.btnPreViewStart = new System.Windows.Forms.Button();
            this.menuOnline = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuVProperties = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuDevices = new System.Windows.Forms.MenuItem();
            this.mnuStartPreview = new System.Windows.Forms.MenuItem();
            this.menuPausePre = new System.Windows.Forms.MenuItem();
            this.menuStopPreview = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mnuStartServer = new System.Windows.Forms.MenuItem();
            this.mnuStopServer = new System.Windows.Forms.MenuItem();
            this.menuOptions = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.menuPurchase = new System.Windows.Forms.MenuItem();
            this.menuRegister = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.groupBoxServerSetting = new System.Windows.Forms.GroupBox();
            this.lblServerState = new System.Windows.Forms.Label();
            this.btnServerStop = new System.Windows.Forms.Button();
            this.btnServerStart = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.groupBoxPreview.SuspendLayout();
            this.groupBoxServerSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(441, 308);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(63, 44);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 85;
            this.pictureBox.TabStop = false;
            this.pictureBox.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnPreViewPause
            // 
            this.btnPreViewPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreViewPause.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPreViewPause.Enabled = false;
            this.btnPreViewPause.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPreViewPause.FlatAppearance.BorderSize = 0;
            this.btnPreViewPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnPreViewPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreViewPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPreViewPause.Image")));
            this.btnPreViewPause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreViewPause.Location = new System.Drawing.Point(71, 19);
            this.btnPreViewPause.Name = "btnPreViewPause";
            this.btnPreViewPause.Size = new System.Drawing.Size(54, 50);
            this.btnPreViewPause.TabIndex = 82;
            this.btnPreViewPause.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreViewPause.Click += new System.EventHandler(this.btnPreViewPause_Click);
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPreview.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxPreview.Controls.Add(this.btnPreViewPause);
            this.groupBoxPreview.Controls.Add(this.btnPreViewStop);
            this.groupBoxPreview.Controls.Add(this.btnPreViewStart);
            this.groupBoxPreview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPreview.Location = new System.Drawing.Point(5, 358);
						
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.Size = new System.Drawing.Size(194, 84);
            this.groupBoxPreview.TabIndex = 88;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Tag = "s";
            this.groupBoxPreview.Text = "&Preview";
            // 
            // btnPreViewStop
            // 
            this.btnPreViewStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreViewStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPreViewStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnPreViewStop.Enabled = false;
            this.btnPreViewStop.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPreViewStop.FlatAppearance.BorderSize = 0;
            this.btnPreViewStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnPreViewStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreViewStop.Image = ((System.Drawing.Image)(resources.GetObject("btnPreViewStop.Image")));
            this.btnPreViewStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreViewStop.Location = new System.Drawing.Point(132, 19);
            this.btnPreViewStop.Name = "btnPreViewStop";
            this.btnPreViewStop.Size = new System.Drawing.Size(54, 50);
            this.btnPreViewStop.TabIndex = 73;
            this.btnPreViewStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreViewStop.UseVisualStyleBackColor = false;
            this.btnPreViewStop.Click += new System.EventHandler(this.btnStopPreview_Click);
            // 
            // btnPreViewStart
            // 
            this.btnPreViewStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreViewStart.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPreViewStart.FlatAppearance.BorderSize = 0;
            this.btnPreViewStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnPreViewStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreViewStart.Image = ((System.Drawing.Image)(resources.GetObject("btnPreViewStart.Image")));
            this.btnPreViewStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreViewStart.Location = new System.Drawing.Point(8, 19);
            this.btnPreViewStart.Name = "btnPreViewStart";
            this.btnPreViewStart.Size = new System.Drawing.Size(54, 50);
            this.btnPreViewStart.TabIndex = 81;
            this.btnPreViewStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreViewStart.Click += new System.EventHandler(this.btnPreViewStart_Click);
            // 
            // menuOnline
            // 
            this.menuOnline.Index = 1;
            this.menuOnline.Text = "On&Line Help";
            this.menuOnline.Click += new System.EventHandler(this.menuOnline_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.mnuDevices,
            this.menuOptions,
            this.menuHelp});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuVProperties,
            this.mnuExit});
            this.menuItem1.Text = "&Camera";
            // 
            // menuVProperties
            // 
            this.menuVProperties.Index = 0;
            this.menuVProperties.Text = "Video &Properties";
            this.menuVProperties.Click += new System.EventHandler(this.menuVProperties_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 1;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuDevices
            // 
            this.mnuDevices.Index = 1;
            this.mnuDevices.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuStartPreview,
            this.menuPausePre,
            this.menuStopPreview,
            this.menuItem4,
            this.mnuStartServer,
            this.mnuStopServer});
            this.mnuDevices.Text = "&Monitor";
            // 
            // mnuStartPreview
            // 
            this.mnuStartPreview.Index = 0;
            this.mnuStartPreview.Text = "&Start Preview";
            this.mnuStartPreview.Click += new System.EventHandler(this.btnPreViewStart_Click);
            // 
            // menuPausePre
            // 
            this.menuPausePre.Index = 1;
            this.menuPausePre.Text = "&Pause preview";
            this.menuPausePre.Click += new System.EventHandler(this.btnPreViewPause_Click);
            // 
            // menuStopPreview
            // 
            this.menuStopPreview.Index = 2;
            this.menuStopPreview.Text = "S&top Preview";
            this.menuStopPreview.Click += new System.EventHandler(this.btnStopPreview_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "-";
            // 
            // mnuStartServer
            // 
            this.mnuStartServer.Index = 4;
            this.mnuStartServer.Text = "S&tart Server";
            this.mnuStartServer.Click += new System.EventHandler(this.mnuStartServer_Click);
            // 
            // mnuStopServer
            // 
            this.mnuStopServer.Index = 5;
            this.mnuStopServer.Text = "St&op Server";
            this.mnuStopServer.Click += new System.EventHandler(this.mnuStopServer_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.Index = 2;
            this.menuOptions.Text = "&Options";
            this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Index = 3;
            this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelp,
            this.menuOnline,
            this.menuPurchase,
            this.menuRegister,
            this.menuAbout});
            this.menuHelp.Text = "&Help";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 0;
            this.mnuHelp.Text = "Con&tent";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // menuPurchase
            // 
            this.menuPurchase.Index = 2;
            this.menuPurchase.Text = "&Order for lifetime use";
            this.menuPurchase.Click += new System.EventHandler(this.menuPurchase_Click);
            // 
            // menuRegister
            // 
            this.menuRegister.Index = 3;
            this.menuRegister.Text = "&Register";
            this.menuRegister.Click += new System.EventHandler(this.menuRegister_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.Index = 4;
            this.menuAbout.Text = "&Version Info";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // groupBoxServerSetting
            // 
            this.groupBoxServerSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxServerSetting.Controls.Add(this.lblServerState);
            this.groupBoxServerSetting.Controls.Add(this.btnServerStop);
            this.groupBoxServerSetting.Controls.Add(this.btnServerStart);
            this.groupBoxServerSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxServerSetting.Location = new System.Drawing.Point(209, 358);
            this.groupBoxServerSetting.Name = "groupBoxServerSetting";
            this.groupBoxServerSetting.Size = new System.Drawing.Size(295, 84);
            this.groupBoxServerSetting.TabIndex = 93;
            this.groupBoxServerSetting.TabStop = false;
            this.groupBoxServerSetting.Text = "Server Controller:";
            // 
            // lblServerState
            // 
            this.lblServerState.AutoSize = true;
            this.lblServerState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerState.Location = new System.Drawing.Point(11, 56);
            this.lblServerState.Name = "lblServerState";
            this.lblServerState.Size = new System.Drawing.Size(0, 13);
            this.lblServerState.TabIndex = 108;
            this.toolTip1.SetToolTip(this.lblServerState, "Click here,  will copy PassWord to Clipboard.");
            this.lblServerState.Click += new System.EventHandler(this.lblServerState_Click);
            // 
            // btnServerStop
            // 
            this.btnServerStop.AutoSize = true;
            this.btnServerStop.Enabled = false;
            this.btnServerStop.Location = new System.Drawing.Point(162, 20);
            this.btnServerStop.Name = "btnServerStop";
            this.btnServerStop.Size = new System.Drawing.Size(81, 26);
            this.btnServerStop.TabIndex = 107;
            this.btnServerStop.Text = "S&top ";
            this.btnServerStop.UseVisualStyleBackColor = true;
            this.btnServerStop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnServerStop_MouseMove);
            this.btnServerStop.Click += new System.EventHandler(this.btnServerStop_Click);
            // 
            // btnServerStart
            // 
            this.btnServerStart.AutoSize = true;
            this.btnServerStart.Location = new System.Drawing.Point(53, 20);
            this.btnServerStart.Name = "btnServerStart";
            this.btnServerStart.Size = new System.Drawing.Size(87, 26);
            this.btnServerStart.TabIndex = 106;
            this.btnServerStart.Text = "&Start ";
            this.btnServerStart.UseVisualStyleBackColor = true;
            this.btnServerStart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnServerStart_MouseMove);
            this.btnServerStart.Click += new System.EventHandler(this.btnServerStart_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(14, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 345);
            this.panel1.TabIndex = 94;
            // 
            // Server
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 446);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxServerSetting);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.groupBoxPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu;
            this.Name = "Server";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Video Surveillance Monitor_Server Side";
            this.Load += new System.EventHandler(this.Server_Load);
            this.Activated += new System.EventHandler(this.Server_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Server_FormClosing);
            this.Resize += new System.EventHandler(this.Server_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxServerSetting.ResumeLayout(false);
            this.groupBoxServerSetting.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}

  }
