using System;

// The meshes: the drawn mesh (XYZMesh) and the working model (MeshMerge).
internal unsafe partial class Module1
{
    internal static void ewn(XYZMesh* mesh)
    {
        throw new NotImplementedException();
    }
    internal static void fmq(XYZMesh* mesh, uint flags)
    {
        throw new NotImplementedException();
    }
    internal static MeshCoordinate* exa(XYZMesh* mesh, MeshCoordinate* region)
    {
        throw new NotImplementedException();
    }
    internal static void ext(XYZMesh* mesh, MeshCoordinate position, int cutCase)
    {
        throw new NotImplementedException();
    }
    internal static void ext(XYZMesh* mesh, MeshCoordinate position)
    {
        throw new NotImplementedException();
    }
    internal static void exs(XYZMesh* mesh)
    {
        throw new NotImplementedException();
    }
    internal static ENUM_FILE_TYPE ezq(XYZMesh* mesh, char* wfile_path)
    {
        throw new NotImplementedException();
    }
    internal static void hvi(MeshMerge* merge, int iLevel)
    {
        throw new NotImplementedException();
    }
    internal static void hvu(MeshMerge* merge)
    {
        throw new NotImplementedException();
    }
    internal static void hvh(MeshMerge* merge, int cutCase, float cut_boundary)
    {
        throw new NotImplementedException();
    }
    internal static void hvs(MeshMerge* merge, bool bFlag)
    {
        throw new NotImplementedException();
    }
    internal static bool hvr(MeshMerge* merge, int iType)
    {
        throw new NotImplementedException();
    }
    internal static void hvl(MeshMerge* merge)
    {
        throw new NotImplementedException();
    }
    internal static void hvq(MeshMerge* merge)
    {
        throw new NotImplementedException();
    }
    internal static void fro(MeshMerge* merge, uint flags)
    {
        throw new NotImplementedException();
    }
    internal static void FreeMemory(int handle)
    {
        throw new NotImplementedException();
    }
    internal static void delete(void* p)
    {
        throw new NotImplementedException();
    }
}
