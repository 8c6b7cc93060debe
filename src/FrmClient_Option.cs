/*
 * Reuses the detection options dialog for the client window. It hides the camera choice and adds a
 * port and a frame rate, loaded from the stored options with defaults of 1026 and 20. On OK it
 * saves both before the shared detection options.
 */
using System;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// Options of the client window: the port the Server's frames arrive on and the frames a
    /// second, in the camera's place, then the detection options of FrmOption.
    /// </summary>
    public class FrmClient_Option : FrmOption
    {
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Label lblFrame;
        private System.Windows.Forms.NumericUpDown numFrame;

        public FrmClient_Option()
        {
            // The base constructor has already built and filled the shared controls, so this call
            // can hide the camera list that the base created.
            InitializeComponent();

            Registhelper h = new Registhelper();
            string port = h.GetOption("Port");
            // Empty stored text gives 1026; a stored value must be a whole number from 1 to 65535,
            // the control's range.
            numPort.Value = int.Parse(port == "" ? "1026" : port);
            string frame = h.GetOption("Frame");
            numFrame.Value = int.Parse(frame == "" ? "20" : frame);
        }

        /// <summary>
        /// Replaces the base save, so no camera index is written from this dialog.
        /// </summary>
        protected override void SaveOptions()
        {
            Registhelper h = new Registhelper();
            h.WriteOption("Port", numPort.Value.ToString());
            h.WriteOption("Frame", numFrame.Value.ToString());
            SaveDetectOptions();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The port takes the top row left free by the hidden camera label and list.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPort = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.lblFrame = new System.Windows.Forms.Label();
            this.numFrame = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrame)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDevice, cboDevice
            // 
            this.lblDevice.Visible = false;
            this.cboDevice.Visible = false;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(92, 16);
            this.lblPort.Text = "Port:";
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(110, 12);
            this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(70, 20);
            this.numPort.TabIndex = 0;
            // 
            // lblFrame
            // 
            this.lblFrame.Location = new System.Drawing.Point(200, 15);
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Size = new System.Drawing.Size(110, 16);
            this.lblFrame.Text = "Frames a second:";
            // 
            // numFrame
            // 
            this.numFrame.Location = new System.Drawing.Point(320, 12);
            this.numFrame.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numFrame.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numFrame.Name = "numFrame";
            this.numFrame.Size = new System.Drawing.Size(60, 20);
            this.numFrame.TabIndex = 1;
            // 
            // FrmClient_Option
            // 
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.numPort);
            this.Controls.Add(this.lblFrame);
            this.Controls.Add(this.numFrame);
            this.Name = "FrmClient_Option";
            this.Text = "Client Options";
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrame)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
