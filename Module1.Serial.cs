// The serial encoding of the scanner link (SerialCtl): 4 bytes to 8 characters.
internal unsafe partial class Module1
{
    /// <summary>
    /// Writes the four bytes at tempbyte into send from *pos as eight characters, two a byte: the
    /// high nibble left unshifted plus 97, then the low nibble plus 97. It leaves *pos eight
    /// further on. Byte 0x3A gives 145 and 107; sums over 255 wrap in the byte cast.
    /// </summary>
    internal unsafe static void set_uchar(int* pos, byte* send, byte* tempbyte)
    {
        *(send + *pos) = (byte)((*tempbyte & 240) + 97);
        *pos = *pos + 1;
        *(send + *pos) = (byte)((*tempbyte & 15) + 97);
        *pos = *pos + 1;
        *(send + *pos) = (byte)((*(tempbyte + 1) & 240) + 97);
        *pos = *pos + 1;
        *(send + *pos) = (byte)((*(tempbyte + 1) & 15) + 97);
        *pos = *pos + 1;
        *(send + *pos) = (byte)((*(tempbyte + 2) & 240) + 97);
        *pos = *pos + 1;
        *(send + *pos) = (byte)((*(tempbyte + 2) & 15) + 97);
        *pos = *pos + 1;
        *(send + *pos) = (byte)((*(tempbyte + 3) & 240) + 97);
        *pos = *pos + 1;
        *(send + *pos) = (byte)((*(tempbyte + 3) & 15) + 97);
        *pos = *pos + 1;
    }
}
