using System;

// The painters and viewers behind the 3D views: set up, draw, move and release.
internal unsafe partial class Module1
{
    internal static void emx(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void enh(GLPainter* painter, int panel_width)
    {
        throw new NotImplementedException();
    }
    internal static void eni(GLPainter* painter, int panel_height)
    {
        throw new NotImplementedException();
    }
    internal static void eno(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void enp(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void enq(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void enr(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void ens(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void ent(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void eob(GLPainter* painter, int iColor)
    {
        throw new NotImplementedException();
    }
    internal static void eob(GLPainter* painter, int iColorR, int iColorG, int iColorB)
    {
        throw new NotImplementedException();
    }
    internal static void eoe(GLPainter* painter, XYZMesh* now_mesh)
    {
        throw new NotImplementedException();
    }
    internal static void eof(GLPainter* painter, XYZMesh* now_mesh)
    {
        throw new NotImplementedException();
    }
    internal static void eog(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void eol(GLPainter* painter, XYZMesh* now_mesh)
    {
        throw new NotImplementedException();
    }
    internal static void eon(GLPainter* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode)
    {
        throw new NotImplementedException();
    }
    internal static void eoo(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void eop(GLPainter* painter, XYZMesh* now_mesh)
    {
        throw new NotImplementedException();
    }
    internal static void eoq(GLPainter* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode)
    {
        throw new NotImplementedException();
    }
    internal static void eor(GLPainter* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode)
    {
        throw new NotImplementedException();
    }
    internal static void eos(GLPainter* painter, int x, int y)
    {
        throw new NotImplementedException();
    }
    internal static void eot(GLPainter* painter, int x, int y)
    {
        throw new NotImplementedException();
    }
    internal static void eou(GLPainter* painter, int x, int y)
    {
        throw new NotImplementedException();
    }
    internal static void eoz(GLPainter* painter, float R, float G, float B, float Alpha)
    {
        throw new NotImplementedException();
    }
    internal static void epa(GLPainter* painter, int iWidth, int iHeight)
    {
        throw new NotImplementedException();
    }
    internal static void epb(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void epc(GLPainter* painter)
    {
        throw new NotImplementedException();
    }
    internal static void euh(WinGraphicViewer* viewer, MeshCoordinate mesh_position)
    {
        throw new NotImplementedException();
    }
    internal static Boolean etj(HDC__** p_hDC)
    {
        throw new NotImplementedException();
    }
    internal static Boolean etk(HDC__** p_hDC)
    {
        throw new NotImplementedException();
    }
    internal static Boolean etl(HDC__** p_hDC, HGLRC__** p_hRC)
    {
        throw new NotImplementedException();
    }
    internal static void etm(HWND__* hWnd, HDC__* hDC, HGLRC__* hRC)
    {
        throw new NotImplementedException();
    }
    internal static void fzb(WinGraphicViewer* viewer, uint flags)
    {
        throw new NotImplementedException();
    }
    internal static void epy(GLPainterMerge* painter, int panel_width)
    {
        throw new NotImplementedException();
    }
    internal static void epz(GLPainterMerge* painter, int panel_height)
    {
        throw new NotImplementedException();
    }
    internal static void eqf(GLPainterMerge* painter)
    {
        throw new NotImplementedException();
    }
    internal static void eqg(GLPainterMerge* painter)
    {
        throw new NotImplementedException();
    }
    internal static void eqh(GLPainterMerge* painter)
    {
        throw new NotImplementedException();
    }
    internal static void eqi(GLPainterMerge* painter)
    {
        throw new NotImplementedException();
    }
    internal static void eqj(GLPainterMerge* painter)
    {
        throw new NotImplementedException();
    }
    internal static void eqk(GLPainterMerge* painter)
    {
        throw new NotImplementedException();
    }
    internal static void equ(XYZMesh* now_mesh, XYZMesh* select_mesh)
    {
        throw new NotImplementedException();
    }
    internal static void eqv(XYZMesh* now_mesh, XYZMesh* select_mesh)
    {
        throw new NotImplementedException();
    }
    internal static void erc(GLPainterMerge* painter, int iColor)
    {
        throw new NotImplementedException();
    }
    internal static void erc(GLPainterMerge* painter, int iColorR, int iColorG, int iColorB)
    {
        throw new NotImplementedException();
    }
    internal static void ere(GLPainterMerge* painter, XYZMesh* now_mesh)
    {
        throw new NotImplementedException();
    }
    internal static void eri(GLPainterMerge* painter)
    {
        throw new NotImplementedException();
    }
    internal static void erl(GLPainterMerge* painter, XYZMesh* now_mesh)
    {
        throw new NotImplementedException();
    }
    internal static void erp(GLPainterMerge* painter, XYZMesh* now_mesh, XYZMesh* select_mesh, int iType)
    {
        throw new NotImplementedException();
    }
    internal static void ert(GLPainterMerge* painter, MeshCoordinate mesh_position)
    {
        throw new NotImplementedException();
    }
    internal static void eru(GLPainterMerge* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode, int ListNum, MeshCoordinate mesh_position)
    {
        throw new NotImplementedException();
    }
    internal static void erv(GLPainterMerge* painter, XYZMesh* now_mesh, ENUM_RENGER_MODE render_mode, MeshCoordinate mesh_position, int ListNum)
    {
        throw new NotImplementedException();
    }
    internal static void erz(GLPainterMerge* painter, int x, int y)
    {
        throw new NotImplementedException();
    }
    internal static void esb(GLPainterMerge* painter, int x, int y)
    {
        throw new NotImplementedException();
    }
    internal static void esg(GLPainterMerge* painter)
    {
        throw new NotImplementedException();
    }
    internal static void esi(GLPainterMerge* painter, MeshCoordinate mesh_position)
    {
        throw new NotImplementedException();
    }
    internal static void esj(GLPainterMerge* painter, MeshCoordinate mesh_position)
    {
        throw new NotImplementedException();
    }
    internal static void evv(WinGraphicViewerMerge* viewer, MeshCoordinate mesh_position)
    {
        throw new NotImplementedException();
    }
    internal static Boolean eut(HDC__** p_hDC)
    {
        throw new NotImplementedException();
    }
    internal static Boolean euu(HDC__** p_hDC)
    {
        throw new NotImplementedException();
    }
    internal static Boolean euv(HDC__** p_hDC, HGLRC__** p_hRC)
    {
        throw new NotImplementedException();
    }
    internal static void euw(HWND__* hWnd, HDC__* hDC, HGLRC__* hRC)
    {
        throw new NotImplementedException();
    }
    internal static void ejk(MeshEditor* editor, int panel_width)
    {
        throw new NotImplementedException();
    }
    internal static void ejl(MeshEditor* editor, int panel_height)
    {
        throw new NotImplementedException();
    }
    internal static void ejo(MeshEditor* editor, Vector3f* out_vector, int x, int y)
    {
        throw new NotImplementedException();
    }
    internal static void ejt(MeshEditor* editor, XYZMesh* now_mesh, XYZMesh* select_mesh)
    {
        throw new NotImplementedException();
    }
    internal static double ess(GraphicMath* math, Vector3f v1, Vector3f v2)
    {
        throw new NotImplementedException();
    }
    internal static double Vector_Length(Vertex vector)
    {
        throw new NotImplementedException();
    }
    internal static double VectorInnerProduct(Vertex vector1, Vertex vector2)
    {
        throw new NotImplementedException();
    }
}
