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
        private static readonly Color Frame = Color.FromArgb(64, 64, 64);

        private static IntPtr Camera(RunningProgram program)
        {
            return (IntPtr)typeof(pictureflipForm).GetField("hCam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Form);
        }

        private static void FocusCameraList(RunningProgram program)
        {
            program.Do(() => program.Get<Button>("ConnectBtn").Focus());
            program.Do(() => program.Get<ComboBox>("SelectCameraCB").Focus());
        }

        private static IntPtr ConnectFirstCamera(RunningProgram program)
        {
            FocusCameraList(program);
            program.Click("ConnectBtn");
            return Camera(program);
        }

        private static bool IsFrame(Color color)
        {
            return color.ToArgb() == Frame.ToArgb();
        }

        [Fact]
        public void ProgramOpensTheFormInItsStartState()
        {
            using (var program = new RunningProgram())
            {
                program.Do(() =>
                {
                    Assert.Equal("Picture Flip", program.Form.Text);
                    Assert.True(program.Get<GroupBox>("InterfaceGP").Enabled);
                    Assert.True(program.Get<RadioButton>("Usb2RB").Checked);
                    Assert.False(program.Get<GroupBox>("flippingGB").Enabled);
                    Assert.False(program.Get<GroupBox>("frameProperties_GB").Enabled);
                    Assert.False(program.Get<Button>("PreviewBtn").Enabled);
                });
            }
        }

        [Fact]
        public void InterfaceButtonsSelectTheCameraInterface()
        {
            using (var program = new RunningProgram())
            {
                program.Do(() => program.Get<RadioButton>("GigeRB").Checked = true);
                Assert.Equal(new uint[] { 40010203 }, Array.ConvertAll(api.EnumCameras(), v => v.SerialNumber));
                program.Do(() => program.Get<RadioButton>("Usb2RB").Checked = true);
                Assert.Equal(new uint[] { 30012345, 30054321 }, Array.ConvertAll(api.EnumCameras(), v => v.SerialNumber));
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
                    Assert.Equal(new object[] { "0x49 --> S/N: 30012345", "0x9C --> S/N: 30054321" }, list.Items.Cast<object>());
                    Assert.Equal(0, list.SelectedIndex);
                    program.Get<RadioButton>("GigeRB").Checked = true;
                });
                FocusCameraList(program);
                program.Do(() => Assert.Equal(new object[] { "0x49 --> S/N: 00.11.1C.F0.12.34" }, program.Get<ComboBox>("SelectCameraCB").Items.Cast<object>()));
            }
        }

        [Fact]
        public void ConnectOpensTheCameraAndDisconnectRestoresTheStartState()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                program.Do(() =>
                {
                    Assert.True(program.Get<GroupBox>("flippingGB").Enabled);
                    Assert.True(program.Get<GroupBox>("frameProperties_GB").Enabled);
                    Assert.True(program.Get<Button>("PreviewBtn").Enabled);
                    Assert.False(program.Get<GroupBox>("InterfaceGP").Enabled);
                    Assert.Equal(api.GetFormat(hCam).Width.ToString(), program.Get<TextBox>("widthTB").Text);
                });
                program.Click("PreviewBtn");
                program.Click("ConnectBtn");
                program.Do(() =>
                {
                    Assert.Equal("&Preview", program.Get<Button>("PreviewBtn").Text);
                    Assert.False(program.Get<GroupBox>("flippingGB").Enabled);
                    Assert.False(program.Get<GroupBox>("frameProperties_GB").Enabled);
                    Assert.False(program.Get<Button>("PreviewBtn").Enabled);
                    Assert.True(program.Get<GroupBox>("InterfaceGP").Enabled);
                });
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
                program.Click("ConnectBtn");
                Assert.Equal(new[] { error }, program.Messages);
                ConnectFirstCamera(program);
                program.Click("ConnectBtn");
                // Typing a name that stands in no entry leaves no camera selected.
                program.Do(() => program.Get<ComboBox>("SelectCameraCB").SelectedIndex = -1);
                program.Click("ConnectBtn");
                Assert.Equal(new[] { error, error }, program.Messages);
                program.Do(() =>
                {
                    Assert.False(program.Get<GroupBox>("flippingGB").Enabled);
                    Assert.False(program.Get<GroupBox>("frameProperties_GB").Enabled);
                    Assert.False(program.Get<Button>("PreviewBtn").Enabled);
                    Assert.True(program.Get<GroupBox>("InterfaceGP").Enabled);
                });
            }
        }

        [Fact]
        public void RefreshShowsTheCamerasSettings()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                program.Do(() =>
                {
                    foreach (string box in new[] { "widthTB", "heigthTB", "xOffsetTB", "yOffsetTB", "exposureTB", "gainTB" })
                    {
                        program.Get<TextBox>(box).Text = "-";
                    }
                });
                program.Click("RefreshBtn");
                program.Do(() =>
                {
                    dll.LucamFrameFormat format = api.GetFormat(hCam);
                    Assert.Equal(format.Width.ToString(), program.Get<TextBox>("widthTB").Text);
                    Assert.Equal(format.Height.ToString(), program.Get<TextBox>("heigthTB").Text);
                    Assert.Equal(format.X.ToString(), program.Get<TextBox>("xOffsetTB").Text);
                    Assert.Equal(format.Y.ToString(), program.Get<TextBox>("yOffsetTB").Text);
                    Assert.Equal(api.GetProperty(hCam, dll.LucamProperty.EXPOSURE).ToString(), program.Get<TextBox>("exposureTB").Text);
                    Assert.Equal(api.GetProperty(hCam, dll.LucamProperty.GAIN).ToString(), program.Get<TextBox>("gainTB").Text);
                });
                Assert.Empty(program.Messages);
            }
        }

        [Fact]
        public void UpdateWritesTheBoxesToTheCameraWhilePreviewing()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                float frameRate = api.GetFrameRate(hCam);
                program.Click("PreviewBtn");
                program.Do(() =>
                {
                    program.Get<TextBox>("widthTB").Text = "640";
                    program.Get<TextBox>("heigthTB").Text = "480";
                    program.Get<TextBox>("xOffsetTB").Text = "16";
                    program.Get<TextBox>("yOffsetTB").Text = "8";
                    program.Get<TextBox>("exposureTB").Text = "20";
                    program.Get<TextBox>("gainTB").Text = "3";
                });
                program.Click("UpdateBtn");
                dll.LucamFrameFormat format = api.GetFormat(hCam);
                Assert.Equal(new[] { 640, 480, 16, 8 }, new[] { format.Width, format.Height, format.X, format.Y });
                Assert.Equal(frameRate, api.GetFrameRate(hCam));
                Assert.Equal(20f, api.GetProperty(hCam, dll.LucamProperty.EXPOSURE));
                Assert.Equal(3f, api.GetProperty(hCam, dll.LucamProperty.GAIN));
                program.Do(() => Assert.Equal("Sto&p", program.Get<Button>("PreviewBtn").Text));
                Assert.Empty(program.Messages);
            }
        }

        [Fact]
        public void UpdateKeepsWhatTheCameraCannotTake()
        {
            using (var program = new RunningProgram())
            {
                IntPtr hCam = ConnectFirstCamera(program);
                dll.LucamFrameFormat format = api.GetFormat(hCam);
                float exposure = api.GetProperty(hCam, dll.LucamProperty.EXPOSURE);
                program.Do(() =>
                {
                    program.Get<TextBox>("widthTB").Text = "5000";
                    program.Get<TextBox>("exposureTB").Text = "fast";
                });
                program.Click("UpdateBtn");
                Assert.Equal(new[] { "Error: Could not write the Exposure setting to the camera." }, program.Messages);
                Assert.Equal(exposure, api.GetProperty(hCam, dll.LucamProperty.EXPOSURE));
                program.Click("RefreshBtn");
                program.Do(() => Assert.Equal(format.Width.ToString(), program.Get<TextBox>("widthTB").Text));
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
                Assert.Equal(1f, api.GetProperty(hCam, dll.LucamProperty.FLIPPING));
                program.Do(() => program.Get<CheckBox>("yCB").Checked = true);
                Assert.Equal(3f, api.GetProperty(hCam, dll.LucamProperty.FLIPPING));
                program.Do(() => program.Get<CheckBox>("xCB").Checked = false);
                Assert.Equal(2f, api.GetProperty(hCam, dll.LucamProperty.FLIPPING));
                // The stand-in's frame marks the image's first pixel, now at the bottom left.
                Size size = program.Do(() => program.Get<PictureBox>("pictureBox1").ClientSize);
                Assert.Equal(Color.White.ToArgb(), program.PixelOf("pictureBox1", 2, size.Height - 2).ToArgb());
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
                Assert.False(IsFrame(program.PixelOf("pictureBox1", 100, 100)));
                program.Click("PreviewBtn");
                Assert.True(IsFrame(program.PixelOf("pictureBox1", 100, 100)));
                program.Click("PreviewBtn");
                program.Do(() => Assert.Equal("&Preview", program.Get<Button>("PreviewBtn").Text));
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
                program.Do(() => program.Form.Bounds = new Rectangle(Point.Empty, program.Form.Size + new Size(100, 80)));
                program.Settle();
                Size size = program.Do(() => program.Get<PictureBox>("pictureBox1").ClientSize);
                Assert.False(IsFrame(program.PixelOf("pictureBox1", size.Width - 20, size.Height - 20)));
                // What Windows and Mono call once the user has moved or resized the window.
                program.Do(() => typeof(Form).GetMethod("OnResizeEnd", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program.Form, new object[] { EventArgs.Empty }));
                Assert.True(IsFrame(program.PixelOf("pictureBox1", size.Width - 20, size.Height - 20)));
                Assert.Empty(program.Messages);
            }
        }
}
}
