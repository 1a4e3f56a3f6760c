// Stand-in for the camera library that the form calls (class dll): the types and functions that
// the form uses, working on the stand-in cameras of Camera.cs. These functions do not throw.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Lumenera.USB
{
    public static class dll
    {
        public struct LucamFrameFormat
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
        }

        public struct LucamVersion
        {
            public uint CameraId;
            public uint SerialNumber;
        }

        public struct LgcamIPConfiguration
        {
        }

        public enum LucamProperty
        {
            EXPOSURE,
            GAIN,
            FLIPPING
        }

        public enum LucamStreamMode
        {
            START_DISPLAY,
            STOP_STREAMING
        }

        public enum LucamExternalInterface
        {
            USB20,
            GIGE
        }

        public static int LucamNumCameras()
        {
            return Camera.Selected().Count;
        }

        public static bool LucamSelectExternInterface(LucamExternalInterface externalInterface)
        {
            Camera.SelectedInterface = externalInterface;
            return true;
        }

        /// <summary>
        /// Writes the MAC address of the GigE camera with this number, counted from 1.
        /// </summary>
        public static bool LgcamGetIPConfiguration(int number, byte[] mac, ref LgcamIPConfiguration config, byte[] ip, ref LgcamIPConfiguration persistentConfig)
        {
            List<Camera> gige = Camera.All.FindAll(c => c.Interface == LucamExternalInterface.GIGE);
            if (number < 1 || number > gige.Count)
            {
                return false;
            }
            Array.Copy(gige[number - 1].Mac, mac, 6);
            return true;
        }

        /// <summary>
        /// Starts the stream into the window hWnd, shown at the window's size, or stops it.
        /// </summary>
        public static bool LucamStreamVideoControl(IntPtr hCam, LucamStreamMode mode, int hWnd)
        {
            Camera camera = Camera.Find(hCam);
            if (camera == null)
            {
                return false;
            }
            if (mode == LucamStreamMode.STOP_STREAMING)
            {
                camera.Window = IntPtr.Zero;
                return true;
            }
            camera.Window = new IntPtr(hWnd);
            using (Graphics graphics = Graphics.FromHwnd(camera.Window))
            {
                camera.Display = Size.Round(graphics.VisibleClipBounds.Size);
            }
            camera.Paint();
            return true;
        }

        /// <summary>
        /// Takes the new format and frame rate only when the format fits the sensor and the camera
        /// is not streaming.
        /// </summary>
        public static bool LucamSetFormat(IntPtr hCam, ref LucamFrameFormat format, float frameRate)
        {
            Camera camera = Camera.Find(hCam);
            if (camera == null || camera.Window != IntPtr.Zero
                || format.Width <= 0 || format.Height <= 0 || format.X < 0 || format.Y < 0
                || format.X + format.Width > camera.SensorWidth || format.Y + format.Height > camera.SensorHeight)
            {
                return false;
            }
            camera.Format = format;
            camera.FrameRate = frameRate;
            return true;
        }

        public static bool LucamAdjustDisplayWindow(IntPtr hCam, string title, int x, int y, int width, int height)
        {
            Camera camera = Camera.Find(hCam);
            if (camera == null || camera.Window == IntPtr.Zero)
            {
                return false;
            }
            camera.Display = new Size(width, height);
            camera.Paint();
            return true;
        }
    }
}
