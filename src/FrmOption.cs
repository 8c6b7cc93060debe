/*
 * Lets the user edit the stored detection options. The constructor reads each named option through
 * Registhelper into its control, using a default where the stored text is empty. OK writes them
 * back and closes with DialogResult.OK; Cancel writes nothing. SaveOptions is virtual so a derived
 * dialog can replace the camera part while calling SaveDetectOptions for the shared part.
 * ShowCameras is static so the server dialog can fill its own list the same way.
 */
using System;
using System.Windows.Forms;
using DirectX.Capture;

namespace Main
{
    /// <summary>
    /// Options of the Local window: camera, motion detection, alarm sounds and snapshots.
    /// </summary>
    public class FrmOption : System.Windows.Forms.Form
    {
        protected System.Windows.Forms.Label lblDevice;
        protected System.Windows.Forms.ComboBox cboDevice;
        private System.Windows.Forms.Label lblSensitivity;
        private System.Windows.Forms.NumericUpDown numSensitivity;
        private System.Windows.Forms.CheckBox chkSoundEnable;
        private System.Windows.Forms.Label lblSoundAlam;
        private System.Windows.Forms.ComboBox cboSoundAlam;
        private System.Windows.Forms.CheckBox chkSoundChoose;
        private System.Windows.Forms.TextBox txtSoundfrom;
        private System.Windows.Forms.Button btnSoundfrom;
        private System.Windows.Forms.CheckBox chkSnapshot;
        private System.Windows.Forms.Label lblSaveto;
        private System.Windows.Forms.TextBox txtSaveto;
        private System.Windows.Forms.Button btnSaveto;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public FrmOption()
        {
            InitializeComponent();

            // Empty options show the defaults that the windows' GetSettings use.
            Registhelper h = new Registhelper();
            ShowCameras(cboDevice, h.GetOption("Device"));
            string sensitivity = h.GetOption("Sensitivity");
            // No range is set, so the control's default of 0 to 100 applies; empty text gives 10.
            numSensitivity.Value = int.Parse(sensitivity == "" ? "10" : sensitivity);
            // Any text but "False", empty included, counts as on, so the sound alarm starts
            // enabled; the save writes "True" or "False" back.
            chkSoundEnable.Checked = h.GetOption("SoundEnable") != "False";
            // IndexOf gives -1 for an empty or unknown name, which Max turns into 0, the first
            // sound.
            cboSoundAlam.SelectedIndex = Math.Max(0, cboSoundAlam.Items.IndexOf(h.GetOption("SoundAlam")));
            // Unlike the sound switch, only the exact text "True" turns this on, so it starts off.
            chkSoundChoose.Checked = h.GetOption("IsSoundChoose") == "True";
            txtSoundfrom.Text = h.GetOption("Soundfrom");
            chkSnapshot.Checked = h.GetOption("IsSnapshot") != "False";
            txtSaveto.Text = h.GetOption("Saveto");
        }

        /// <summary>
        /// Lists the cameras and selects the one at the stored index, the first when none is stored.
        /// </summary>
        internal static void ShowCameras(ComboBox combo, string device)
        {
            // Cameras are listed in enumeration order, and the stored value is a position in that
            // list, not a name.
            Filters filters = new Filters();
            for (int i = 0; i < filters.VideoInputDevices.Count; i++)
                combo.Items.Add(filters.VideoInputDevices[i].Name);
            int index;
            // TryParse leaves 0 for empty or non-numeric text, which picks the first camera.
            int.TryParse(device, out index);
            // With no cameras, or a stored 2 with one camera, the index is not below the count and
            // nothing is selected.
            if (index < combo.Items.Count)
                combo.SelectedIndex = index;
        }

        protected virtual void SaveOptions()
        {
            Registhelper h = new Registhelper();
            // With nothing selected, the stored index is left as it was.
            if (cboDevice.SelectedIndex >= 0)
                h.WriteOption("Device", cboDevice.SelectedIndex.ToString());
            SaveDetectOptions();
        }

        protected void SaveDetectOptions()
        {
            Registhelper h = new Registhelper();
            h.WriteOption("Sensitivity", numSensitivity.Value.ToString());
            h.WriteOption("SoundEnable", chkSoundEnable.Checked.ToString());
            // Stores the shown name, which the constructor looks up again by text.
            h.WriteOption("SoundAlam", cboSoundAlam.Text);
            h.WriteOption("IsSoundChoose", chkSoundChoose.Checked.ToString());
            h.WriteOption("Soundfrom", txtSoundfrom.Text);
            h.WriteOption("IsSnapshot", chkSnapshot.Checked.ToString());
            h.WriteOption("Saveto", txtSaveto.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves first, because setting DialogResult closes the modal dialog.
            SaveOptions();
            this.DialogResult = DialogResult.OK;
        }

        private void btnSoundfrom_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Sound files (*.wav)|*.wav";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtSoundfrom.Text = dlg.FileName;
                // Choosing a file also ticks the file checkbox.
                chkSoundChoose.Checked = true;
            }
        }

        private void btnSaveto_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Cancelling either picker leaves the current text unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
                txtSaveto.Text = dlg.SelectedPath;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblDevice = new System.Windows.Forms.Label();
            this.cboDevice = new System.Windows.Forms.ComboBox();
            this.lblSensitivity = new System.Windows.Forms.Label();
            this.numSensitivity = new System.Windows.Forms.NumericUpDown();
            this.chkSoundEnable = new System.Windows.Forms.CheckBox();
            this.lblSoundAlam = new System.Windows.Forms.Label();
            this.cboSoundAlam = new System.Windows.Forms.ComboBox();
            this.chkSoundChoose = new System.Windows.Forms.CheckBox();
            this.txtSoundfrom = new System.Windows.Forms.TextBox();
            this.btnSoundfrom = new System.Windows.Forms.Button();
            this.chkSnapshot = new System.Windows.Forms.CheckBox();
            this.lblSaveto = new System.Windows.Forms.Label();
            this.txtSaveto = new System.Windows.Forms.TextBox();
            this.btnSaveto = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.Location = new System.Drawing.Point(12, 15);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(92, 16);
            this.lblDevice.Text = "Camera:";
            // 
            // cboDevice
            // 
            this.cboDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDevice.Location = new System.Drawing.Point(110, 12);
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new System.Drawing.Size(270, 21);
            this.cboDevice.TabIndex = 0;
            // 
            // lblSensitivity
            // 
            this.lblSensitivity.Location = new System.Drawing.Point(12, 45);
            this.lblSensitivity.Name = "lblSensitivity";
            this.lblSensitivity.Size = new System.Drawing.Size(92, 16);
            this.lblSensitivity.Text = "Sensitivity:";
            // 
            // numSensitivity
            // 
            this.numSensitivity.Location = new System.Drawing.Point(110, 43);
            this.numSensitivity.Name = "numSensitivity";
            this.numSensitivity.Size = new System.Drawing.Size(60, 20);
            this.numSensitivity.TabIndex = 1;
            // 
            // chkSoundEnable
            // 
            this.chkSoundEnable.Location = new System.Drawing.Point(12, 75);
            this.chkSoundEnable.Name = "chkSoundEnable";
            this.chkSoundEnable.Size = new System.Drawing.Size(130, 20);
            this.chkSoundEnable.TabIndex = 2;
            this.chkSoundEnable.Text = "Sound &alarm";
            // 
            // lblSoundAlam
            // 
            this.lblSoundAlam.Location = new System.Drawing.Point(150, 77);
            this.lblSoundAlam.Name = "lblSoundAlam";
            this.lblSoundAlam.Size = new System.Drawing.Size(94, 16);
            this.lblSoundAlam.Text = "Alarm sound:";
            // 
            // cboSoundAlam
            // 
            this.cboSoundAlam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSoundAlam.Items.AddRange(new object[] {
            "Dog",
            "Laughing",
            "Police"});
            this.cboSoundAlam.Location = new System.Drawing.Point(250, 73);
            this.cboSoundAlam.Name = "cboSoundAlam";
            this.cboSoundAlam.Size = new System.Drawing.Size(130, 21);
            this.cboSoundAlam.TabIndex = 3;
            // 
            // chkSoundChoose
            // 
            this.chkSoundChoose.Location = new System.Drawing.Point(12, 105);
            this.chkSoundChoose.Name = "chkSoundChoose";
            this.chkSoundChoose.Size = new System.Drawing.Size(92, 20);
            this.chkSoundChoose.TabIndex = 4;
            this.chkSoundChoose.Text = "Sound &file:";
            // 
            // txtSoundfrom
            // 
            this.txtSoundfrom.Location = new System.Drawing.Point(110, 104);
            this.txtSoundfrom.Name = "txtSoundfrom";
            this.txtSoundfrom.Size = new System.Drawing.Size(230, 20);
            this.txtSoundfrom.TabIndex = 5;
            // 
            // btnSoundfrom
            // 
            this.btnSoundfrom.Location = new System.Drawing.Point(346, 102);
            this.btnSoundfrom.Name = "btnSoundfrom";
            this.btnSoundfrom.Size = new System.Drawing.Size(34, 23);
            this.btnSoundfrom.TabIndex = 6;
            this.btnSoundfrom.Text = "...";
            this.btnSoundfrom.Click += new System.EventHandler(this.btnSoundfrom_Click);
            // 
            // chkSnapshot
            // 
            this.chkSnapshot.Location = new System.Drawing.Point(12, 135);
            this.chkSnapshot.Name = "chkSnapshot";
            this.chkSnapshot.Size = new System.Drawing.Size(200, 20);
            this.chkSnapshot.TabIndex = 7;
            this.chkSnapshot.Text = "Save &snapshots of big alarms";
            // 
            // lblSaveto
            // 
            this.lblSaveto.Location = new System.Drawing.Point(12, 167);
            this.lblSaveto.Name = "lblSaveto";
            this.lblSaveto.Size = new System.Drawing.Size(92, 16);
            this.lblSaveto.Text = "Save to:";
            // 
            // txtSaveto
            // 
            this.txtSaveto.Location = new System.Drawing.Point(110, 164);
            this.txtSaveto.Name = "txtSaveto";
            this.txtSaveto.Size = new System.Drawing.Size(230, 20);
            this.txtSaveto.TabIndex = 8;
            // 
            // btnSaveto
            // 
            this.btnSaveto.Location = new System.Drawing.Point(346, 162);
            this.btnSaveto.Name = "btnSaveto";
            this.btnSaveto.Size = new System.Drawing.Size(34, 23);
            this.btnSaveto.TabIndex = 9;
            this.btnSaveto.Text = "...";
            this.btnSaveto.Click += new System.EventHandler(this.btnSaveto_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmOption
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 242);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.cboDevice);
            this.Controls.Add(this.lblSensitivity);
            this.Controls.Add(this.numSensitivity);
            this.Controls.Add(this.chkSoundEnable);
            this.Controls.Add(this.lblSoundAlam);
            this.Controls.Add(this.cboSoundAlam);
            this.Controls.Add(this.chkSoundChoose);
            this.Controls.Add(this.txtSoundfrom);
            this.Controls.Add(this.btnSoundfrom);
            this.Controls.Add(this.chkSnapshot);
            this.Controls.Add(this.lblSaveto);
            this.Controls.Add(this.txtSaveto);
            this.Controls.Add(this.btnSaveto);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.numSensitivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
