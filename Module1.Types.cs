using System;
using System.Runtime.InteropServices;

// The program's own types that Module1 and the forms share: the viewers, the painter, the
// meshes, the capture records and the enums. Pointers sit in pointer-sized fields.

// How a viewer draws the mesh: filled, as lines, or as its points.
internal enum ENUM_RENGER_MODE
{
    ENUM_RENGER_MODE_SOLID = 0,
    ENUM_RENGER_MODE_WIREFRAME = 1,
    ENUM_RENGER_MODE_POINT = 2,
}

// The mesh colour a painter draws with: the vertices' own colours (the texture), or plain grey.
internal enum ENUM_GL_DRAW_COLOR
{
    ENUM_GL_DRAW_COLOR_VERTEX = 0,
    ENUM_GL_DRAW_COLOR_GRAY = 1,
}

internal enum ENUM_AREA_SIZE
{
}

internal enum ENUM_SOURCE_TYPE
{
}

// What a file to import holds, as MeshFileType finds it.
internal enum ENUM_FILE_TYPE
{
    ENUM_FILE_TYPE_NONE = 0,
    ENUM_FILE_TYPE_STL_ASCII,
    ENUM_FILE_TYPE_STL_BINARY,
    ENUM_FILE_TYPE_PLY,
    ENUM_FILE_TYPE_OBJ,
}

// Opaque handles of the window system and the camera library.
internal struct HWND__ { }
internal struct HDC__ { }
internal struct HGLRC__ { }
internal struct CvCapture { }
internal struct CvVideoWriter { }

internal struct CvSize
{
    public int width;
    public int height;
}

// The capture record that Module1.Main.cs fills through raw offsets (last field at byte 116).
[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct ScanCamera { }

internal struct Vector3f
{
    public float x, y, z;
}

internal struct Vertex
{
    public float x, y, z;
}

internal struct GraphicMath { }

// One point of a scanned point cloud.
internal struct dImageXYZ
{
    public double x, y, z;
}

// A box given by two corners.
internal struct MeshCoordinate
{
    public float vertex_position_x_0, vertex_position_y_0, vertex_position_z_0;
    public float vertex_position_x_1, vertex_position_y_1, vertex_position_z_1;
}

// The range a mesh covers: its lowest and its highest corner.
internal struct EleRange
{
    public float m_fEleXOrgMin, m_fEleYOrgMin, m_fEleZOrgMin;
    public float m_fEleXMax, m_fEleYMax, m_fEleZMax;
}

// A triangle mesh in unmanaged memory. The arrays grow together (MeshAddVertex, MeshAddTriangle);
// MeshClear frees them. vertex_position_*, m_mesh_position and m_MeshPosition hold the lowest and
// highest corner, box_*_max the size on each axis (MeshUpdateBound); lengths are in mm.
internal unsafe struct XYZMesh
{
    public float vertex_position_x_0, vertex_position_y_0, vertex_position_z_0;
    public float vertex_position_x_1, vertex_position_y_1, vertex_position_z_1;
    public float select_area_position_x_0, select_area_position_y_0, select_area_position_z_0;
    public float select_area_position_x_1, select_area_position_y_1, select_area_position_z_1;
    public MeshCoordinate m_mesh_position;
    public float box_x_max, box_y_max, box_z_max;
    public EleRange m_MeshPosition;
    public int stl_source;
    public float* m_vertex;         // x, y, z of each vertex
    public float* m_normal;         // unit normal of each vertex (MeshCalculateNormal)
    public byte* m_color;           // r, g, b of each vertex
    public int* m_triangle;         // three vertex indices a face, counter-clockwise seen from outside
    public int m_vertex_num, m_vertex_max;
    public int m_face_num, m_face_max;
    public Boolean m_bColor;        // the vertices carry colours of their own
    public WidePath m_file_path;    // the file the mesh was named after (MeshFileType)
}

// The working model that a scan or an import fills and the edits act on; Form1's
// GraphicCalculateModelFace makes mesh_1, the mesh drawn, from it. m_mesh is m_mesh_org reduced to
// m_iResolution and smoothed m_iSmooth times (MeshMergeUpdate); erasing and filling holes change
// m_mesh_org, so they last through later reductions and smoothing. While erasing, m_erase_org keeps
// m_mesh_org as it was when erasing began, and m_erase the points each stroke took from it.
internal unsafe struct MeshMerge
{
    public XYZMesh m_mesh;
    public XYZMesh m_mesh_org;      // full resolution, unsmoothed
    public int m_iResolution;       // 0 (lowest) to 2 (full)
    public int m_iSmooth;
    public XYZMesh m_erase_org;
    public XYZMesh m_erase;         // the points of every stroke, stroke after stroke
    public int* m_erase_end;        // where each stroke's points end in m_erase
    public int m_erase_num, m_erase_max;
    public XYZMesh m_merge;         // a merge of two scans, for MeshMergeApply to make the model of
    public bool m_bMergeKeep;       // MeshMergeApply keeps the model and adds m_merge to it (MeshMergeSetKeep)
}

// The painter of a viewer: the GL context it draws in, the view (zoom, rotation, translation,
// panel size) and the mesh colour.
internal unsafe struct GLPainterMerge
{
    public HDC__* m_hDC;
    public HGLRC__* m_hRC;
    public MeshCoordinate MeshPosition;
    public EleRange m_MeshPosition;
    public MeshCoordinate m_view_position;   // the box the last frame was fitted to
    public int m_mouse_x, m_mouse_y;
    public float m_zoom_level, m_save_zoom_level, m_zoom_level_level_max, m_zoom_level_level_min;
    public int m_width, m_height;
    public fixed float m_rotate[16];          // column-major, rotation only
    public float m_move_x, m_move_y;          // translation in model units
    public float m_pixel_size;                // model units a pixel in the last frame
    public int m_left;                        // the panel's left edge in the window, in pixels
    public Boolean m_bVertexColor;
    public float m_color_r, m_color_g, m_color_b;
}

// The selection editor of the merge viewer: maps the panel to the model through the painter.
internal unsafe struct MeshEditor
{
    public int m_width, m_height;
    public GLPainterMerge* m_painter;
}

internal unsafe struct WinGraphicViewer
{
    public HWND__* m_hWnd;
    public HDC__* m_hDC;
    public HGLRC__* m_hRC;
    public int m_enum_render_mode;
    public GLPainterMerge m_painter;
}

// Form1.Graphic.cs reads m_Left_Push_Flag as the byte at offset 304, so the layout is fixed: the editor
// has the room before it, the painter comes after it.
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct WinGraphicViewerMerge
{
    [FieldOffset(0)] public HWND__* m_hWnd;
    [FieldOffset(8)] public HDC__* m_hDC;
    [FieldOffset(16)] public HGLRC__* m_hRC;
    [FieldOffset(24)] public int m_enum_render_mode;
    [FieldOffset(28)] public int m_iAreaSize;
    [FieldOffset(32)] public MeshCoordinate m_mesh_position;
    [FieldOffset(56)] public bool m_Frist_Render_Flag;
    [FieldOffset(64)] public MeshEditor m_editor;
    [FieldOffset(304)] public bool m_Left_Push_Flag;
    [FieldOffset(312)] public GLPainterMerge m_painter;
}

internal unsafe partial class Module1
{
    internal enum LANG_ID
    {
        LANG_ENGLISH,
        LANG_ESPANOL,
        LANG_日本語,
        LANG_Traditional,
        LANG_Simple,
        LANG_Italiano,
        LANG_Francais,
        LANG_Deutsch,
        LANG_Korean,
        LANG_END,
    }

    // Columns of the language table (string[9, 273]) that the code names. The main window reads
    // its columns by these names (Form1.Lang_MainFormString), the dialogs by number or by name.
    internal enum Lang_Tag
    {
        FORM_BUTTON_CANCEL = 12,
        FORM_BUTTON_NEXT = 14,
        FORM_BUTTON_OK = 17,
        FORM_BUTTON_RETRY = 51,
        FORM_MAIN_SCAN = 54,
        FORM_MAIN_IMPORT,
        FORM_MAIN_SAVE,
        FORM_MAIN_PRINT,
        FORM_MAIN_SETTING,
        FORM_MAIN_ABOUT,
        FORM_MAIN_LIVEVIEW,
        FORM_MAIN_INPROCESS,
        FORM_MAIN_PSEUDO,
        FORM_MAIN_ELAPSED,
        FORM_MAIN_VIEW,
        FORM_MAIN_INFO,
        FORM_MAIN_QUALITY,
        FORM_MAIN_SMOOTH,
        FORM_MAIN_ERASE,
        FORM_MAIN_DELETE,
        FORM_MAIN_COLOR,
        FORM_MAIN_VIEW_TOP = 76,
        FORM_MAIN_VIEW_BOTTOM,
        FORM_MAIN_VIEW_FRONT,
        FORM_MAIN_VIEW_BACK,
        FORM_MAIN_VIEW_LEFT,
        FORM_MAIN_VIEW_RIGHT,
        FORM_MAIN_VIEW_RESET,
        FORM_MAIN_RESO_LOW,
        FORM_MAIN_RESO_MEDIUM,
        FORM_MAIN_RESO_HIGH,
        FORM_MAIN_RESTORE,
        FORM_MAIN_UNDO,
        FORM_MAIN_REDO,
        FORM_MAIN_APPLY,
        FORM_MAIN_DONE,
        FORM_MAIN_SKIPALL,
        FORM_MAIN_SKIPALL_STEPS,
        FORM_MAIN_SHOW_QUALITY,
        FORM_MAIN_CON_TITLE,
        FORM_MAIN_CON_MULTI_TITLE,
        FORM_MAIN_CON_BUSY_TITLE,
        FORM_MAIN_NOTURNTABLE_TITLE,
        FORM_MAIN_CON_NO,
        FORM_MAIN_CON_MULTI,
        FORM_MAIN_CON_BUSY,
        FORM_MAIN_NOTURNTABLE,
        FORM_MAIN_LOADING,
        FORM_MAIN_SCAN_COMPLETE,
        FORM_MAIN_MODEL_INFO,
        FORM_MAIN_HEIGHT,
        FORM_MAIN_LENGTH,
        FORM_MAIN_WIDTH,
        FORM_MAIN_VOLUME,
        FORM_MAIN_VERTICES,
        FORM_MAIN_FACES,
        FORM_MAIN_CREATED,
        FORM_MAIN_QUALITY_CHECK,
        FORM_MAIN_CALI_BALL,
        FORM_MAIN_METHOD_TITLE = 166,
        FORM_MAIN_METHOD_CONTENT,
        FORM_MAIN_QUICK,
        FORM_MAIN_COMPLETE,
        FORM_MAIN_GDPR,
        FORM_MAIN_LEARN_MORE,
        FORM_MAIN_GDPR_POLICY,
        FORM_MAIN_ALLOW,
        FORM_MAIN_DISABLE,
        FORM_MAIN_UPDATE_TITLE,
        FORM_MAIN_UPDATE_CONTENT,
        FORM_MAIN_TIME_LEFT,
        FORM_MAIN_OBJECT_COLOR,
        FORM_MAIN_NEW_SCAN,
        FORM_MAIN_MULTISCAN_TITLE = 206,
        FORM_MAIN_TIPS_MUTILSCAN,
        FORM_MAIN_RESCAN,
        FORM_MAIN_RESTSTSR,
        FORM_REFUSION_BUTTON_CANCEL,
        FORM_REFUSION_BUTTON_01,
        FORM_MAIN_NORMAL,
        FORM_MAIN_BRIGHT,
        FORM_MAIN_DARK,
        FORM_MAIN_AUTO,
        FORM_MAIN_MERGE_SCAN,
        FORM_MAIN_NEW_AUTO,
        FORM_MAIN_NEW_LIGHT,
        FORM_MAIN_NEW_NORMAL,
        FORM_MAIN_NEW_DARK,
        FORM_MAIN_RADIUS_ERROR,
        FORM_MAIN_MEAN_SQUARE_ERROR,
        FORM_MAIN_HEIGHT_ERROR,
        FORM_MAIN_RESULT,
    }

    // Device states that ShowConnectStatusUI shows; a port number at SW_HW_NOT_READY means none.
    internal enum SYN3DWARERR
    {
        SW_DEVICE_PIN_OK = 0,
        SW_HW_NOT_READY = 4097,
        SW_DEVICE_PIN_NO_TURNTABLE,
        SW_DEVICE_PIN_FW_NOT_MATCH,
        SW_DEVICE_OPEN_NOT_READY,
        SW_DEVICE_PIN_WIN7,
    }

    internal const int SW_NEW_DEVICE_NO_TURN_TABLE = 4103;

    internal enum SWARE_DEF
    {
        BDC_TIMEOUT = 3000,
        SW_HW_NOT_READY = 4097,
    }

    // The scan colour types, numbered as Form1.DrawColorTypeButton numbers its buttons.
    internal enum SCAN_COLOR_TYPE_DEF
    {
        FORM_SCAN_AUTO_COLOR = 0,
        FORM_SCAN_BRIGHT_COLOR = 1,
        FORM_SCAN_NORMAL_COLOR = 3,
        FORM_SCAN_DARK_COLOR = 5,
    }

    internal static WinGraphicViewerMerge* graphic_3d_viewer;
    internal static WinGraphicViewer* graphic_3d_video;
    internal static WinGraphicViewer* graphic_3d_sample;
    internal static XYZMesh* mesh_1;
    internal static XYZMesh* mesh_1_select;
    internal static XYZMesh* mesh_sample;
    internal static MeshMerge* mesh_Merge;
    internal static byte* pcDisplayImg;
    internal static byte* pcImageGray;
    internal static int now_scrolling_index;
    internal static bool bScanDebug;
    internal static int iScanThreshold;
    // The display list of the model in each viewer's context (GLPainterMergeBuildList builds it, GLPainterMergeDeleteList deletes it).
    internal static uint ModelMerge_list_name_1 = 1;
}

// A path of at most 260 wide characters, the terminator included.
internal unsafe struct WidePath
{
    public fixed char text[260];
}
