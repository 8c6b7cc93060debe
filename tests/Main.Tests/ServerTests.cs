/*
 * Checks the Server window, which previews a camera and sends its frames as UDP datagrams. The
 * constructor saves loopback as the target address before any window opens. Sending tests bind a
 * UdpClient to a port that FreePort found free, save it as the Port option and decode each
 * datagram as an image. Other tests cover pausing, stopping and restarting the preview, the
 * options dialog with its address check, and the camera's properties page.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Main.Tests
{
    public class ServerTests : WindowTest
    {
        public ServerTests()
        {
            // Every run sends to this machine only.
            Option("IPAddress", "127.0.0.1");
        }

        [Fact]
        public void PreviewStartsAtOpenPausesStopsAndStartsAgain()
        {
            Camera("cam0", Color.Red, Color.Blue);
            Server server = Open(() => new Server());
            Panel panel = Get<Panel>(server, "panel1");
            Assert.True(WaitFor(() => panel.BackgroundImage != null));

            Click(server, "menuPausePre");
            Image frozen = panel.BackgroundImage;
            Pump(500);
            Assert.Same(frozen, panel.BackgroundImage);

            Click(server, "btnPreViewStart");
            Assert.True(WaitFor(() => panel.BackgroundImage != frozen));
            Click(server, "menuStopPreview");
            Assert.Null(panel.BackgroundImage);
            Pump(500);
            Assert.Null(panel.BackgroundImage);

            Click(server, "mnuStartPreview");
            Assert.True(WaitFor(() => panel.BackgroundImage != null));
        }

        [Fact]
        public void StartSendsHalfSizeJpegFramesToTheSetAddressAndPortUntilStop()
        {
            Camera("cam0", Color.Red);
            int port = FreePort();
            // Saved before the Server opens, so this is the port it is expected to send to.
            Option("Port", port.ToString());
            using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            {
                // A 5 second receive timeout makes Receive throw instead of hanging when no frame
                // arrives.
                listener.Client.ReceiveTimeout = 5000;
                Server server = Open(() => new Server());
                Assert.True(WaitFor(() => Get<PictureBox>(server, "pictureBox").Image != null));

                // Stop before any start does nothing.
                Click(server, "mnuStopServer");
                Click(server, "mnuStartServer");
                // A second Start while it runs starts no second sender, which Stop would not end.
                Thread sender = Get<Thread>(server, "threadListen");
                Click(server, "mnuStartServer");
                // The same Thread object means the second Start kept the first sender.
                Assert.Same(sender, Get<Thread>(server, "threadListen"));
                Label state = Get<Label>(server, "lblServerState");
                // The label ends with the port, so with port 5000 it would end in "   5000".
                Assert.Equal("Running Now, Access PassWord:   " + port, state.Text);
                using (Image frame = Receive(listener))
                {
                    // The 320 by 240 camera frame arrives as a JPEG at half size, 160 by 120.
                    Assert.Equal(ImageFormat.Jpeg.Guid, frame.RawFormat.Guid);
                    Assert.Equal(new Size(160, 120), frame.Size);
                }

                // Clicking the state label copies its whole text to the clipboard and shows a
                // message box.
                Call(server, "lblServerState_Click", state, null);
                Assert.Equal(state.Text, Clipboard.GetText());
                Assert.Equal("Access Password has copied to clipboard!", Messages[0]);

                Click(server, "btnServerStop");
                Assert.True(Get<Button>(server, "btnServerStart").Enabled);
                // 300 ms covers datagrams already sent before Stop; those are drained, and one
                // more second with none arriving shows the sender has ended.
                Pump(300);
                while (listener.Available > 0)
                    Receive(listener).Dispose();
                Pump(1000);
                Assert.Equal(0, listener.Available);
            }
        }

        [Fact]
        public void PortAndCameraSavedInTheOptionsAreUsedAtTheNextStart()
        {
            Camera("cam0", Color.Red);
            Camera("cam1", Color.Blue);
            int port = FreePort();
            Server server = Open(() => new Server());
            OnDialog = dialog =>
            {
                // Picks the second camera and the new port, saved by OK.
                Get<ComboBox>(dialog, "cboDevice").SelectedIndex = 1;
                Get<NumericUpDown>(dialog, "numPort").Value = port;
                Click(dialog, "btnOK");
            };
            Click(server, "menuOptions");
            // The Server saves its device as serverDevice, a different option from the Device the
            // Local window saves.
            Assert.Equal("1", GetOption("serverDevice"));
            Assert.Equal(port.ToString(), GetOption("Port"));

            using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
            {
                listener.Client.ReceiveTimeout = 5000;
                // Restarting the preview is what picks up the newly saved cam1.
                Click(server, "btnPreViewStart");
                Assert.True(WaitFor(() => Get<PictureBox>(server, "pictureBox").Image != null));
                Click(server, "btnServerStart");
                using (Image frame = Receive(listener))
                    Assert.True(Middle(frame).B > 200 && Middle(frame).R < 50);
                Click(server, "mnuStopServer");
            }
        }

        [Fact]
        public void AnAddressThatIsNoAddressIsRefusedAndNothingIsSaved()
        {
            Camera("cam0", Color.Red);
            Server server = Open(() => new Server());
            OnDialog = dialog =>
            {
                Get<NumericUpDown>(dialog, "numPort").Value = 2000;
                // A host name, not an IP address, so OK is refused.
                Get<TextBox>(dialog, "txtIPAddress").Text = "camera.local";
                Click(dialog, "btnOK");
            };
            Click(server, "menuOptions");
            Assert.Equal("Please enter a valid IP address, or none to broadcast.", Messages[0]);
            Assert.Equal("127.0.0.1", GetOption("IPAddress"));
            Assert.Null(GetOption("Port"));
        }

        [Fact]
        public void VideoPropertiesOpensTheCameraPage()
        {
            Camera("cam0", Color.Red);
            Server server = Open(() => new Server());
            string page = null;
            OnDialog = dialog => page = dialog.Controls[0].Text;

            Click(server, "menuVProperties");
            Assert.Equal("Video device: cam0", page);
        }

        /// <summary>
        /// Blocks until one datagram arrives or the timeout throws; each datagram holds one whole
        /// encoded image.
        /// </summary>
        private static Image Receive(UdpClient listener)
        {
            IPEndPoint from = null;
            return Image.FromStream(new MemoryStream(listener.Receive(ref from)));
        }

        /// <summary>
        /// Binding to port 0 lets the system pick a free port; the probe stops at once so the
        /// caller can bind that port.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
