using System;
using System.Windows.Forms;
using Lumenera.USB;

namespace PictureFlip
{
    public partial class pictureflipForm : Form
    {
        /// <summary>
        /// True between a successful open and the matching close; while true, the interface group
        /// is disabled, so the interface cannot change under an open camera.
        /// </summary>
        private bool connected;
        /// <summary>
        /// True while the video stream is running; PreviewBtn_Click toggles it, and other handlers
        /// call that method to stop or restart the stream.
        /// </summary>
        private bool preview;
        /// <summary>
        /// Camera handle; IntPtr.Zero means no camera is open.
        /// </summary>
        private IntPtr hCam;


        public pictureflipForm()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Frame, flip and preview controls stay disabled until a camera is open, so their handlers
        /// are not reached without a handle.
        /// </summary>
        private void pictureflipForm_Load(object sender, EventArgs e)
        {
            // set initial state flags
            connected = false;
            preview = false;
            hCam = IntPtr.Zero;
            // initial group box enables
            frameProperties_GB.Enabled = false;
            flippingGB.Enabled = false;
            PreviewBtn.Enabled = false;
        }
        
        private void ConnectBtn_Click(object sender, EventArgs e)
        {
            // check if we are already connected
            if (connected)
            {
                // stop preview
                if (preview)
                {
                    // PreviewBtn_Click toggles, so it is called only when preview is true. This
                    // stops the stream before the handle is closed.
                    PreviewBtn_Click(sender, e);
                }
                // double check a handle to a camera
                if (hCam == IntPtr.Zero)
                {
                    MessageBox.Show("ERROR: Currently connected camera is invalid");
                    return;
                }
                // close the camera
                try {api.CameraClose(hCam);}
                catch
                {
                    MessageBox.Show("Error: Cannot close camera.");
                }

                // update flags
                connected = false;
                hCam = IntPtr.Zero;
                ConnectBtn.Text = "&Connect";
                frameProperties_GB.Enabled = false;
                flippingGB.Enabled = false;
                PreviewBtn.Enabled = false;
                InterfaceGP.Enabled = true;
                return;
            }

            // Open the camera
            try
            {
                // Camera numbers here are 1-based, matching the i + 1 used when the combo box was
                // filled, so the list order must match the enumeration order.
                hCam = api.CameraOpen(SelectCameraCB.SelectedIndex + 1);
            }
            catch 
            {
                MessageBox.Show("Error: Cannot open camera or no camera selected.");
            }
            // if open is successful
            if (hCam != IntPtr.Zero)
            {
                connected = true;
                ConnectBtn.Text = "&Disconnect";
                flippingGB.Enabled = true;
                frameProperties_GB.Enabled = true;
                PreviewBtn.Enabled = true;
                InterfaceGP.Enabled = false;
                // Loads the camera's current values into the text boxes, so a later Update writes
                // back real settings rather than the designer defaults such as 640 x 480.
                RefreshBtn_Click(sender, e);
            }
        }

        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            // Each read below fails on its own. A failed read leaves its value at zero, and that
            // zero is shown in the box.
            float exp = 0.0f;
            float gain = 0.0f;
            dll.LucamFrameFormat frameFormat = new dll.LucamFrameFormat(); 
           
             // get the Frame Format
            try
            {
                frameFormat = api.GetFormat(hCam);
            }
            catch 
            {
                MessageBox.Show("Error: Cannot read frame format from camera");
            }
                
            // Get the Exposure Time from the camera
            try
            {
                exp = api.GetProperty(hCam, dll.LucamProperty.EXPOSURE);
            }
            catch 
            {
                MessageBox.Show("Error: Cannot read the exposure from camera");
            }

            // get the Gain from the camera 
            try
            {
                gain = api.GetProperty(hCam, dll.LucamProperty.GAIN);
            }
            catch 
            {
                MessageBox.Show("Error: Cannot read the gain from camera.");
            }

            // place the values in the text boxes
            widthTB.Text = frameFormat.Width.ToString();
            heigthTB.Text = frameFormat.Height.ToString();
            xOffsetTB.Text = frameFormat.X.ToString();
            yOffsetTB.Text = frameFormat.Y.ToString();
            exposureTB.Text = exp.ToString();
            gainTB.Text = gain.ToString();
        }

        private void PreviewBtn_Click(object sender, EventArgs e)
        {
            // check if we are already previewing
            if (!preview)
            {
                if (!dll.LucamStreamVideoControl(hCam, dll.LucamStreamMode.START_DISPLAY, pictureBox1.Handle.ToInt32()))
                {
                    MessageBox.Show("Error: Could not start the video stream");
                    return;
                }
                preview = true;
                PreviewBtn.Text = "Sto&p";
                return;
            }
            // Stop the preview
            if (!dll.LucamStreamVideoControl(hCam, dll.LucamStreamMode.STOP_STREAMING, pictureBox1.Handle.ToInt32()))
            {
                MessageBox.Show("Error: Could not stop the video stream");
            }
           
            preview = false;
            PreviewBtn.Text = "&Preview";
        }
        /// <summary>
        /// Reads the current rate and format first, so only width, height and offsets change. Every
        /// other format field and the frame rate are sent back unchanged. If a read fails or a size or
        /// offset box is not a whole number, nothing is written.
        /// </summary>
        private void UpdateBtn_Click(object sender, EventArgs e)
        {
            bool currentlyPreviewing = false;
            float frameRate = 0.0f;
            dll.LucamFrameFormat frameFormat = new dll.LucamFrameFormat();

            // get the frame rate
            try
            {
                frameRate = api.GetFrameRate(hCam);
            }
            catch 
            {
                MessageBox.Show("Error: could not get the camera current frame rate");
                return;
            }

            // get the frame format
            try
            {
                frameFormat = api.GetFormat(hCam);
            }
            catch 
            {
                MessageBox.Show("Error could not read the camera format");
                return;
            }
            // update the frame format with the info from the form
            try
            {
                frameFormat.Width = Convert.ToInt32(widthTB.Text);
                frameFormat.Height = Convert.ToInt32(heigthTB.Text);
                frameFormat.X = Convert.ToInt32(xOffsetTB.Text);
                frameFormat.Y = Convert.ToInt32(yOffsetTB.Text);
            }
            catch
            {
                MessageBox.Show("Error: Width, height and offsets must be whole numbers.");
                return;
            }

            // Saved because stopping the stream clears preview, which would otherwise lose whether
            // to restart it.
            currentlyPreviewing = preview;
            // check if we are streaming
            if (preview)
            {
                // stop streaming
                PreviewBtn_Click(sender, e);
            }
            // send the new info to the camera
            try 
            {
                // The format is written while the stream is stopped and restarted only afterwards.
                if (!dll.LucamSetFormat(hCam, ref frameFormat, frameRate))
                {
                    MessageBox.Show("Error: Could not write the frame format to camera.");
                }
            }
            catch 
            {
                MessageBox.Show("Error: Could not write the frame format to camera.");
            }

            // if we were streaming resume
            if (currentlyPreviewing)
            {
                 // resume streaming
                PreviewBtn_Click(sender, e);
            }

            // write the Exposure setting
            try
            {
                // Convert.ToSingle uses the current culture, so the decimal separator must match
                // it, for example "10.5" versus "10,5".
                api.SetProperty(hCam, dll.LucamProperty.EXPOSURE, Convert.ToSingle(exposureTB.Text));
            }
            catch 
            {
                MessageBox.Show("Error: Could not write the Exposure setting to the camera.");
            }

            // write the gain setting
            try
            {
                api.SetProperty(hCam, dll.LucamProperty.GAIN, Convert.ToSingle(gainTB.Text));
            }
            catch
            {
                MessageBox.Show("Error: could not write the gain setting to the camera.");
            }

        }
        
        /// <summary>
        /// Shared by both check boxes. Bit 1 is the Mirror box and bit 2 the Flip box. Other bits
        /// read back are kept. For example, reading 3 with only Mirror checked gives 3 | 1 = 3,
        /// then 3 &amp; ~2 = 1.
        /// </summary>
        private void xCB_CheckedChanged(object sender, EventArgs e)
        {
            // If the read fails this stays 0, so only the two box bits get written.
            float flipping = 0.0f;
            int newFlipping = 0;
             // get the flipping settings
            try
            {
                flipping = api.GetProperty(hCam, dll.LucamProperty.FLIPPING);
            }
            catch 
            {
                MessageBox.Show("Error: Cannot read the flipping property.");
            }

            // convert it to a usefull type
            newFlipping = Convert.ToInt32(flipping);

            // update with the new settings (bit 1: X axis, bit 2: Y axis)
            if (xCB.Checked)
            {
                newFlipping |= 1;
            }
            else
            {
                newFlipping &= ~1;
            }
            if (yCB.Checked)
            {
                newFlipping |= 2;
            }
            else
            {
                newFlipping &= ~2;
            }

            // write the flipping setting
            try
            {
                api.SetProperty(hCam, dll.LucamProperty.FLIPPING, newFlipping);
            }
            catch 
            {
                MessageBox.Show("Error Cannot set the flipping property.");
            }
       }

        /// <summary>
        /// Both radio buttons raise this, so one switch runs it twice. Each run acts on whichever
        /// button is checked at that moment.
        /// </summary>
        private void InterfaceRB_ChechedChange(object sender,  EventArgs e)
        {
            // if they select using the USB
            if (Usb2RB.Checked)
            {
                // change the interface
                if (!dll.LucamSelectExternInterface(dll.LucamExternalInterface.USB20))
                {
                    MessageBox.Show ("ERROR: Cannot change to USB Interface.");
                    return;
                }
                // update the other radio button
                GigeRB.Checked = false;
                // update the combo box
                SelectCameraCB.ResetText();
            }

            // if they are using the Gige connection
            if (GigeRB.Checked)
            {
                // change the interface
                if (!dll.LucamSelectExternInterface(dll.LucamExternalInterface.GIGE))
                {
                    MessageBox.Show("ERROR: Cannot change to GigE Interface.");
                    return;
                }
                // update the other radio button
                Usb2RB.Checked = false;
                // update the combo box
                SelectCameraCB.ResetText();
            }
        }
        
        /// <summary>
        /// The list is rebuilt every time the combo box gains focus, so newly attached cameras
        /// appear without restarting.
        /// </summary>
        private void CameraSelectionCB_Enter(object sender, EventArgs e)
        {
            int cameraAvailable = 0;
            SelectCameraCB.Items.Clear();
            Form.ActiveForm.Cursor = Cursors.WaitCursor;
            string camOutput;
            dll.LucamVersion[] version;
            string serNum;
            byte[] MacAddress = new byte[6];
            byte[] IpAddress = new byte[6];
            dll.LgcamIPConfiguration ipConfig = new dll.LgcamIPConfiguration();
            dll.LgcamIPConfiguration persistentconfig = new dll.LgcamIPConfiguration();
            
            // Detect camera in USB port and display serial number
            cameraAvailable = dll.LucamNumCameras();

         if (cameraAvailable > 0)
            {
                // this function gets the camera serial number for USB cameras 
                version = api.EnumCameras();
                    
                // update the combo box
                SelectCameraCB.Items.Clear();
                // Entry i in the combo box corresponds to camera number i + 1.
                for (int i = 0; i < cameraAvailable; i++)
                {
                    // get the MAC Addresses of the Gige Cameras
                    if (GigeRB.Checked)
                    {
                        dll.LgcamGetIPConfiguration(i + 1, MacAddress, ref ipConfig, IpAddress, ref persistentconfig);
                        // Six MAC bytes as two-digit hex joined by dots.
                        serNum = String.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}.{4:X2}.{5:X2}", MacAddress[0], MacAddress[1], MacAddress[2], MacAddress[3], MacAddress[4], MacAddress[5]);
                    }
                    else
                    {
                        serNum = version[i].SerialNumber.ToString();
                    }
                    // A CameraId of 255 shows as "0xFF".
                    camOutput = String.Format("0x{0:X} --> S/N: ", version[i].CameraId);
                  
                    // write the camID and serial number
                    camOutput += serNum;

                    // display info to the combo box
                    SelectCameraCB.Items.Add(camOutput);
                }
            }
            Form.ActiveForm.Cursor = Cursors.Default;
            // Preselects the first camera, so Connect gets a valid index.
            if (SelectCameraCB.Items.Count > 0)
            {
                SelectCameraCB.SelectedIndex = 0;
            }
        }

        private void window_ResizeEnd(object sender, EventArgs e)
        {
            // If we are previewing, handle the window resize
            if (preview)
            {
                pictureBox1.Refresh();        // necessary to erase previous visual remnants during video streaming
                // Tells the camera display the new picture box size, which follows the window
                // through its anchors.
                dll.LucamAdjustDisplayWindow(hCam, "resize", 0, 0, pictureBox1.Width, pictureBox1.Height);
            }        
        }
    }
}
