/*
 * Binds the OpenCV capture and video-writer calls in opencv_highgui, with two helpers that build
 * their arguments: a CvSize from a width and height, and a four-character code packed into one
 * int. Each create call pairs with its release call, which takes the address of the pointer it
 * returned.
 */
using System;
using System.Runtime.InteropServices;

// OpenCV's C capture API as ScanCamera (Module1.Main.cs) calls it.
internal unsafe partial class Module1
{
    [DllImport("opencv_highgui")] internal static extern CvCapture* cvCreateFileCapture(sbyte* filename);
    [DllImport("opencv_highgui")] internal static extern void cvReleaseCapture(CvCapture** capture);
    [DllImport("opencv_highgui")] internal static extern double cvGetCaptureProperty(CvCapture* capture, int property_id);
    [DllImport("opencv_highgui")] internal static extern int cvSetCaptureProperty(CvCapture* capture, int property_id, double value);
    [DllImport("opencv_highgui")] internal static extern CvVideoWriter* cvCreateVideoWriter(sbyte* filename, int fourcc, double fps, CvSize frame_size, int is_color);
    [DllImport("opencv_highgui")] internal static extern void cvReleaseVideoWriter(CvVideoWriter** writer);

    internal static CvSize cvSize(int width, int height)
    {
        CvSize size;
        size.width = width;
        size.height = height;
        return size;
    }

    internal static int CV_FOURCC(int c1, int c2, int c3, int c4)
    {
        // Each argument keeps only its low byte, and c1 lands lowest: CV_FOURCC(1, 2, 3, 4) gives
        // 0x04030201.
        return (c1 & 255) | ((c2 & 255) << 8) | ((c3 & 255) << 16) | ((c4 & 255) << 24);
    }
}
