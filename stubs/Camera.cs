// Stand-in for the cameras behind the camera library: the attached cameras are listed in
// cameras.txt beside the program, and each keeps its state while the program runs. While a
// camera streams, a plain frame painted into its window stands for the video.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Lumenera.USB
{
    internal class Camera
    {
        private static List<Camera> all;
        private static readonly Dictionary<IntPtr, Camera> open = new Dictionary<IntPtr, Camera>();
        private static int lastHandle;

        internal static dll.LucamExternalInterface SelectedInterface = dll.LucamExternalInterface.USB20;

        internal dll.LucamExternalInterface Interface;
        internal dll.LucamVersion Version;
        internal byte[] Mac;
        internal int SensorWidth;
        internal int SensorHeight;
        internal dll.LucamFrameFormat Format;
        internal float FrameRate = 15.0f;
        internal float Exposure = 10.0f;
        internal float Gain = 1.0f;
        internal float Flipping;
        /// <summary>
        /// The window the camera streams into; IntPtr.Zero while it does not stream.
        /// </summary>
        internal IntPtr Window;
        internal Size Display;
        private IntPtr handle;

        /// <summary>
        /// The cameras of cameras.txt in file order; none when the file is missing.
        /// </summary>
        internal static List<Camera> All
        {
            get
            {
                if (all == null)
                {
                    all = new List<Camera>();
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cameras.txt");
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                            if (fields.Length > 0 && !fields[0].StartsWith("#"))
                            {
                                all.Add(new Camera(fields));
                            }
                        }
                    }
                }
                return all;
            }
        }

        private Camera(string[] fields)
        {
            Interface = (dll.LucamExternalInterface)Enum.Parse(typeof(dll.LucamExternalInterface), fields[0]);
            Version.CameraId = Convert.ToUInt32(fields[1], 16);
            Version.SerialNumber = UInt32.Parse(fields[2], CultureInfo.InvariantCulture);
            Mac = new byte[6];
            if (fields[3] != "-")
            {
                Mac = Array.ConvertAll(fields[3].Split(':'), b => Convert.ToByte(b, 16));
            }
            SensorWidth = Int32.Parse(fields[4], CultureInfo.InvariantCulture);
            SensorHeight = Int32.Parse(fields[5], CultureInfo.InvariantCulture);
            Format.Width = SensorWidth;
            Format.Height = SensorHeight;
        }

        internal static List<Camera> Selected()
        {
            return All.FindAll(c => c.Interface == SelectedInterface);
        }

        /// <summary>
        /// The open camera with this handle, or null.
        /// </summary>
        internal static Camera Find(IntPtr hCam)
        {
            Camera camera;
            open.TryGetValue(hCam, out camera);
            return camera;
        }

        internal static Camera Get(IntPtr hCam)
        {
            Camera camera = Find(hCam);
            if (camera == null)
            {
                throw new InvalidOperationException("No camera is open with handle " + hCam + ".");
            }
            return camera;
        }

        internal IntPtr Open()
        {
            if (handle != IntPtr.Zero)
            {
                throw new InvalidOperationException("The camera is already open.");
            }
            handle = new IntPtr(++lastHandle);
            open.Add(handle, this);
            return handle;
        }

        internal void Close()
        {
            open.Remove(handle);
            handle = IntPtr.Zero;
            Window = IntPtr.Zero;
        }

        internal float GetProperty(dll.LucamProperty property)
        {
            switch (property)
            {
                case dll.LucamProperty.EXPOSURE:
                    return Exposure;
                case dll.LucamProperty.GAIN:
                    return Gain;
                default:
                    return Flipping;
            }
        }

        internal void SetProperty(dll.LucamProperty property, float value)
        {
            if (value < 0 || (property == dll.LucamProperty.FLIPPING && value > 3))
            {
                throw new ArgumentOutOfRangeException("value", value, "The camera cannot take this " + property + ".");
            }
            switch (property)
            {
                case dll.LucamProperty.EXPOSURE:
                    Exposure = value;
                    break;
                case dll.LucamProperty.GAIN:
                    Gain = value;
                    break;
                default:
                    Flipping = value;
                    Paint();
                    break;
            }
        }

        /// <summary>
        /// Paints the frame at the display size: a dark grey fill, the format, and a white square on
        /// the image's first pixel, moved right by mirroring (bit 1) and down by flipping (bit 2).
        /// </summary>
        internal void Paint()
        {
            if (Window == IntPtr.Zero)
            {
                return;
            }
            const int square = 8;
            int flipping = (int)Flipping;
            using (Graphics graphics = Graphics.FromHwnd(Window))
            using (Brush fill = new SolidBrush(Color.FromArgb(64, 64, 64)))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            using (StringFormat centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                var frame = new Rectangle(Point.Empty, Display);
                graphics.FillRectangle(fill, frame);
                graphics.DrawString(Format.Width + " x " + Format.Height, font, Brushes.White, frame, centered);
                graphics.FillRectangle(Brushes.White,
                    (flipping & 1) != 0 ? Display.Width - square : 0,
                    (flipping & 2) != 0 ? Display.Height - square : 0,
                    square, square);
            }
        }
    }
}
