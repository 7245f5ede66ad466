using System;
using System.Runtime.InteropServices;

// OpenGL 1.1 as the painters call it. opengl32.dll is mapped to the system's libGL where there
// is no such file (WelleLio.exe.config).
internal unsafe partial class Module1
{
    internal const uint GL_POINTS = 0x0000;
    internal const uint GL_LINES = 0x0001;
    internal const uint GL_LEQUAL = 0x0203;
    internal const uint GL_LIGHTING = 0x0B50;
    internal const uint GL_DEPTH_TEST = 0x0B71;
    internal const uint GL_NORMALIZE = 0x0BA1;
    internal const uint GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50;
    internal const uint GL_AUTO_NORMAL = 0x0D80;
    internal const uint GL_NICEST = 0x1102;
    internal const uint GL_MODELVIEW = 0x1700;
    internal const uint GL_SMOOTH = 0x1D01;

    [DllImport("opengl32.dll")] internal static extern void glClearColor(float red, float green, float blue, float alpha);
    [DllImport("opengl32.dll")] internal static extern void glClearDepth(double depth);
    [DllImport("opengl32.dll")] internal static extern void glEnable(uint cap);
    [DllImport("opengl32.dll")] internal static extern void glDisable(uint cap);
    [DllImport("opengl32.dll")] internal static extern void glShadeModel(uint mode);
    [DllImport("opengl32.dll")] internal static extern void glDepthFunc(uint func);
    [DllImport("opengl32.dll")] internal static extern void glHint(uint target, uint mode);
    [DllImport("opengl32.dll")] internal static extern void glMatrixMode(uint mode);
    [DllImport("opengl32.dll")] internal static extern void glPushMatrix();
    [DllImport("opengl32.dll")] internal static extern void glPopMatrix();
    [DllImport("opengl32.dll")] internal static extern void glLineWidth(float width);
    [DllImport("opengl32.dll")] internal static extern void glPointSize(float size);
    [DllImport("opengl32.dll")] internal static extern void glBegin(uint mode);
    [DllImport("opengl32.dll")] internal static extern void glEnd();
    [DllImport("opengl32.dll")] internal static extern void glColor3f(float red, float green, float blue);
    [DllImport("opengl32.dll")] internal static extern void glColor4f(float red, float green, float blue, float alpha);
    [DllImport("opengl32.dll")] internal static extern void glVertex3f(float x, float y, float z);
    [DllImport("opengl32.dll")] internal static extern byte glIsList(uint list);
    [DllImport("opengl32.dll")] internal static extern void glDeleteLists(uint list, int range);
    [DllImport("opengl32.dll")] internal static extern void glFlush();
}
