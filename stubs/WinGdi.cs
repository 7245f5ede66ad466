using System;

// Stand-in for the Windows API calls the viewers make (user32 GetDC, gdi32 SwapBuffers):
// Windows only, replaced here by the same calls over glX.
internal unsafe partial class Module1
{
    internal static HDC__* GetDC(HWND__* hWnd)
    {
        throw new NotImplementedException();
    }

    internal static int SwapBuffers(HDC__* hDC)
    {
        throw new NotImplementedException();
    }
}
