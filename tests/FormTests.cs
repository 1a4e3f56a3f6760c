/*
 * The tests drive the form through RunningProgram: Do runs each read or change on the form's own
 * thread, Click presses a button, PixelOf reads the screen, and Messages collects the text of each
 * message box. The form's box texts and enabled parts are checked against what api and dll report
 * for the handle that ConnectFirstCamera reads from the form's private hCam field. Camera keeps
 * its state in static fields for the whole test process, so a setting written in one test stays on
 * that camera for later ones. The expected settings are therefore read live with CameraSettings
 * rather than fixed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lumenera.USB;
using Xunit;

namespace PictureFlip.Tests
{
    /// <summary>
    /// Each test starts the program through Program.Main and works its form by the designer's
    /// control names, against the stand-in cameras of stubs/cameras.txt.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Enabled reports these in this order, and Assert.Equal compares arrays in order, so
        /// StartState and Connected must list their names in the same order.
        /// </summary>
        private static readonly string[] Parts = { "InterfaceGP", "flippingGB", "frameProperties_GB", "PreviewBtn" };
        private static readonly string[] StartState = { "InterfaceGP" };
        private static readonly string[] Connected = { "flippingGB", "frameProperties_GB", "PreviewBtn" };
        /// <summary>
        /// The order matches CameraSettings (width, height, x offset, y offset, exposure, gain),
        /// and FillBoxes and BoxTexts pair by index with it.
        /// </summary>
        private static readonly string[] Boxes = { "widthTB", "heigthTB", "xOffsetTB", "yOffsetTB", "exposureTB", "gainTB" };

        /// <summary>
        /// Filters Parts in order, so a form where only the interface group is enabled gives {
        /// "InterfaceGP" }, which equals StartState.
        /// </summary>
        private static string[] Enabled(RunningProgram program)
        {
            return program.Do(() => Parts.Where(part => program.Get<Control>(part).Enabled).ToArray());
        }

        private static string[] BoxTexts(RunningProgram program)
        {
            return program.Do(() => Boxes.Select(box => program.Get<TextBox>(box).Text).ToArray());
        }

        /// <summary>
        /// Only the first texts.Length boxes are written; with five texts, as in
        /// UpdateKeepsWhatTheCameraCannotTake, gainTB keeps its text.
        /// </summary>
        private static void FillBoxes(RunningProgram program, params string[] texts)
        {
            program.Do(() =>
            {
                for (int i = 0; i < texts.Length; i++)
                {
                    program.Get<TextBox>(Boxes[i]).Text = texts[i];
                }
            });
        }

        /// <summary>
        /// The camera's settings as the boxes show them.
        /// </summary>
        private static string[] CameraSettings(IntPtr hCam)
        {
            // Read straight from the camera on the test thread, since api works on Camera's static
            // state and not on the form.
            dll.LucamFrameFormat format = api.GetFormat(hCam);
            // Each value goes through ToString, so a float exposure of 20 becomes "20" and
            // compares equal to the box text "20".
            return new object[]
            {
                format.Width, format.Height, format.X, format.Y,
                api.GetProperty(hCam, dll.LucamProperty.EXPOSURE), api.GetProperty(hCam, dll.LucamProperty.GAIN)
            }.Select(value => value.ToString()).ToArray();
        }

        /// <summary>
        /// Moving focus to the Connect button first makes focusing the list a real change of focus,
        /// so its focus events are raised even when it already had focus.
        /// </summary>
        private static void FocusCameraList(RunningProgram program)
        {
            program.Do(() => program.Get<Button>("ConnectBtn").Focus());
            program.Do(() => program.Get<ComboBox>("SelectCameraCB").Focus());
        }

        /// <summary>
        /// The list is given focus before Connect is pressed, the same order that
        /// CameraListShowsTheSelectedInterfacesCameras uses before it reads the entries.
        /// </summary>
        private static IntPtr ConnectFirstCamera(RunningProgram program)
        {
            FocusCameraList(program);
            program.Click("ConnectBtn");
            // GetField returns null if the form has no such field, and the GetValue call then
            // throws a NullReferenceException.
            return (IntPtr)typeof(pictureflipForm).GetField("hCam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Form);
        }

        /// <summary>
        /// Compares the ARGB values only, so a colour read from the screen matches the grey that
        /// Camera.Paint fills with, whatever name or known-colour state the two Color values carry.
        /// </summary>
        private static bool IsFrame(Color color)
        {
            return color.ToArgb() == Color.FromArgb(64, 64, 64).ToArgb();
        }

        [Fact]
        public void ProgramOpensTheFormInItsStartState()
        {
            using (var program = new RunningProgram())
            {
                Assert.Equal("Picture Flip", program.Do(() => program.Form.Text));
                Assert.True(program.Do(() => program.Get<RadioButton>("Usb2RB").Checked));
                Assert.Equal(StartState, Enabled(program));
            }
        }

        [Fact]
        public void InterfaceButtonsSelectTheCameraInterface()
        {
            using (var program = new RunningProgram())
            {
                program.Do(() => program.Get<RadioButton>("GigeRB").Checked = true);
                // Each check goes through the form's radio button, and EnumCameras lists only the
                // cameras whose Interface matches Camera.SelectedInterface.
                Assert.Equal(new uint[] { 40010203 }, api.EnumCameras().Select(version => version.SerialNumber));
                program.Do(() => program.Get<RadioButton>("Usb2RB").Checked = true);
                Assert.Equal(new uint[] { 30012345, 30054321 }, api.EnumCameras().Select(version => version.SerialNumber));
                Assert.Empty(program.Messages);
            }
        }

        [Fact]
        public void CameraListShowsTheSelectedInterfacesCameras()
        {
            using (var program = new RunningProgram())
            {
                FocusCameraList(program);
                program.Do(() =>
                {
                    ComboBox list = program.Get<ComboBox>("SelectCameraCB");
                    // Each USB entry pairs the camera id in hex with the serial number, and the
                    // first entry is selected.
                    Assert.Equal(new[] { "0x49 --> S/N: 30012345", "0x9C --> S/N: 30054321" }, list.Items.Cast<string>());
                    Assert.Equal(0, list.SelectedIndex);
                    // The interface changes inside the same Do, and the list is focused again
                    // before the GigE entries are read.
                    program.Get<RadioButton>("GigeRB").Checked = true;
                });
                FocusCameraList(program);
                // A GigE entry shows its MAC address, as written by LgcamGetIPConfiguration, in
                // the place of the serial number.
                Assert.Equal(new[] { "0x49 --> S/N: 00.11.1C.F0.12.34" }, program.Do(() => program.Get<ComboBox>("SelectCameraCB").Items.Cast<string>().ToArray()));
            }
        }

        [Fact]
        public void ConnectOpensTheCameraAndDisconnectRestoresTheStartState()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                Assert.Equal(Connected, Enabled(program));
                Assert.Equal(CameraSettings(hCam), BoxTexts(program));
                // Preview is started first, so the disconnect below must also leave the Preview
                // button showing "&Preview".
                program.Click("PreviewBtn");
                program.Click("ConnectBtn");
                Assert.Equal(StartState, Enabled(program));
                Assert.Equal("&Preview", program.Do(() => program.Get<Button>("PreviewBtn").Text));
                // Camera.Close removed the handle from the open cameras, so Camera.Get now throws
                // for it.
                Assert.Throws<InvalidOperationException>(() => api.GetFormat(hCam));
                Assert.Empty(program.Messages);
            }
        }

        [Fact]
        public void ConnectWithNoCameraSelectedEnablesNothing()
        {
            using (var program = new RunningProgram())
            {
                const string error = "Error: Cannot open camera or no camera selected.";
                // No camera list has been focused yet, and Connect gives the error.
                program.Click("ConnectBtn");
                Assert.Equal(new[] { error }, program.Messages);
                ConnectFirstCamera(program);
                // The second click on the same button disconnects.
                program.Click("ConnectBtn");
                // Typing a name that stands in no entry leaves no camera selected.
                program.Do(() => program.Get<ComboBox>("SelectCameraCB").SelectedIndex = -1);
                program.Click("ConnectBtn");
                Assert.Equal(new[] { error, error }, program.Messages);
                Assert.Equal(StartState, Enabled(program));
            }
        }

        [Fact]
        public void RefreshShowsTheCamerasSettings()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                // Each box is overwritten with "-", so the equality below holds only if Refresh
                // rewrites all six boxes.
                FillBoxes(program, "-", "-", "-", "-", "-", "-");
                program.Click("RefreshBtn");
                Assert.Equal(CameraSettings(hCam), BoxTexts(program));
                Assert.Empty(program.Messages);
            }
        }

        [Fact]
        public void UpdateWritesTheBoxesToTheCameraWhilePreviewing()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                // dll.LucamSetFormat stores whatever frame rate it is given, so an unchanged rate
                // shows that the form passed the camera's current rate back to it.
                float frameRate = api.GetFrameRate(hCam);
                program.Click("PreviewBtn");
                FillBoxes(program, "640", "480", "16", "8", "20", "3");
                program.Click("UpdateBtn");
                // dll.LucamSetFormat refuses while the camera has a window, so this format is
                // accepted only if the stream is stopped for the write.
                Assert.Equal(new[] { "640", "480", "16", "8", "20", "3" }, CameraSettings(hCam));
                Assert.Equal(frameRate, api.GetFrameRate(hCam));
                Assert.Equal("Sto&p", program.Do(() => program.Get<Button>("PreviewBtn").Text));
                Assert.Empty(program.Messages);
            }
        }

        [Fact]
        public void UpdateKeepsWhatTheCameraCannotTake()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                string[] settings = CameraSettings(hCam);
                // The expected format error depends on 5000 being wider than the first camera's
                // SensorWidth; "fast" is not a number, and so it gives the exposure error.
                FillBoxes(program, "5000", settings[1], settings[2], settings[3], "fast");
                program.Click("UpdateBtn");
                Assert.Equal(new[] { "Error: Could not write the frame format to camera.", "Error: Could not write the Exposure setting to the camera." }, program.Messages);
                Assert.Equal(settings, CameraSettings(hCam));
                FillBoxes(program, "", settings[1], settings[2], settings[3], "20");
                program.Click("UpdateBtn");
                // Last is used because the two messages from the first update are still in
                // Messages.
                Assert.Equal("Error: Width, height and offsets must be whole numbers.", program.Messages.Last());
                Assert.Equal(settings, CameraSettings(hCam));
                program.Click("RefreshBtn");
                Assert.Equal(settings, BoxTexts(program));
            }
        }

        [Fact]
        public void MirrorAndFlipSetTheirBitsOfTheCamerasFlipping()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                program.Click("PreviewBtn");
                program.Do(() => program.Get<CheckBox>("xCB").Checked = true);
                // The flipping value moves 0 → 1 → 3 → 2: xCB sets bit 1, yCB adds bit 2, and
                // clearing xCB leaves only bit 2.
                Assert.Equal(1f, api.GetProperty(hCam, dll.LucamProperty.FLIPPING));
                program.Do(() => program.Get<CheckBox>("yCB").Checked = true);
                Assert.Equal(3f, api.GetProperty(hCam, dll.LucamProperty.FLIPPING));
                program.Do(() => program.Get<CheckBox>("xCB").Checked = false);
                Assert.Equal(2f, api.GetProperty(hCam, dll.LucamProperty.FLIPPING));
                // The stand-in's frame marks the image's first pixel, now at the bottom left.
                int height = program.Do(() => program.Get<PictureBox>("pictureBox1").ClientSize.Height);
                // With flipping 2, Camera.Paint puts the 8-pixel square at x 0, y Display.Height −
                // 8. Display comes from the picture box's visible size, so the point (2, height −
                // 2) lies inside the square and (2, 2) lies in the grey fill.
                Assert.Equal(Color.White.ToArgb(), program.PixelOf("pictureBox1", 2, height - 2).ToArgb());
                Assert.True(IsFrame(program.PixelOf("pictureBox1", 2, 2)));
                Assert.Empty(program.Messages);
            }
        }

        [Fact]
        public void PreviewShowsTheStreamInThePictureBoxUntilStop()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                // Before Preview the camera has no window and Paint draws nothing, so the point is
                // not grey.
                Assert.False(IsFrame(program.PixelOf("pictureBox1", 100, 100)));
                program.Click("PreviewBtn");
                Assert.True(IsFrame(program.PixelOf("pictureBox1", 100, 100)));
                program.Click("PreviewBtn");
                Assert.Equal("&Preview", program.Do(() => program.Get<Button>("PreviewBtn").Text));
                // LucamAdjustDisplayWindow returns false only for an unknown handle or a camera
                // without a window, so false here shows that Stop cleared the window.
                Assert.False(dll.LucamAdjustDisplayWindow(hCam, "", 0, 0, 100, 100));
                Assert.Empty(program.Messages);
            }
        }

        [Fact]
        public void ResizingTheWindowFitsThePreviewToThePictureBox()
        {
            using (var program = new RunningProgram())
            {
                ConnectFirstCamera(program);
                program.Click("PreviewBtn");
                // The form grows by 100 × 80. The camera's Display keeps the size taken when the
                // stream started, so the grey still covers only the old area.
                program.Do(() => program.Form.Bounds = new Rectangle(Point.Empty, program.Form.Size + new Size(100, 80)));
                // Lets the resize and the repaint be handled before the screen is read.
                program.Settle();
                Size size = program.Do(() => program.Get<PictureBox>("pictureBox1").ClientSize);
                Assert.False(IsFrame(program.PixelOf("pictureBox1", size.Width - 20, size.Height - 20)));
                // What Windows and Mono raise once the user has moved or resized the window.
                program.Do(() => typeof(Form).GetMethod("OnResizeEnd", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program.Form, new object[] { EventArgs.Empty }));
                // The grey now reaches 20 pixels inside the new corner, so the preview was
                // refitted to the picture box's new size.
                Assert.True(IsFrame(program.PixelOf("pictureBox1", size.Width - 20, size.Height - 20)));
                Assert.Empty(program.Messages);
            }
        }
    }
}
