using System;
using System.Collections.Generic;

// The edits of the working model (MeshMerge): resolution, smoothing, erasing stroke by stroke and
// filling holes; and the selection that the erase strokes make on the mesh drawn.
internal unsafe partial class Module1
{
    /// <summary>
    /// The model the edits start from. Until the merge holds one (after MeshMergeClear, or a scan that
    /// filled m_mesh), it is the model in m_mesh: full resolution, unsmoothed.
    /// </summary>
    private static XYZMesh* MeshMergeOrg(MeshMerge* merge)
    {
        if (merge->m_mesh_org.m_vertex == null)
        {
            MeshCopy(&merge->m_mesh_org, &merge->m_mesh);
            merge->m_iResolution = 2;
            merge->m_iSmooth = 0;
        }
        return &merge->m_mesh_org;
    }

    // The model in m_mesh is a new one (an import): the edits start from it, and no stroke is kept.
    internal static void MeshMergeNew(MeshMerge* merge)
    {
        MeshMergeEraseHistory(merge, false);
        MeshClear(&merge->m_mesh_org);
        MeshMergeOrg(merge);
    }

    // m_mesh made again from the model at the merge's resolution and smoothing.
    internal static void MeshMergeUpdate(MeshMerge* merge)
    {
        MeshReduce(&merge->m_mesh, MeshMergeOrg(merge), merge->m_iResolution, null);
        MeshSmooth(&merge->m_mesh, merge->m_iSmooth);
    }

    // The model at resolution iResolution (0 to 2), unsmoothed.
    internal static void MeshMergeReduce(MeshMerge* merge, int iResolution)
    {
        MeshMergeOrg(merge);
        merge->m_iResolution = iResolution;
        merge->m_iSmooth = 0;
        MeshMergeUpdate(merge);
    }

    // The model at its resolution, smoothed iLevel times (0: not at all).
    internal static void MeshMergeSmooth(MeshMerge* merge, int iLevel)
    {
        MeshMergeOrg(merge);
        merge->m_iSmooth = iLevel;
        MeshMergeUpdate(merge);
    }

    /// <summary>
    /// Makes dst src at resolution iResolution. 2 is src as it is; 1 and 0 join the vertices in each
    /// cell of a grid 2 and 4 mean edge lengths wide into one, at their mean point and colour, and
    /// keep each face whose corners fall in three cells, once. Vertices left on no face go. map, when
    /// given, gets the index in dst of each vertex of src, or -1.
    /// </summary>
    internal static void MeshReduce(XYZMesh* dst, XYZMesh* src, int iResolution, int* map)
    {
        int n = src->m_vertex_num;
        double edge = 0;
        for (int k = 0; k < src->m_face_num * 3; k++)
        {
            float* a = src->m_vertex + src->m_triangle[k] * 3;
            float* b = src->m_vertex + src->m_triangle[k % 3 == 2 ? k - 2 : k + 1] * 3;
            edge += sqrtf((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]) + (a[2] - b[2]) * (a[2] - b[2]));
        }
        float cell = (float)(edge / Math.Max(src->m_face_num * 3, 1)) * (iResolution == 1 ? 2 : 4);
        if (iResolution >= 2 || cell <= 0)
        {
            MeshCopy(dst, src);
            for (int i = 0; map != null && i < n; i++)
                map[i] = i;
            return;
        }
        // The cell of each vertex, and the sums of the points and colours in each cell.
        Dictionary<(int, int, int), int> index = new Dictionary<(int, int, int), int>();
        int[] cluster = new int[n];
        double[] sum = new double[n * 7];
        for (int i = 0; i < n; i++)
        {
            float* v = src->m_vertex + i * 3;
            (int, int, int) key = ((int)Math.Floor(v[0] / cell), (int)Math.Floor(v[1] / cell), (int)Math.Floor(v[2] / cell));
            if (!index.TryGetValue(key, out cluster[i]))
            {
                cluster[i] = index.Count;
                index.Add(key, cluster[i]);
            }
            for (int k = 0; k < 3; k++)
            {
                sum[cluster[i] * 7 + k] += v[k];
                sum[cluster[i] * 7 + 3 + k] += src->m_color[i * 3 + k];
            }
            sum[cluster[i] * 7 + 6] += 1;
        }
        // The faces that keep three cells, once each; the cells on them become the vertices.
        HashSet<(int, int, int)> faces = new HashSet<(int, int, int)>();
        List<int> corner = new List<int>();
        double* mean = stackalloc double[7];
        int[] vertex = new int[index.Count];
        for (int k = 0; k < index.Count; k++)
            vertex[k] = -1;
        MeshClear(dst);
        for (int f = 0; f < src->m_face_num; f++)
        {
            int* t = src->m_triangle + f * 3;
            int a = cluster[t[0]], b = cluster[t[1]], c = cluster[t[2]];
            if (a == b || b == c || a == c || !faces.Add((Math.Min(a, Math.Min(b, c)), Math.Max(a, Math.Max(b, c)), a + b + c)))
                continue;
            foreach (int k in new[] { a, b, c })
            {
                if (vertex[k] < 0)
                {
                    for (int j = 0; j < 7; j++)
                        mean[j] = sum[k * 7 + j] / sum[k * 7 + 6];
                    vertex[k] = MeshAddVertex(dst, (float)mean[0], (float)mean[1], (float)mean[2], (byte)(mean[3] + 0.5), (byte)(mean[4] + 0.5), (byte)(mean[5] + 0.5));
                }
                corner.Add(vertex[k]);
            }
        }
        for (int f = 0; f < corner.Count; f += 3)
            MeshAddTriangle(dst, corner[f], corner[f + 1], corner[f + 2]);
        for (int i = 0; map != null && i < n; i++)
            map[i] = vertex[cluster[i]];
        dst->m_bColor = src->m_bColor;
        dst->stl_source = src->stl_source;
        dst->m_file_path = src->m_file_path;
        MeshCalculateNormal(dst);
        MeshUpdateBound(dst);
    }

    /// <summary>
    /// Smooths the mesh iLevel times: each time every vertex moves to the weighted mean of itself and
    /// the vertices it shares an edge with, weighted as GaussbyDistance weighs distance 0 and 1. The
    /// counts, faces and colours stay.
    /// </summary>
    private static void MeshSmooth(XYZMesh* mesh, int iLevel)
    {
        double* weight = stackalloc double[9];
        GaussbyDistance(weight, 1, 1);
        int n = mesh->m_vertex_num;
        float* v = mesh->m_vertex;
        double* sum = (double*)malloc((nuint)n * 4 * sizeof(double));
        for (int step = 0; step < iLevel; step++)
        {
            memset(sum, 0, (nuint)n * 4 * sizeof(double));
            for (int k = 0; k < mesh->m_face_num * 3; k++)
            {
                int a = mesh->m_triangle[k], b = mesh->m_triangle[k % 3 == 2 ? k - 2 : k + 1];
                for (int j = 0; j < 3; j++)
                {
                    sum[a * 4 + j] += weight[5] * v[b * 3 + j];
                    sum[b * 4 + j] += weight[5] * v[a * 3 + j];
                }
                sum[a * 4 + 3] += weight[5];
                sum[b * 4 + 3] += weight[5];
            }
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < 3; j++)
                    v[i * 3 + j] = (float)((weight[4] * v[i * 3 + j] + sum[i * 4 + j]) / (weight[4] + sum[i * 4 + 3]));
            }
        }
        free(sum);
        if (iLevel > 0)
        {
            MeshCalculateNormal(mesh);
            MeshUpdateBound(mesh);
        }
    }

    /// <summary>
    /// Keeps the erase strokes from here (bKeep), starting from the model as it is now, or ends them.
    /// </summary>
    internal static void MeshMergeEraseHistory(MeshMerge* merge, Boolean bKeep)
    {
        MeshClear(&merge->m_erase_org);
        MeshClear(&merge->m_erase);
        merge->m_erase_num = 0;
        if (bKeep)
            MeshCopy(&merge->m_erase_org, MeshMergeOrg(merge));
    }

    /// <summary>
    /// Makes stroke iStroke (from 1) of the selection on the mesh drawn (a copy of m_mesh): the points
    /// of the model behind the selected vertices, through the reduction. The strokes from iStroke on
    /// are dropped first. Returns false, with no stroke added, when the selection covers no vertex.
    /// </summary>
    internal static Boolean MeshMergeEraseStroke(MeshMerge* merge, XYZMesh* select_mesh, int iStroke)
    {
        HashSet<(float, float, float)> point = new HashSet<(float, float, float)>();
        for (int i = 0; i < select_mesh->m_vertex_num; i++)
        {
            float* v = select_mesh->m_vertex + i * 3;
            point.Add((v[0], v[1], v[2]));
        }
        XYZMesh* org = MeshMergeOrg(merge);
        XYZMesh reduce = default(XYZMesh);
        int* map = (int*)malloc((nuint)org->m_vertex_num * sizeof(int));
        MeshReduce(&reduce, org, merge->m_iResolution, map);
        MeshClear(&reduce);
        merge->m_erase_num = Math.Max(0, Math.Min(iStroke - 1, merge->m_erase_num));
        merge->m_erase.m_vertex_num = merge->m_erase_num == 0 ? 0 : merge->m_erase_end[merge->m_erase_num - 1];
        int start = merge->m_erase.m_vertex_num;
        for (int i = 0; i < org->m_vertex_num; i++)
        {
            float* v = org->m_vertex + i * 3;
            float* drawn = merge->m_mesh.m_vertex + Math.Max(map[i], 0) * 3;
            if (map[i] >= 0 && point.Contains((drawn[0], drawn[1], drawn[2])))
                MeshAddVertex(&merge->m_erase, v[0], v[1], v[2], 0, 0, 0);
        }
        free(map);
        if (merge->m_erase.m_vertex_num == start)
            return false;
        if (merge->m_erase_num == merge->m_erase_max)
        {
            merge->m_erase_max = merge->m_erase_max == 0 ? 64 : merge->m_erase_max * 2;
            merge->m_erase_end = (int*)realloc(merge->m_erase_end, (nuint)merge->m_erase_max * sizeof(int));
        }
        merge->m_erase_end[merge->m_erase_num++] = merge->m_erase.m_vertex_num;
        return true;
    }

    /// <summary>
    /// The model as erasing began, with its first iStroke strokes erased (held to 0 and the strokes
    /// kept). m_mesh follows with MeshMergeUpdate.
    /// </summary>
    internal static void MeshMergeEraseStep(MeshMerge* merge, int iStroke)
    {
        if (merge->m_erase_org.m_vertex == null)
            return;
        iStroke = Math.Max(0, Math.Min(iStroke, merge->m_erase_num));
        MeshCopy(&merge->m_mesh_org, &merge->m_erase_org);
        MeshErasePoints(&merge->m_mesh_org, merge->m_erase.m_vertex, iStroke == 0 ? 0 : merge->m_erase_end[iStroke - 1]);
    }

    /// <summary>
    /// Erases from the mesh every vertex at one of the n points, with the faces on it, and then the
    /// vertices that no face is left on.
    /// </summary>
    internal static void MeshErasePoints(XYZMesh* mesh, float* point, int n)
    {
        HashSet<(float, float, float)> erase = new HashSet<(float, float, float)>();
        for (int i = 0; i < n; i++)
            erase.Add((point[i * 3], point[i * 3 + 1], point[i * 3 + 2]));
        int* map = (int*)malloc((nuint)mesh->m_vertex_num * sizeof(int));
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            float* v = mesh->m_vertex + i * 3;
            map[i] = erase.Contains((v[0], v[1], v[2])) ? -1 : 0;
        }
        // The faces kept, and the vertices on them (1).
        int faces = 0;
        for (int f = 0; f < mesh->m_face_num; f++)
        {
            int* t = mesh->m_triangle + f * 3;
            if (map[t[0]] < 0 || map[t[1]] < 0 || map[t[2]] < 0)
                continue;
            int* kept = mesh->m_triangle + faces++ * 3;
            for (int k = 0; k < 3; k++)
            {
                kept[k] = t[k];
                map[t[k]] = 1;
            }
        }
        int vertices = 0;
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            if (map[i] != 1)
                continue;
            for (int k = 0; k < 3; k++)
            {
                mesh->m_vertex[vertices * 3 + k] = mesh->m_vertex[i * 3 + k];
                mesh->m_normal[vertices * 3 + k] = mesh->m_normal[i * 3 + k];
                mesh->m_color[vertices * 3 + k] = mesh->m_color[i * 3 + k];
            }
            map[i] = vertices++;
        }
        for (int k = 0; k < faces * 3; k++)
            mesh->m_triangle[k] = map[mesh->m_triangle[k]];
        free(map);
        mesh->m_vertex_num = vertices;
        mesh->m_face_num = faces;
        MeshUpdateBound(mesh);
    }

    // The selected region of the mesh: the box position.
    internal static void MeshSetSelectRegion(XYZMesh* mesh, MeshCoordinate position)
    {
        *(MeshCoordinate*)&mesh->select_area_position_x_0 = position;
    }

    /// <summary>
    /// The selected region beyond a cut: the mesh's box with its side cutCase (0 to 5, in the order of
    /// MeshCoordinate's fields: x_0, y_0, z_0, x_1, y_1, z_1) moved to that side of position.
    /// </summary>
    internal static void MeshSetSelectRegion(XYZMesh* mesh, MeshCoordinate position, int cutCase)
    {
        MeshCoordinate region = mesh->m_mesh_position;
        ((float*)&region)[cutCase] = ((float*)&position)[cutCase];
        MeshSetSelectRegion(mesh, region);
    }

    /// <summary>
    /// Adds the vertices of the mesh inside its selected region to the selection (mesh_1_select),
    /// each once; GLPainterMergeDrawSelection draws them over the mesh.
    /// </summary>
    internal static void MeshSelectRegion(XYZMesh* mesh)
    {
        HashSet<(float, float, float)> selected = new HashSet<(float, float, float)>();
        for (int i = 0; i < mesh_1_select->m_vertex_num; i++)
        {
            float* v = mesh_1_select->m_vertex + i * 3;
            selected.Add((v[0], v[1], v[2]));
        }
        float* box = &mesh->select_area_position_x_0;
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            float* v = mesh->m_vertex + i * 3;
            if (v[0] >= box[0] && v[1] >= box[1] && v[2] >= box[2] && v[0] <= box[3] && v[1] <= box[4] && v[2] <= box[5]
                && selected.Add((v[0], v[1], v[2])))
            {
                MeshAddVertex(mesh_1_select, v[0], v[1], v[2], mesh->m_color[i * 3], mesh->m_color[i * 3 + 1], mesh->m_color[i * 3 + 2]);
            }
        }
    }

    // Closes every hole of the model, and m_mesh after it.
    internal static void MeshMergeFillHole(MeshMerge* merge)
    {
        MeshFillHole(MeshMergeOrg(merge), -1, 0);
        MeshMergeUpdate(merge);
    }

    // Closes the holes of the model on one side of a cut (MeshFillHole), and m_mesh after it.
    internal static void MeshMergeFillHoleCut(MeshMerge* merge, int cutCase, float cut_boundary)
    {
        MeshFillHole(MeshMergeOrg(merge), cutCase, cut_boundary);
        MeshMergeUpdate(merge);
    }

    /// <summary>
    /// Closes the holes of the mesh: each loop of edges that only one face has gets a fan of faces to
    /// a new vertex at the loop's mean point and colour. With cutCase -1 every loop; with 0 to 5 (the
    /// sides of MeshCoordinate: x_0, y_0, z_0 at or below cut_boundary, x_1, y_1, z_1 at or above it)
    /// only the loops wholly on that side.
    /// </summary>
    private static void MeshFillHole(XYZMesh* mesh, int cutCase, float cut_boundary)
    {
        HashSet<(int, int)> edge = new HashSet<(int, int)>();
        for (int k = 0; k < mesh->m_face_num * 3; k++)
            edge.Add((mesh->m_triangle[k], mesh->m_triangle[k % 3 == 2 ? k - 2 : k + 1]));
        // Each open edge a -> b, keyed by a: a hole's loop follows them.
        Dictionary<int, int> next = new Dictionary<int, int>();
        foreach ((int a, int b) in edge)
        {
            if (!edge.Contains((b, a)))
                next[a] = b;
        }
        List<int> loop = new List<int>();
        double* s = stackalloc double[6];
        while (next.Count != 0)
        {
            int start = 0, v = 0;
            foreach (int a in next.Keys)
            {
                start = v = a;
                break;
            }
            loop.Clear();
            while (next.TryGetValue(v, out int b))
            {
                next.Remove(v);
                loop.Add(v);
                v = b;
            }
            bool bFill = v == start && loop.Count >= 3;
            for (int k = 0; k < 6; k++)
                s[k] = 0;
            foreach (int i in loop)
            {
                float c = cutCase < 0 ? 0 : mesh->m_vertex[i * 3 + cutCase % 3];
                bFill &= cutCase < 0 || (cutCase < 3 ? c <= cut_boundary : c >= cut_boundary);
                for (int k = 0; k < 3; k++)
                {
                    s[k] += mesh->m_vertex[i * 3 + k] / loop.Count;
                    s[3 + k] += (double)mesh->m_color[i * 3 + k] / loop.Count;
                }
            }
            if (!bFill)
                continue;
            int centre = MeshAddVertex(mesh, (float)s[0], (float)s[1], (float)s[2], (byte)(s[3] + 0.5), (byte)(s[4] + 0.5), (byte)(s[5] + 0.5));
            for (int k = 0; k < loop.Count; k++)
                MeshAddTriangle(mesh, loop[(k + 1) % loop.Count], loop[k], centre);
        }
    }

    // Empties the working model and all that is kept with it.
    internal static void MeshMergeClear(MeshMerge* merge)
    {
        MeshClear(&merge->m_mesh);
        MeshClear(&merge->m_mesh_org);
        MeshClear(&merge->m_erase_org);
        MeshClear(&merge->m_erase);
        MeshClear(&merge->m_merge);
        free(merge->m_erase_end);
        memset(merge, 0, (nuint)sizeof(MeshMerge));
    }
}
