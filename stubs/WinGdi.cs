using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// Stand-in for the Windows API calls the 3D viewers make (user32 GetDC/ReleaseDC, gdi32
// ChoosePixelFormat/SetPixelFormat/SwapBuffers, opengl32 wglCreateContext/wglMakeCurrent/
// wglDeleteContext): Windows only, replaced here by the same calls over glX on the X display of
// Mono's Windows Forms. A device context is the control's X window with the pixel format set on
// it; the pixel format is the window's own visual, and a single-buffered format draws to the front
// buffer.
internal struct PIXELFORMATDESCRIPTOR
{
    public ushort nSize;
    public ushort nVersion;
    public uint dwFlags;
    public byte iPixelType;
    public byte cColorBits;
    public byte cDepthBits;
}

internal unsafe partial class Module1
{
    internal const uint PFD_DOUBLEBUFFER = 0x00000001;
    internal const uint PFD_DRAW_TO_WINDOW = 0x00000004;
    internal const uint PFD_SUPPORT_OPENGL = 0x00000020;
    internal const byte PFD_TYPE_RGBA = 0;

    // What a device context handle points to here.
    private struct WinDC
    {
        public IntPtr window;
        public int format;
        public uint flags;
    }

    private struct XVisualInfo
    {
        public IntPtr visual;
        public IntPtr visualid;
        public int screen, depth, c_class;
        public IntPtr red_mask, green_mask, blue_mask;
        public int colormap_size, bits_per_rgb;
    }

    // The head of Xlib's XWindowAttributes, up to the visual; the rest is room.
    [StructLayout(LayoutKind.Sequential, Size = 256)]
    private struct XWindowAttributes
    {
        public int x, y, width, height, border_width, depth;
        public IntPtr visual;
    }

    private const int GLX_USE_GL = 1;
    private const int GLX_DEPTH_SIZE = 12;
    private const long VisualIDMask = 1;

    [DllImport("libX11.so.6")] private static extern int XGetWindowAttributes(IntPtr display, IntPtr w, XWindowAttributes* attributes);
    [DllImport("libX11.so.6")] private static extern IntPtr XVisualIDFromVisual(IntPtr visual);
    [DllImport("libX11.so.6")] private static extern XVisualInfo* XGetVisualInfo(IntPtr display, long vinfo_mask, XVisualInfo* vinfo_template, int* nitems);
    [DllImport("libX11.so.6")] private static extern int XFree(void* data);
    [DllImport("libGL.so.1")] private static extern int glXGetConfig(IntPtr display, XVisualInfo* vis, int attrib, int* value);
    [DllImport("libGL.so.1")] private static extern IntPtr glXCreateContext(IntPtr display, XVisualInfo* vis, IntPtr shareList, int direct);
    [DllImport("libGL.so.1")] private static extern int glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr ctx);
    [DllImport("libGL.so.1")] private static extern void glXSwapBuffers(IntPtr display, IntPtr drawable);
    [DllImport("libGL.so.1")] private static extern void glXDestroyContext(IntPtr display, IntPtr ctx);

    private static IntPtr x_display;

    // The X connection Mono's Windows Forms opened.
    private static IntPtr XDisplay()
    {
        if (x_display == IntPtr.Zero)
        {
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            x_display = (IntPtr)xplat.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }
        return x_display;
    }

    // The visual numbered format, or null; free it with XFree.
    private static XVisualInfo* XVisual(int format)
    {
        XVisualInfo info = default(XVisualInfo);
        int n = 0;
        info.visualid = (IntPtr)format;
        return XGetVisualInfo(XDisplay(), VisualIDMask, &info, &n);
    }

    internal static HDC__* GetDC(HWND__* hWnd)
    {
        WinDC* dc = New<WinDC>();
        dc->window = (IntPtr)hWnd;
        return (HDC__*)dc;
    }

    internal static int ReleaseDC(HWND__* hWnd, HDC__* hDC)
    {
        delete(hDC);
        return 1;
    }

    // The window's visual when it can draw GL with the depth asked for; 0 when it cannot.
    internal static int ChoosePixelFormat(HDC__* hDC, PIXELFORMATDESCRIPTOR* ppfd)
    {
        XWindowAttributes attributes;
        if (XGetWindowAttributes(XDisplay(), ((WinDC*)hDC)->window, &attributes) == 0)
            return 0;
        int format = (int)XVisualIDFromVisual(attributes.visual);
        XVisualInfo* vis = XVisual(format);
        int use_gl = 0, depth = 0;
        if (vis != null)
        {
            glXGetConfig(XDisplay(), vis, GLX_USE_GL, &use_gl);
            glXGetConfig(XDisplay(), vis, GLX_DEPTH_SIZE, &depth);
            XFree(vis);
        }
        return (use_gl != 0 && depth >= ppfd->cDepthBits) ? format : 0;
    }

    internal static Boolean SetPixelFormat(HDC__* hDC, int format, PIXELFORMATDESCRIPTOR* ppfd)
    {
        ((WinDC*)hDC)->format = format;
        ((WinDC*)hDC)->flags = ppfd->dwFlags;
        return format != 0;
    }

    internal static HGLRC__* wglCreateContext(HDC__* hDC)
    {
        XVisualInfo* vis = XVisual(((WinDC*)hDC)->format);
        if (vis == null)
            return null;
        IntPtr ctx = glXCreateContext(XDisplay(), vis, IntPtr.Zero, 1);
        XFree(vis);
        return (HGLRC__*)ctx;
    }

    internal static Boolean wglMakeCurrent(HDC__* hDC, HGLRC__* hRC)
    {
        if (hDC == null || hRC == null)
            return glXMakeCurrent(XDisplay(), IntPtr.Zero, IntPtr.Zero) != 0;
        if (glXMakeCurrent(XDisplay(), ((WinDC*)hDC)->window, (IntPtr)hRC) == 0)
            return false;
        if ((((WinDC*)hDC)->flags & PFD_DOUBLEBUFFER) == 0)
        {
            glDrawBuffer(GL_FRONT);
            glReadBuffer(GL_FRONT);
        }
        return true;
    }

    internal static Boolean wglDeleteContext(HGLRC__* hRC)
    {
        glXDestroyContext(XDisplay(), (IntPtr)hRC);
        return true;
    }

    // A single-buffered format has no back buffer to show: the call does nothing, as on Windows.
    internal static int SwapBuffers(HDC__* hDC)
    {
        if ((((WinDC*)hDC)->flags & PFD_DOUBLEBUFFER) == 0)
            return 0;
        glXSwapBuffers(XDisplay(), ((WinDC*)hDC)->window);
        return 1;
    }
}
