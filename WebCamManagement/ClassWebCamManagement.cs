/*
 * Wraps the Touchless camera library so a caller can count cameras, look them up by name, start
 * capturing from one and pull frames on demand. StartCapture builds a CameraFrameSource, sets its
 * size and a rate of 20 fps, and subscribes OnImageCaptured, which stores each incoming frame and
 * raises a flag. GetImage clones the stored frame and uses that flag to count calls that see no
 * new frame. CloseCapture unsubscribes, disposes the camera and clears the source, after which
 * GetImage returns null. StartCapture does nothing while a source is held.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;

using Touchless.Vision.Contracts;
using Touchless.Vision.Camera;


namespace WebCamManagement
{
    public class ClassWebCamManagement
    {
        CameraFrameSource _frameSource;
        private Bitmap _latestFrame;
        private bool bNewCapture;

        private int iErrCountLimit;
        private int iErrCount;


        /// <summary>
        /// If the cast, the setup or the start throws, the handler and camera are released, leaving
        /// no frame source behind, so a later StartCapture can try again.
        /// </summary>
        private void startCapturing(Object objCamera, int iWidth, int iHeight)
        {
            try
            {
                Camera camera = (Camera)objCamera;
                setFrameSource(new CameraFrameSource(camera));

                bNewCapture = false;
                // No frame or count of the camera captured before.
                _latestFrame = null;
                iErrCount = 0;

                iErrCountLimit = 10;

                _frameSource.Camera.CaptureWidth = iWidth;
                _frameSource.Camera.CaptureHeight = iHeight;
                _frameSource.Camera.Fps = 20;
                _frameSource.NewFrame += OnImageCaptured;
                _frameSource.StartFrameCapture();
            }
            catch (Exception)
            {
                releaseOldCamera();
            }
        }

        void setFrameSource(CameraFrameSource cameraFrameSource)
        {
            if (_frameSource == cameraFrameSource)
                return;

            _frameSource = cameraFrameSource;
        }

        void releaseOldCamera()
        {
            if (_frameSource != null)
            {
                _frameSource.NewFrame -= OnImageCaptured;
                _frameSource.Camera.Dispose();
                setFrameSource(null);
            }
        }

        /// <summary>
        /// Only the reference is stored here; GetImage hands out clones of it.
        /// </summary>
        public void OnImageCaptured(IFrameSource frameSource, Frame frame, double fps)
        {
            _latestFrame = frame.Image;
            bNewCapture = true;
        }

        public int GetCameraTotalNum()
        {
            int iCount = 0;

            foreach (var camera in CameraService.AvailableCameras)
            {
                iCount++;
            }

            return iCount;
        }

        /// <summary>
        /// If several cameras share the name, the last match is returned; if none match, null is
        /// returned.
        /// </summary>
        public Object GetCameraObject(String strDeviceName)
        {
            bool bFound = false;
            Object objFound = new object();

            foreach (var camera in CameraService.AvailableCameras)
            {
                if (camera.Name == strDeviceName)
                {
                    objFound = camera;
                    bFound = true;
                }
            }

            if (bFound == true)
            {
                return objFound;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the camera's position in enumeration order, or the last matching position if
        /// names repeat; with no match, the starting value 204 comes back unchanged.
        /// </summary>
        public int GetCameraIndex(String strDeviceName)
        {
            int iIndex = 204;
            int i = 0;

            foreach (var camera in CameraService.AvailableCameras)
            {
                if (camera.Name == strDeviceName)
                {
                    iIndex = i;
                }
                i++;
            }

            return iIndex;
        }

        public void StartCapture(Object objCamera, int iWidth, int iHeight)
        {
            if (_frameSource != null)
                return;

            releaseOldCamera();
            startCapturing(objCamera, iWidth, iHeight);
        }

        public void CloseCapture()
        {
            releaseOldCamera();
        }

        public Bitmap GetImage()
        {
            if (_frameSource == null)
            {
                return null;
            }

            Bitmap cBitmap = null;

            // Each call that finds no frame newer than the last one counts up; once more than
            // iErrCountLimit such calls happen in a row, the stale copy is freed and null returned.
            if (bNewCapture == false)
            {
                iErrCount++;
            }
            else
            {
                iErrCount = 0;
            }

            // Until the first frame arrives after a start, this waits in 10 ms steps. After that
            // the loop runs once, since nothing in this class sets the stored frame back to null
            // except a new start.
            while (cBitmap == null)
            {

                if (_latestFrame == null)
                {
                    Thread.Sleep(10);
                }
                else
                {
                    // A clone is handed out so the caller owns its own bitmap while the callback
                    // keeps replacing the latest frame. The flag is cleared first, so a frame that
                    // arrives during the clone counts as new at the next call.
                    bNewCapture = false;
                    cBitmap = (Bitmap)_latestFrame.Clone();
                }
               
            }

            // With the limit of 10 set at start, the eleventh call in a row without a new frame is
            // the first to return null.
            if (iErrCount > iErrCountLimit)
            {
                cBitmap.Dispose();
                return null;
            }

            return cBitmap;
        }
    }
}
