// Stand-in for Touchless.Vision, the camera library that WebCamManagement/
// (ClassWebCamManagement) captures through (not served by any package registry here).
// Only what that class uses: CameraService.AvailableCameras; Camera.Name, CaptureWidth,
// CaptureHeight, Fps, Dispose; CameraFrameSource(Camera), .Camera, .NewFrame,
// .StartFrameCapture; Frame.Image; IFrameSource.
//
// The cameras present are the ones registered with CameraService.Register: the scanner's two
// (ScannerCameras.cs) while the scanner stand-in runs, none otherwise. A Camera gets its pictures
// from the function it was made with; capturing runs a background thread that asks for one
// picture of CaptureWidth x CaptureHeight every 1/Fps seconds and raises NewFrame with it.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using Touchless.Vision.Contracts;

namespace Touchless.Vision.Contracts
{
    /// <summary>
    /// Something that delivers frames: NewFrame is raised with the source, the frame and the
    /// current frame rate, once capture has started.
    /// </summary>
    public interface IFrameSource
    {
        event Action<IFrameSource, Frame, double> NewFrame;

        void StartFrameCapture();
    }

    /// <summary>
    /// One captured picture. The receiver may keep the image; the source never touches it again.
    /// </summary>
    public class Frame
    {
        public Frame(Bitmap image)
        {
            Image = image;
        }

        public Bitmap Image { get; }
    }
}

namespace Touchless.Vision.Camera
{
    /// <summary>
    /// The cameras present: the scanner's while it is plugged in (ScannerCameras.Plug).
    /// </summary>
    public static class CameraService
    {
        private static readonly List<Camera> cameras = new List<Camera>();

        /// <summary>A snapshot of the cameras present, in the order they were registered.</summary>
        public static IList<Camera> AvailableCameras
        {
            get
            {
                ScannerCameras.Plug();
                lock (cameras)
                {
                    return new ReadOnlyCollection<Camera>(cameras.ToArray());
                }
            }
        }

        /// <summary>Makes a camera present (the stand-in's hook for whoever supplies cameras).</summary>
        public static void Register(Camera camera)
        {
            lock (cameras)
            {
                if (!cameras.Contains(camera))
                {
                    cameras.Add(camera);
                }
            }
        }

        /// <summary>Takes a camera away; a capture running on it is stopped.</summary>
        public static void Unregister(Camera camera)
        {
            lock (cameras)
            {
                cameras.Remove(camera);
            }
            if (camera != null)
            {
                camera.Dispose();
            }
        }
    }

    /// <summary>
    /// A camera. Its pictures come from the function given to the constructor, which is called
    /// with the requested width and height and returns a new Bitmap (or null when it has no
    /// picture this time); the bitmap then belongs to whoever receives the frame.
    /// Dispose stops a running capture and releases the camera; it can be captured from again.
    /// </summary>
    public class Camera : IDisposable
    {
        private readonly Func<int, int, Bitmap> takePicture;
        private readonly object sync = new object();
        private Thread captureThread;
        private ManualResetEvent stopCapture;

        public Camera(string name, Func<int, int, Bitmap> takePicture)
        {
            Name = name;
            this.takePicture = takePicture;
        }

        public string Name { get; }

        public int CaptureWidth { get; set; } = 640;

        public int CaptureHeight { get; set; } = 480;

        /// <summary>Frames per second asked for while capturing.</summary>
        public int Fps { get; set; } = 30;

        /// <summary>
        /// Starts delivering pictures to <paramref name="deliver"/> (picture, measured frame
        /// rate) on a background thread. A capture already running is stopped first: a camera
        /// serves one receiver at a time.
        /// </summary>
        internal void StartCapture(Action<Bitmap, double> deliver)
        {
            StopCapture();
            lock (sync)
            {
                if (captureThread != null)
                {
                    // Another start got in between: that capture ends without being waited for.
                    stopCapture.Set();
                }
                ManualResetEvent stop = new ManualResetEvent(false);
                Thread thread = new Thread(() => CaptureLoop(deliver, stop));
                thread.IsBackground = true;
                thread.Name = "Camera " + Name;
                stopCapture = stop;
                captureThread = thread;
                thread.Start();
            }
        }

        private void StopCapture()
        {
            Thread thread;
            lock (sync)
            {
                thread = captureThread;
                if (thread == null)
                {
                    return;
                }
                stopCapture.Set();
                captureThread = null;
                stopCapture = null;
            }
            // Waits outside the lock; a receiver may also release the camera from inside its
            // own frame handler, on the capture thread itself.
            if (thread != Thread.CurrentThread)
            {
                thread.Join();
            }
        }

        private void CaptureLoop(Action<Bitmap, double> deliver, ManualResetEvent stop)
        {
            Stopwatch clock = Stopwatch.StartNew();
            double lastFrameAt = -1;
            while (!stop.WaitOne(1000 / Fps))
            {
                Bitmap picture;
                try
                {
                    picture = takePicture(CaptureWidth, CaptureHeight);
                }
                catch (Exception error)
                {
                    // A picture the camera failed to take is a dropped frame.
                    Trace.WriteLine("Camera " + Name + ": frame dropped: " + error.Message);
                    continue;
                }
                if (picture == null)
                {
                    continue;
                }
                double now = clock.Elapsed.TotalSeconds;
                double rate = lastFrameAt < 0 ? Fps : 1.0 / Math.Max(now - lastFrameAt, 0.001);
                lastFrameAt = now;
                deliver(picture, rate);
            }
            stop.Dispose();
        }

        public void Dispose()
        {
            StopCapture();
        }
    }

    /// <summary>
    /// Frames from one camera: after StartFrameCapture, NewFrame is raised on the camera's
    /// capture thread for every picture. Disposing the camera ends the capture.
    /// </summary>
    public class CameraFrameSource : IFrameSource
    {
        public CameraFrameSource(Camera camera)
        {
            Camera = camera;
        }

        public Camera Camera { get; }

        public event Action<IFrameSource, Frame, double> NewFrame;

        public void StartFrameCapture()
        {
            Camera.StartCapture(OnPicture);
        }

        private void OnPicture(Bitmap picture, double fps)
        {
            Action<IFrameSource, Frame, double> handler = NewFrame;
            if (handler != null)
            {
                handler(this, new Frame(picture), fps);
            }
            else
            {
                picture.Dispose();
            }
        }
    }
}
