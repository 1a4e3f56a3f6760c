// Stand-in for the camera library that the form calls (class api), working on the stand-in
// cameras of Camera.cs. These functions throw when the call fails.
using System;

namespace Lumenera.USB
{
    public static class api
    {
        /// <summary>
        /// Opens the camera with this number, counted from 1 among those of the selected interface.
        /// </summary>
        public static IntPtr CameraOpen(int number)
        {
            var cameras = Camera.Selected();
            if (number < 1 || number > cameras.Count)
            {
                throw new ArgumentOutOfRangeException("number", number, "No such camera on the selected interface.");
            }
            return cameras[number - 1].Open();
        }

        public static void CameraClose(IntPtr hCam)
        {
            Camera.Get(hCam).Close();
        }

        public static dll.LucamVersion[] EnumCameras()
        {
            return Camera.Selected().ConvertAll(c => c.Version).ToArray();
        }

        public static dll.LucamFrameFormat GetFormat(IntPtr hCam)
        {
            return Camera.Get(hCam).Format;
        }

        public static float GetFrameRate(IntPtr hCam)
        {
            return Camera.Get(hCam).FrameRate;
        }

        public static float GetProperty(IntPtr hCam, dll.LucamProperty property)
        {
            return Camera.Get(hCam).GetProperty(property);
        }

        public static void SetProperty(IntPtr hCam, dll.LucamProperty property, float value)
        {
            Camera.Get(hCam).SetProperty(property, value);
        }
    }
}
