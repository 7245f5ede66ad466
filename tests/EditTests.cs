using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ScanWare_UI;
using Xunit;

// The mesh rules beneath the edits of the model: the writers, and filling holes.
public unsafe class EditTests
{
    const int Rings = 24, Segments = 48;
    const int SphereVertices = 2 + (Rings - 1) * Segments, SphereFaces = 2 * Segments * (Rings - 1);

    // A sphere of radius 10 mm around the origin, coloured from red (top) to blue, as a text PLY.
    static string Sphere()
    {
        StringBuilder s = new StringBuilder("ply\nformat ascii 1.0\nelement vertex " + SphereVertices
            + "\nproperty float x\nproperty float y\nproperty float z\nproperty uchar red\nproperty uchar green\nproperty uchar blue\nelement face " + SphereFaces
            + "\nproperty list uchar int vertex_indices\nend_header\n0 10 0 255 0 0\n");
        for (int r = 1; r < Rings; r++)
            for (int k = 0; k < Segments; k++)
            {
                double a = Math.PI * r / Rings, b = 2 * Math.PI * k / Segments;
                s.Append(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} 0 {4}\n", 10 * Math.Sin(a) * Math.Cos(b), 10 * Math.Cos(a), 10 * Math.Sin(a) * Math.Sin(b), 255 - r * 10, r * 10));
            }
        s.Append("0 -10 0 0 0 255\n");
        // Vertex k of ring r (1 to Rings - 1); the poles are 0 and the last.
        Func<int, int, int> at = (r, k) => r == 0 ? 0 : r == Rings ? SphereVertices - 1 : 1 + (r - 1) * Segments + k % Segments;
        for (int r = 0; r < Rings; r++)
            for (int k = 0; k < Segments; k++)
            {
                if (r != 0)
                    s.Append("3 " + at(r, k) + " " + at(r, k + 1) + " " + at(r + 1, k + 1) + "\n");
                if (r != Rings - 1)
                    s.Append("3 " + at(r, k) + " " + at(r + 1, k + 1) + " " + at(r + 1, k) + "\n");
            }
        string path = Path.Combine(Path.GetTempPath(), "edit-test-sphere.ply");
        File.WriteAllText(path, s.ToString());
        return path;
    }

    // The edges that only one face has: the holes' rims.
    static int OpenEdges(XYZMesh* mesh)
    {
        HashSet<(int, int)> edge = new HashSet<(int, int)>();
        for (int k = 0; k < mesh->m_face_num * 3; k++)
            edge.Add((mesh->m_triangle[k], mesh->m_triangle[k % 3 == 2 ? k - 2 : k + 1]));
        int open = 0;
        foreach ((int a, int b) in edge)
            open += edge.Contains((b, a)) ? 0 : 1;
        return open;
    }

    [Fact]
    public void EachWriterGivesBackTheMeshThroughItsLoader()
    {
        XYZMesh* mesh = Module1.New<XYZMesh>();
        XYZMesh* load = Module1.New<XYZMesh>();
        fixed (char* path = Sphere())
            Module1.MeshLoadFile(mesh, path, Module1.ezq(mesh, path));
        foreach (string kind in new[] { "stl", "ply", "obj" })
        {
            fixed (char* path = Path.Combine(Path.GetTempPath(), "edit-test-write." + kind))
            {
                Assert.True(Module1.MeshSaveFile(mesh, path), kind);
                Assert.True(Module1.MeshLoadFile(load, path, Module1.ezq(load, path)), kind);
            }
            // The same vertices, and each face with the same corners (STL numbers them anew).
            Assert.Equal(SphereVertices, load->m_vertex_num);
            Assert.Equal(kind != "stl", (bool)load->m_bColor);
            for (int k = 0; k < SphereFaces * 9; k++)
            {
                Assert.Equal(mesh->m_vertex[mesh->m_triangle[k / 3] * 3 + k % 3], load->m_vertex[load->m_triangle[k / 3] * 3 + k % 3]);
                if (kind != "stl")
                    Assert.Equal(mesh->m_color[mesh->m_triangle[k / 3] * 3 + k % 3], load->m_color[load->m_triangle[k / 3] * 3 + k % 3]);
            }
        }
        // No face, or a folder that is not there: nothing is written.
        fixed (char* path = Path.Combine(Path.GetTempPath(), "edit-test-missing", "model.stl"))
            Assert.False(Module1.MeshSaveFile(mesh, path));
        Module1.ewn(mesh);
        fixed (char* path = Path.Combine(Path.GetTempPath(), "edit-test-empty.stl"))
            Assert.False(Module1.MeshSaveFile(mesh, path) || File.Exists(new string(path)));
        Module1.fmq(mesh, 1u);
        Module1.fmq(load, 1u);
    }

    [Fact]
    public void FillingHolesClosesAllOrOnlyThoseOnOneSideOfACut()
    {
        MeshMerge* merge = Module1.New<MeshMerge>();
        fixed (char* path = Sphere())
            Module1.MeshLoadFile(&merge->m_mesh, path, Module1.ezq(&merge->m_mesh, path));
        Module1.MeshMergeNew(merge);
        // Both poles erased: a hole at the top and one at the bottom, 48 edges each.
        float* poles = stackalloc float[] { 0, 10, 0, 0, -10, 0 };
        Module1.MeshErasePoints(&merge->m_mesh_org, poles, 2);
        Module1.MeshMergeUpdate(merge);
        Assert.Equal(2 * Segments, OpenEdges(&merge->m_mesh));
        Module1.hvh(merge, 1, 0);
        Assert.Equal(Segments, OpenEdges(&merge->m_mesh));
        Assert.True(merge->m_mesh.vertex_position_y_0 < -9.5);
        Module1.hvu(merge);
        Assert.Equal(0, OpenEdges(&merge->m_mesh));
        Assert.Equal(SphereFaces, merge->m_mesh.m_face_num);
        Module1.fro(merge, 1u);
    }
}
