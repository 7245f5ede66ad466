using System;
using System.Runtime.InteropServices;

// The meshes: the drawn mesh (XYZMesh) and the working model (MeshMerge), and the memory they
// live in.
internal unsafe partial class Module1
{
    internal static void* malloc(nuint size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
    }

    internal static void* realloc(void* p, nuint size)
    {
        return p == null ? malloc(size) : (void*)Marshal.ReAllocHGlobal((IntPtr)p, (IntPtr)(long)size);
    }

    internal static void free(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    // Frees what New, malloc or realloc gave.
    internal static void delete(void* p)
    {
        free(p);
    }

    // A zeroed T in unmanaged memory, as C++ new with an empty constructor.
    internal static T* New<T>() where T : unmanaged
    {
        T* p = (T*)malloc((nuint)sizeof(T));
        memset(p, 0, (nuint)sizeof(T));
        return p;
    }

    /// <summary>
    /// Empties the mesh: frees its arrays and zeroes every count, bound and flag. The object stays.
    /// </summary>
    internal static void MeshClear(XYZMesh* mesh)
    {
        free(mesh->m_vertex);
        free(mesh->m_normal);
        free(mesh->m_color);
        free(mesh->m_triangle);
        memset(mesh, 0, (nuint)sizeof(XYZMesh));
    }

    // Deleting destructor: bit 0 of flags frees the object as well.
    internal static void MeshDelete(XYZMesh* mesh, uint flags)
    {
        MeshClear(mesh);
        if ((flags & 1) != 0)
            delete(mesh);
    }

    internal static MeshCoordinate* MeshGetRegion(XYZMesh* mesh, MeshCoordinate* region)
    {
        *region = mesh->m_mesh_position;
        return region;
    }

    /// <summary>
    /// Appends a vertex with its colour and returns its index. The vertex, normal and colour arrays
    /// double when full.
    /// </summary>
    internal static int MeshAddVertex(XYZMesh* mesh, float x, float y, float z, byte r, byte g, byte b)
    {
        if (mesh->m_vertex_num == mesh->m_vertex_max)
        {
            mesh->m_vertex_max = mesh->m_vertex_max == 0 ? 1024 : mesh->m_vertex_max * 2;
            mesh->m_vertex = (float*)realloc(mesh->m_vertex, (nuint)mesh->m_vertex_max * 3 * sizeof(float));
            mesh->m_normal = (float*)realloc(mesh->m_normal, (nuint)mesh->m_vertex_max * 3 * sizeof(float));
            mesh->m_color = (byte*)realloc(mesh->m_color, (nuint)mesh->m_vertex_max * 3);
        }
        int i = mesh->m_vertex_num++;
        float* v = mesh->m_vertex + i * 3;
        byte* c = mesh->m_color + i * 3;
        v[0] = x; v[1] = y; v[2] = z;
        c[0] = r; c[1] = g; c[2] = b;
        return i;
    }

    internal static void MeshAddTriangle(XYZMesh* mesh, int a, int b, int c)
    {
        if (mesh->m_face_num == mesh->m_face_max)
        {
            mesh->m_face_max = mesh->m_face_max == 0 ? 1024 : mesh->m_face_max * 2;
            mesh->m_triangle = (int*)realloc(mesh->m_triangle, (nuint)mesh->m_face_max * 3 * sizeof(int));
        }
        int* t = mesh->m_triangle + mesh->m_face_num++ * 3;
        t[0] = a; t[1] = b; t[2] = c;
    }

    /// <summary>
    /// Sets every bound of the mesh from its vertices: the lowest and highest corner and the size
    /// on each axis. An empty mesh gets zero bounds.
    /// </summary>
    internal static void MeshUpdateBound(XYZMesh* mesh)
    {
        float* lo = stackalloc float[3];
        float* hi = stackalloc float[3];
        for (int k = 0; k < 3; k++)
        {
            lo[k] = mesh->m_vertex_num == 0 ? 0 : float.MaxValue;
            hi[k] = mesh->m_vertex_num == 0 ? 0 : float.MinValue;
        }
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            for (int k = 0; k < 3; k++)
            {
                float f = mesh->m_vertex[i * 3 + k];
                if (f < lo[k]) lo[k] = f;
                if (f > hi[k]) hi[k] = f;
            }
        }
        MeshCoordinate box;
        box.vertex_position_x_0 = lo[0]; box.vertex_position_y_0 = lo[1]; box.vertex_position_z_0 = lo[2];
        box.vertex_position_x_1 = hi[0]; box.vertex_position_y_1 = hi[1]; box.vertex_position_z_1 = hi[2];
        mesh->m_mesh_position = box;
        mesh->vertex_position_x_0 = lo[0]; mesh->vertex_position_y_0 = lo[1]; mesh->vertex_position_z_0 = lo[2];
        mesh->vertex_position_x_1 = hi[0]; mesh->vertex_position_y_1 = hi[1]; mesh->vertex_position_z_1 = hi[2];
        mesh->m_MeshPosition.m_fEleXOrgMin = lo[0]; mesh->m_MeshPosition.m_fEleYOrgMin = lo[1]; mesh->m_MeshPosition.m_fEleZOrgMin = lo[2];
        mesh->m_MeshPosition.m_fEleXMax = hi[0]; mesh->m_MeshPosition.m_fEleYMax = hi[1]; mesh->m_MeshPosition.m_fEleZMax = hi[2];
        mesh->box_x_max = hi[0] - lo[0];
        mesh->box_y_max = hi[1] - lo[1];
        mesh->box_z_max = hi[2] - lo[2];
    }

    /// <summary>
    /// Each vertex normal is the sum of the normals of the faces around it, each weighted by the
    /// face's area, made unit length. A vertex on no face keeps a zero normal.
    /// </summary>
    internal static void MeshCalculateNormal(XYZMesh* mesh)
    {
        memset(mesh->m_normal, 0, (nuint)mesh->m_vertex_num * 3 * sizeof(float));
        for (int f = 0; f < mesh->m_face_num; f++)
        {
            int* t = mesh->m_triangle + f * 3;
            float* a = mesh->m_vertex + t[0] * 3;
            float* b = mesh->m_vertex + t[1] * 3;
            float* c = mesh->m_vertex + t[2] * 3;
            float ux = b[0] - a[0], uy = b[1] - a[1], uz = b[2] - a[2];
            float vx = c[0] - a[0], vy = c[1] - a[1], vz = c[2] - a[2];
            float nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
            for (int k = 0; k < 3; k++)
            {
                float* n = mesh->m_normal + t[k] * 3;
                n[0] += nx; n[1] += ny; n[2] += nz;
            }
        }
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            float* n = mesh->m_normal + i * 3;
            float len = sqrtf(n[0] * n[0] + n[1] * n[1] + n[2] * n[2]);
            if (len > 0)
            {
                n[0] /= len; n[1] /= len; n[2] /= len;
            }
        }
    }

    /// <summary>
    /// Makes dst a copy of src's vertices, colours and faces, with its normals and bounds worked
    /// out. src is left as it is.
    /// </summary>
    internal static void MeshCopy(XYZMesh* dst, XYZMesh* src)
    {
        MeshClear(dst);
        MeshAppend(dst, src);
        dst->m_bColor = src->m_bColor;
        dst->stl_source = src->stl_source;
        dst->m_file_path = src->m_file_path;
    }

    // Adds src's vertices, colours and faces to dst, and works out dst's normals and bounds again.
    internal static void MeshAppend(XYZMesh* dst, XYZMesh* src)
    {
        int n = dst->m_vertex_num;
        for (int i = 0; i < src->m_vertex_num; i++)
        {
            float* v = src->m_vertex + i * 3;
            byte* c = src->m_color + i * 3;
            MeshAddVertex(dst, v[0], v[1], v[2], c[0], c[1], c[2]);
        }
        for (int f = 0; f < src->m_face_num; f++)
        {
            int* t = src->m_triangle + f * 3;
            MeshAddTriangle(dst, t[0] + n, t[1] + n, t[2] + n);
        }
        MeshCalculateNormal(dst);
        MeshUpdateBound(dst);
    }

    /// <summary>
    /// The volume the faces enclose, in cubic mesh units: the sum of the signed volumes of the
    /// tetrahedra from the origin to each face. Faces wound the other way round give a negative sum,
    /// so its size is returned.
    /// </summary>
    internal static double MeshVolume(XYZMesh* mesh)
    {
        double volume = 0;
        for (int f = 0; f < mesh->m_face_num; f++)
        {
            int* t = mesh->m_triangle + f * 3;
            float* a = mesh->m_vertex + t[0] * 3;
            float* b = mesh->m_vertex + t[1] * 3;
            float* c = mesh->m_vertex + t[2] * 3;
            volume += ((double)a[0] * (b[1] * c[2] - b[2] * c[1])
                     - (double)a[1] * (b[0] * c[2] - b[2] * c[0])
                     + (double)a[2] * (b[0] * c[1] - b[1] * c[0])) / 6.0;
        }
        return Math.Abs(volume);
    }

    // Empties the working model before it is freed.
    internal static void MeshMergeDestroy(MeshMerge* merge)
    {
        MeshMergeClear(merge);
    }
    // Deleting destructor: bit 0 of flags frees the object as well.
    internal static void MeshMergeDelete(MeshMerge* merge, uint flags)
    {
        MeshMergeDestroy(merge);
        if ((flags & 1) != 0)
            delete(merge);
    }
    // Frees the block behind a smoothing handle (Smooth, SmoothInit/SmoothFree), which holds what malloc gave.
    internal static void FreeMemory(int handle)
    {
        free((void*)(nint)handle);
    }
}
