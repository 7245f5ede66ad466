using System;
using System.Threading;

// The C runtime calls the Module1 pieces make, in managed code.
internal unsafe partial class Module1
{
    internal static void Sleep(uint ms)
    {
        Thread.Sleep((int)ms);
    }

    internal static void exit(int code)
    {
        Environment.Exit(code);
    }

    internal static double fabs(double _X)
    {
        return Math.Abs(_X);
    }

    internal static void* memset(void* dst, int val, nuint n)
    {
        for (nuint i = 0; i < n; i++)
            ((byte*)dst)[i] = (byte)val;
        return dst;
    }

    internal static void* memcpy(void* dst, void* src, nuint n)
    {
        Buffer.MemoryCopy(src, dst, n, n);
        return dst;
    }

    internal static uint strlen(sbyte* str)
    {
        uint n = 0;
        while (str[n] != 0)
            n++;
        return n;
    }

    // Copies a terminated wide string; returns 0, or 34 (ERANGE) with an empty result when it
    // does not fit in n characters.
    internal static int wcscpy_s(char* dst, nuint n, char* src)
    {
        nuint i = 0;
        for (; i < n; i++)
        {
            dst[i] = src[i];
            if (src[i] == '\0')
                return 0;
        }
        dst[0] = '\0';
        return 34;
    }
}
