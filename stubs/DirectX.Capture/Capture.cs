// Stand-in for the DirectShow webcam library DirectX.Capture: a capture plays the image files
// of its camera's folder, in name order and looping, as frames about every 100 ms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DirectX.Capture
{
    public class Capture : IDisposable
    {
        public delegate void HeFrame(Bitmap frame);

        /// <summary>
        /// Raised on the UI thread with a new bitmap of each frame; the handler keeps it.
        /// </summary>
        public event HeFrame FrameEvent2;

        /// <summary>
        /// The control the frames are shown on, as its background image; null shows none.
        /// </summary>
        public Control PreviewWindow;

        public List<PropertyPage> PropertyPages = new List<PropertyPage>();

        private readonly string[] files;
        private int next;
        private readonly Timer timer = new Timer();
        private Bitmap shown;

        public Capture(Filter videoDevice, Filter audioDevice)
        {
            List<string> images = new List<string>();
            foreach (string file in Directory.GetFiles(videoDevice.Folder))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".bmp" || ext == ".gif")
                    images.Add(file);
            }
            images.Sort(StringComparer.Ordinal);
            files = images.ToArray();
            PropertyPages.Add(new PropertyPage(videoDevice.Name));
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Starts raising frames.
        /// </summary>
        public void GrapImg()
        {
            if (files.Length > 0)
                timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            Bitmap frame;
            using (Image image = Image.FromFile(files[next]))
                frame = new Bitmap(image);
            next = (next + 1) % files.Length;

            if (PreviewWindow != null)
            {
                Bitmap previous = shown;
                shown = new Bitmap(frame);
                PreviewWindow.BackgroundImageLayout = ImageLayout.Stretch;
                PreviewWindow.BackgroundImage = shown;
                if (previous != null)
                    previous.Dispose();
            }

            if (FrameEvent2 != null)
                FrameEvent2(frame);
        }
    }

    /// <summary>
    /// A device's property page: a plain dialog that names the device.
    /// </summary>
    public class PropertyPage
    {
        private readonly string deviceName;

        internal PropertyPage(string deviceName)
        {
            this.deviceName = deviceName;
        }

        public void Show(Control owner)
        {
            using (Form page = new Form())
            {
                Label label = new Label();
                label.Text = "Video device: " + deviceName;
                label.Dock = DockStyle.Fill;
                label.TextAlign = ContentAlignment.MiddleCenter;
                page.Controls.Add(label);
                page.Text = deviceName + " Properties";
                page.ClientSize = new Size(280, 100);
                page.StartPosition = FormStartPosition.CenterParent;
                page.ShowDialog(owner);
            }
        }
    }
}
