/*
 * Checks the Local window, which reads a camera directly: its preview in panel1, motion detection
 * into picCaptured1 and the snapshot log, the options dialog, the video properties page and the
 * no-camera message. Each test makes cameras as folders of solid-colour frames, sets registry
 * options before the window opens, then clicks buttons and menu items while pumping messages until
 * images change or hold still.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Main.Tests
{
    public class LocalTests : WindowTest
    {
        [Fact]
        public void PreviewStartsAtOpenPausesOnTheLastFrameAndStops()
        {
            Camera("cam0", Color.Red, Color.Blue);
            Local local = Open(() => new Local());
            Panel panel = Get<Panel>(local, "panel1");
            // Preview starts by itself when the window opens; nothing has been clicked yet.
            Assert.True(WaitFor(() => panel.BackgroundImage != null));

            Click(local, "btnPreViewPause");
            Image frozen = panel.BackgroundImage;
            Assert.NotNull(frozen);
            Pump(500);
            // While paused, half a second of pumping must leave the same Image object in the
            // panel.
            Assert.Same(frozen, panel.BackgroundImage);

            Click(local, "mnuStartPreview");
            Assert.True(WaitFor(() => panel.BackgroundImage != frozen));
            Click(local, "menuPausePre");
            // Pausing from the menu must leave the start button enabled, so the preview can be
            // resumed from either control.
            Assert.True(Get<Button>(local, "btnPreViewStart").Enabled);

            Click(local, "btnPreViewStart");
            Click(local, "btnPreViewStop");
            // Stop clears the panel at once and, unlike pause, no later frame brings an image
            // back.
            Assert.Null(panel.BackgroundImage);
            Pump(500);
            Assert.Null(panel.BackgroundImage);
        }

        [Fact]
        public void ChangingFramesRaiseTheSmallAlarmAtTheDefaultSensitivityUntilDetectStops()
        {
            // Alternating black and white frames make each frame differ from the one before it.
            Camera("cam0", Color.Black, Color.White);
            Option("Saveto", Save);
            Local local = Open(() => new Local());
            PictureBox captured = Get<PictureBox>(local, "picCaptured1");

            Click(local, "btnStartDetect");
            Image started = captured.Image;
            // No Sensitivity option is set, so the default applies; the options test below shows
            // that default saves as 10.
            Assert.True(WaitFor(() => captured.Image != started));
            // 1.5 more seconds of alarms must still leave the log empty.
            Pump(1500);
            // Only the big alarm saves a snapshot.
            Assert.Empty(Get<ListBox>(local, "listBoxLog").Items);

            Click(local, "mnuStopDetect");
            Pump(600);
            Image stopped = captured.Image;
            // 600 ms lets a last detection finish; after that the captured image must not change
            // for 1.5 seconds.
            Pump(1500);
            Assert.Same(stopped, captured.Image);
        }

        [Fact]
        public void AtSensitivity60TheBigAlarmSavesAStampedSnapshotThatTheLogOpens()
        {
            Camera("cam0", Color.Black, Color.White);
            Option("Sensitivity", "60");
            Option("Saveto", Save);
            Local local = Open(() => new Local());
            ListBox log = Get<ListBox>(local, "listBoxLog");

            // Taken before the click, so the snapshot's stamp can be checked to lie between the
            // start and the end of the wait.
            string started = DateTime.Now.ToString("yyyyMMddHHmmss");
            Click(local, "mnuStartDetect");
            Assert.True(WaitFor(() => log.Items.Count > 0));
            Click(local, "btnStopDetect");
            string snapshot = Save + "\\" + log.Items[0];
            Assert.Matches(@"^\d{14}\.jpg$", (string)log.Items[0]);
            // The stamp counts the hours of the whole day, so an afternoon alarm can't overwrite a morning one.
            string stamp = ((string)log.Items[0]).Substring(0, 14);
            // yyyyMMddHHmmss strings sort in time order, so a plain string range checks the
            // stamp's time.
            Assert.InRange(stamp, started, DateTime.Now.ToString("yyyyMMddHHmmss"));
            using (Image saved = Image.FromFile(snapshot))
                Assert.Equal(320, saved.Width);
            Assert.NotNull(Get<PictureBox>(local, "picCaptured1").Image);

            // A log line whose file is gone does nothing; one whose file is there is handed to the
            // image viewer, which Mono reports it can't start.
            log.Items.Add("gone.jpg");
            log.SelectedIndex = 1;
            // Passing here is the check: the line whose file is missing throws nothing.
            Call(local, "listBoxLog_MouseClick", log, null);
            log.SelectedIndex = 0;
            Assert.Throws<Win32Exception>(() => Call(local, "listBoxLog_MouseClick", log, null));
        }

        [Fact]
        public void FramesThatDoNotChangeRaiseNoAlarm()
        {
            // A single gray frame repeats, so consecutive frames never differ.
            Camera("cam0", Color.Gray);
            Option("Sensitivity", "100");
            Local local = Open(() => new Local());
            PictureBox captured = Get<PictureBox>(local, "picCaptured1");
            Assert.True(WaitFor(() => Get<PictureBox>(local, "pictureBox").Image != null));

            Click(local, "btnStartDetect");
            Image started = captured.Image;
            Pump(2500);
            // Even with Sensitivity 100 the captured image stays the same object after 2.5 seconds
            // of detection.
            Assert.Same(started, captured.Image);
        }

        [Fact]
        public void OptionsSavedInTheDialogAreReadByTheNextStartAndCancelSavesNothing()
        {
            Camera("cam0", Color.Red);
            Camera("cam1", Color.Blue);
            Local local = Open(() => new Local());
            Panel panel = Get<Panel>(local, "panel1");
            Assert.True(WaitFor(() => panel.BackgroundImage != null));
            // Device 0 is cam0, the red camera, since cameras are listed in ordinal order of their
            // folder names.
            Assert.Equal(Color.Red.ToArgb(), Middle(panel.BackgroundImage).ToArgb());

            // Answers the options dialog: second camera, third alarm sound, snapshots off, then
            // OK.
            OnDialog = dialog =>
            {
                Get<ComboBox>(dialog, "cboDevice").SelectedIndex = 1;
                Get<ComboBox>(dialog, "cboSoundAlam").SelectedIndex = 2;
                Get<CheckBox>(dialog, "chkSnapshot").Checked = false;
                Click(dialog, "btnOK");
            };
            Click(local, "btnSetting");
            // The device is saved as its index, the sound as the text of its item and the checkbox
            // as its bool text; Sensitivity, left alone, is still saved as 10.
            Assert.Equal("1", GetOption("Device"));
            Assert.Equal("Police", GetOption("SoundAlam"));
            Assert.Equal("False", GetOption("IsSnapshot"));
            Assert.Equal("10", GetOption("Sensitivity"));

            Click(local, "btnPreViewStart");
            // Blue at the middle of the panel proves the restarted preview reads cam1.
            Assert.True(WaitFor(() => panel.BackgroundImage != null
                && Middle(panel.BackgroundImage).ToArgb() == Color.Blue.ToArgb()));

            OnDialog = dialog =>
            {
                Get<ComboBox>(dialog, "cboDevice").SelectedIndex = 0;
                Click(dialog, "btnCancel");
            };
            Click(local, "menuOptions");
            // Cancel leaves Device at 1 even though the combo was set back to 0.
            Assert.Equal("1", GetOption("Device"));
        }

        [Fact]
        public void VideoPropertiesOpensTheCameraPage()
        {
            Camera("cam0", Color.Red);
            Local local = Open(() => new Local());
            string page = null;
            // The properties page comes up as a dialog; its first control's text names the device.
            OnDialog = dialog => page = dialog.Controls[0].Text;

            Click(local, "menuVProperties");
            Assert.Equal("Video device: cam0", page);
            // No message box may be shown along the way.
            Assert.Empty(Messages);
        }

        [Fact]
        public void WithoutACameraTheWindowSaysSoAndStaysOpen()
        {
            Local local = Open(() => new Local());
            // The no-camera message arrives after the window opens, and the window must stay
            // visible behind it.
            Assert.True(WaitFor(() => Messages.Count > 0));
            Assert.Equal("Please insert a Web Camera first,And restart this application!", Messages[0]);
            Assert.True(local.Visible);
        }
    }
}
