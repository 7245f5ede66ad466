using System;

// The merge of two scans: their points as point clouds, the points picked on them, the rigid
// motion that carries one scan's picks onto the other's, and the working model made of the two.
internal unsafe partial class Module1
{
    // The mesh's vertices as a point cloud of their own, m_vertex_num points (free it with delete).
    internal static dImageXYZ* MeshPointCloud(XYZMesh* mesh)
    {
        dImageXYZ* points = (dImageXYZ*)malloc((nuint)mesh->m_vertex_num * (nuint)sizeof(dImageXYZ));
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            points[i].x = mesh->m_vertex[i * 3];
            points[i].y = mesh->m_vertex[i * 3 + 1];
            points[i].z = mesh->m_vertex[i * 3 + 2];
        }
        return points;
    }

    // The mesh made of num points, white, with no faces.
    internal static void MeshPointCloudLoad(XYZMesh* mesh, dImageXYZ* points, uint num)
    {
        MeshClear(mesh);
        for (int i = 0; i < num; i++)
        {
            MeshAddVertex(mesh, (float)points[i].x, (float)points[i].y, (float)points[i].z, 255, 255, 255);
        }
        MeshCalculateNormal(mesh);
        MeshUpdateBound(mesh);
    }

    /// <summary>
    /// The vertex that the viewer draws at its panel point (x, y) (GraphicViewerMergePickPoint): of the vertices drawn within
    /// 8 pixels of it, the one nearest the viewer; -1 when there is none.
    /// </summary>
    internal static int MeshPickVertex(WinGraphicViewerMerge* viewer, XYZMesh* mesh, int x, int y)
    {
        Vector3f p;
        GraphicViewerMergePickPoint(viewer, &p, x, y);
        float* m = viewer->m_painter.m_rotate;
        float reach = 8 * viewer->m_painter.m_pixel_size;
        float front = float.MinValue;
        int pick = -1;
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            // The vertex seen from p, in the view's axes: across, up, and towards the viewer.
            float dx = mesh->m_vertex[i * 3] - p.x, dy = mesh->m_vertex[i * 3 + 1] - p.y, dz = mesh->m_vertex[i * 3 + 2] - p.z;
            float ex = m[0] * dx + m[4] * dy + m[8] * dz;
            float ey = m[1] * dx + m[5] * dy + m[9] * dz;
            float ez = m[2] * dx + m[6] * dy + m[10] * dz;
            if (ex * ex + ey * ey <= reach * reach && ez > front)
            {
                front = ez;
                pick = i;
            }
        }
        return pick;
    }

    /// <summary>
    /// The rigid motion that carries the n points from onto the points to, pair by pair, with the
    /// least sum of squared distances (Horn's unit quaternion: the eigenvector of the largest
    /// eigenvalue of his 4 x 4 matrix, by Jacobi rotations). m gets the motion as three rows of the
    /// rotation, each followed by the translation's part: p goes to (m[0] p.x + m[1] p.y + m[2] p.z
    /// + m[3], ...). False, and m unset, when the pairs fix no one motion: fewer than three, or the
    /// points of either side on one line.
    /// </summary>
    internal static bool MeshRigidFit(dImageXYZ* from, dImageXYZ* to, int n, double* m)
    {
        if (n < 3 || PointsOnALine(from, n) || PointsOnALine(to, n))
        {
            return false;
        }
        double* cf = stackalloc double[3];
        double* ct = stackalloc double[3];
        PointsCentre(from, n, cf);
        PointsCentre(to, n, ct);
        // s[a * 3 + b]: the sum of the products of the centred from's axis a and to's axis b.
        double* s = stackalloc double[9];
        for (int i = 0; i < 9; i++)
            s[i] = 0;
        for (int i = 0; i < n; i++)
        {
            double* f = (double*)(from + i);
            double* t = (double*)(to + i);
            for (int a = 0; a < 3; a++)
                for (int b = 0; b < 3; b++)
                    s[a * 3 + b] += (f[a] - cf[a]) * (t[b] - ct[b]);
        }
        double xx = s[0], xy = s[1], xz = s[2], yx = s[3], yy = s[4], yz = s[5], zx = s[6], zy = s[7], zz = s[8];
        double* N = stackalloc double[16]
        {
            xx + yy + zz, yz - zy, zx - xz, xy - yx,
            yz - zy, xx - yy - zz, xy + yx, zx + xz,
            zx - xz, xy + yx, -xx + yy - zz, yz + zy,
            xy - yx, zx + xz, yz + zy, -xx - yy + zz,
        };
        double* V = stackalloc double[16];
        SymmetricEigen4(N, V);
        int k = 0;
        for (int i = 1; i < 4; i++)
            if (N[i * 5] > N[k * 5])
                k = i;
        double q0 = V[k], qx = V[4 + k], qy = V[8 + k], qz = V[12 + k];
        double* r = stackalloc double[9]
        {
            q0 * q0 + qx * qx - qy * qy - qz * qz, 2 * (qx * qy - q0 * qz), 2 * (qx * qz + q0 * qy),
            2 * (qy * qx + q0 * qz), q0 * q0 - qx * qx + qy * qy - qz * qz, 2 * (qy * qz - q0 * qx),
            2 * (qz * qx - q0 * qy), 2 * (qz * qy + q0 * qx), q0 * q0 - qx * qx - qy * qy + qz * qz,
        };
        for (int a = 0; a < 3; a++)
        {
            m[a * 4] = r[a * 3];
            m[a * 4 + 1] = r[a * 3 + 1];
            m[a * 4 + 2] = r[a * 3 + 2];
            m[a * 4 + 3] = ct[a] - (r[a * 3] * cf[0] + r[a * 3 + 1] * cf[1] + r[a * 3 + 2] * cf[2]);
        }
        return true;
    }

    private static void PointsCentre(dImageXYZ* points, int n, double* c)
    {
        c[0] = c[1] = c[2] = 0;
        for (int i = 0; i < n; i++)
        {
            c[0] += points[i].x / n;
            c[1] += points[i].y / n;
            c[2] += points[i].z / n;
        }
    }

    /// <summary>
    /// True when the points lie on one line (or on one point): seen from their centre, no two of
    /// them span a parallelogram of a hundredth of the square of the farthest one's distance.
    /// </summary>
    private static bool PointsOnALine(dImageXYZ* points, int n)
    {
        double* c = stackalloc double[3];
        PointsCentre(points, n, c);
        double reach = 0, span = 0;
        for (int i = 0; i < n; i++)
        {
            double ax = points[i].x - c[0], ay = points[i].y - c[1], az = points[i].z - c[2];
            reach = Math.Max(reach, ax * ax + ay * ay + az * az);
            for (int j = 0; j < i; j++)
            {
                double bx = points[j].x - c[0], by = points[j].y - c[1], bz = points[j].z - c[2];
                double cx = ay * bz - az * by, cy = az * bx - ax * bz, cz = ax * by - ay * bx;
                span = Math.Max(span, Math.Sqrt(cx * cx + cy * cy + cz * cz));
            }
        }
        return span <= reach / 100;
    }

    /// <summary>
    /// The symmetric 4 x 4 matrix a made diagonal by Jacobi rotations: its diagonal ends as the
    /// eigenvalues, and column k of v as the unit eigenvector of a[k * 5].
    /// </summary>
    private static void SymmetricEigen4(double* a, double* v)
    {
        for (int i = 0; i < 16; i++)
            v[i] = i % 5 == 0 ? 1 : 0;
        for (int sweep = 0; sweep < 50; sweep++)
        {
            double off = 0, all = 0;
            for (int i = 0; i < 16; i++)
            {
                all += a[i] * a[i];
                off += i % 5 == 0 ? 0 : a[i] * a[i];
            }
            if (off <= all * 1e-30)
                return;
            for (int p = 0; p < 3; p++)
            {
                for (int q = p + 1; q < 4; q++)
                {
                    if (a[p * 4 + q] == 0)
                        continue;
                    // The turn in the plane p, q that makes a[p, q] zero.
                    double theta = (a[q * 5] - a[p * 5]) / (2 * a[p * 4 + q]);
                    double t = (theta < 0 ? -1 : 1) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1));
                    double c = 1 / Math.Sqrt(t * t + 1), s = t * c;
                    for (int k = 0; k < 4; k++)
                    {
                        double akp = a[k * 4 + p], akq = a[k * 4 + q];
                        a[k * 4 + p] = c * akp - s * akq;
                        a[k * 4 + q] = s * akp + c * akq;
                        double vkp = v[k * 4 + p], vkq = v[k * 4 + q];
                        v[k * 4 + p] = c * vkp - s * vkq;
                        v[k * 4 + q] = s * vkp + c * vkq;
                    }
                    for (int k = 0; k < 4; k++)
                    {
                        double apk = a[p * 4 + k], aqk = a[q * 4 + k];
                        a[p * 4 + k] = c * apk - s * aqk;
                        a[q * 4 + k] = s * apk + c * aqk;
                    }
                }
            }
        }
    }

    // The mesh moved by the motion m of MeshRigidFit, its normals and bounds worked out again.
    internal static void MeshMove(XYZMesh* mesh, double* m)
    {
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            float* v = mesh->m_vertex + i * 3;
            double x = v[0], y = v[1], z = v[2];
            for (int a = 0; a < 3; a++)
            {
                v[a] = (float)(m[a * 4] * x + m[a * 4 + 1] * y + m[a * 4 + 2] * z + m[a * 4 + 3]);
            }
        }
        MeshCalculateNormal(mesh);
        MeshUpdateBound(mesh);
    }

    // What MeshMergeApply does with the model it holds: keep it and add the merged points (true), or
    // make the model of the merged points alone (false).
    internal static void MeshMergeSetKeep(MeshMerge* merge, bool bKeep)
    {
        merge->m_bMergeKeep = bKeep;
    }

    /// <summary>
    /// The merge saved in Form_Align (m_merge) goes into the model, as MeshMergeSetKeep set, and is
    /// emptied; the edits start from the new model (MeshMergeNew). iType 0, the only kind, takes the
    /// points as they are. True when the model holds points.
    /// </summary>
    internal static bool MeshMergeApply(MeshMerge* merge, int iType)
    {
        if (merge->m_bMergeKeep == false)
        {
            MeshClear(&merge->m_mesh);
        }
        MeshAppend(&merge->m_mesh, &merge->m_merge);
        MeshClear(&merge->m_merge);
        MeshMergeNew(merge);
        return merge->m_mesh.m_vertex_num != 0;
    }
}
