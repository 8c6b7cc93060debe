/*
 * Runs the client window against a Server window opened in the same test, both using loopback and
 * a port found free for the test. OpenWithServer saves the address option, fills the port into the
 * options dialog the client shows at start through OnDialog, then opens the Server and starts it
 * once its preview has a frame. Each test then drives the client's preview or detection and checks
 * its picture boxes and snapshot log.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Main.Tests
{
    public class ClientTests : WindowTest
    {
        /// <summary>
        /// Found once per test instance, so the client's dialog and the Server both get this same
        /// value through the Port option.
        /// </summary>
        private readonly int port = ServerTests.FreePort();

        /// <summary>
        /// The client as the program opens it, on the port set in the options dialog it opens at
        /// start, and a Server on this machine sending there.
        /// </summary>
        private frmClient OpenWithServer()
        {
            Option("IPAddress", "127.0.0.1");
            OnDialog = dialog =>
            {
                if (dialog is FrmClient_Option)
                {
                    Get<NumericUpDown>(dialog, "numPort").Value = port;
                    Click(dialog, "btnOK");
                }
            };
            frmClient client = Open(() => new frmClient());
            // The dialog's OK must have saved the port before the Server is created, so both
            // windows share one Port option.
            Assert.Equal(port.ToString(), GetOption("Port"));

            Server server = Open(() => new Server());
            // WaitFor pumps messages for up to its default 10 seconds, so a camera that gives no
            // frame fails here rather than later.
            Assert.True(WaitFor(() => Get<PictureBox>(server, "pictureBox").Image != null));
            Click(server, "btnServerStart");
            return client;
        }

        [Fact]
        public void PreviewShowsTheServersFramesOnThePortSetAtStartPausesAndStops()
        {
            Camera("cam0", Color.Red, Color.Blue);
            frmClient client = OpenWithServer();
            PictureBox shown = Get<PictureBox>(client, "pictureBox");

            Click(client, "btnPreViewStart");
            Assert.Equal("Start connect remote server camera, it will cost about 10 seconds..", Messages[0]);
            Assert.True(WaitFor(() => shown.Image != null));
            // Camera frames are 320 by 240 on disk; the client shows them at half size, 160 by
            // 120.
            Assert.Equal(new Size(160, 120), shown.Image.Size);

            Click(client, "btnPreViewPause");
            Image frozen = shown.Image;
            // Half a second of pumping while paused must leave the very same Image object shown.
            Pump(500);
            Assert.Same(frozen, shown.Image);

            Click(client, "mnuStartPreview");
            // A new, non-null image after the menu click proves frames flow again after the pause.
            Assert.True(WaitFor(() => shown.Image != frozen && shown.Image != null));
            Click(client, "btnPreViewStop");
            Pump(500);
            Assert.Null(shown.Image);
        }

        [Fact]
        public void DetectionOnTheReceivedFramesSavesAndListsASnapshotUntilItStops()
        {
            // Black then white frames differ everywhere, so at Sensitivity 60 detection raises the
            // alarm that saves a snapshot.
            Camera("cam0", Color.Black, Color.White);
            Option("Sensitivity", "60");
            Option("Saveto", Save);
            frmClient client = OpenWithServer();
            ListBox log = Get<ListBox>(client, "listBoxLog");
            PictureBox captured = Get<PictureBox>(client, "picCaptured1");

            Click(client, "mnuStartDetect");
            // 15 seconds, above the default 10, since the client's own start message says
            // connecting takes about 10 seconds.
            Assert.True(WaitFor(() => log.Items.Count > 0, 15000));
            Assert.True(System.IO.File.Exists(Save + "\\" + log.Items[0]));
            Assert.NotNull(captured.Image);
            // The log hands the snapshot to the image viewer, which Mono reports it can't start.
            log.SelectedIndex = 0;
            Assert.Throws<System.ComponentModel.Win32Exception>(() => Call(client, "listBoxLog_MouseClick", log, null));

            Click(client, "btnStopDetect");
            // 600 ms lets a frame already in flight land; after that the image must stay the same
            // object for another 1.5 seconds.
            Pump(600);
            Image stopped = captured.Image;
            Pump(1500);
            Assert.Same(stopped, captured.Image);
        }
    }
}
