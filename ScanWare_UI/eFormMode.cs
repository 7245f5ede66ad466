namespace ScanWare_UI
{
    // What the main window is showing; Form1.iFormMode holds one of these.
    internal static class eFormMode
    {
        public const int MODE_NONE = 0;
        public const int MODE_GRAPHIC_EMPTY = 1;
        public const int NODE_GRAPHIC_SHOW = 4;
        public const int MODE_EXITING = 5;
    }

    // The preset views of the 3D area, numbered as Module1.GraphicViewerMergePresetView takes them; any other value restores.
    internal enum eCameraView
    {
        eRETURN = 0,
        eHEADFACE = 1,
        eBOTTOM = 2,
        eFRONT = 3,
        eBEHIND = 4,
        eLEFT = 5,
        eRIGHT = 6,
    }
}
