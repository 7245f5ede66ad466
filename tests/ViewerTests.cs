/*
 * Loads a 10 by 20 by 30 mm box, written by Box in several mesh formats, either into the main
 * window or straight into a mesh, then checks the mesh and viewer state that Module1 exposes
 * through pointers. Open passes the file to the form and pumps the message loop until the import
 * has run. The handlers are then called by reflection, and their effect is read from the painter,
 * the labels or a screenshot pixel. The last two tests skip the window and call the loaders on a
 * mesh of their own: every format must give the same box, and files without a mesh must fail while
 * the earlier model stays.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ScanWare_UI;
using Xunit;

// The 3D view and the model: import, view controls, information, texture, delete, and the mesh
// files the loaders read or refuse.
public unsafe class ViewerTests
{
    public ViewerTests()
    {
        // Runs before each test, since xUnit builds a new instance per test.
        UI.ChosenProfile();
    }

    // A box 10 (x) by 20 (y) by 30 (z) mm: 8 corners, 6 faces wound outwards.
    static readonly int[][] Faces = { new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 } };

    static string Corner(int i, string sep = " ")
    {
        // Corner 6 (binary 110) gives "0 20 30"; the separator defaults to the space the text
        // formats use.
        return string.Join(sep, (i & 1) * 10, (i >> 1 & 1) * 20, (i >> 2 & 1) * 30);
    }

    // The box as a file of the given kind, its vertices red where the format has colours.
    static string Box(string kind)
    {
        // Short kinds become the extension, with spaces turned to dots, e.g. binary stl gives
        // viewer-test-box.binary.stl; the longer strings from the refusal test go to a .txt file.
        // Each call overwrites any earlier file of that name.
        string path = Path.Combine(Path.GetTempPath(), "viewer-test-box." + (kind.Length < 12 ? kind.Replace(' ', '.') : "txt"));
        StringBuilder s = new StringBuilder();
        switch (kind)
        {
            case "stl":
                s.Append("solid box\n");
                // Each quad is split into the triangles (0,1,2) and (0,2,3) of its corners, giving
                // 12 facets with zero normals and 36 vertex lines for 8 distinct corners.
                foreach (int[] f in Faces)
                    foreach (int[] t in new[] { new[] { f[0], f[1], f[2] }, new[] { f[0], f[2], f[3] } })
                        s.Append(" facet normal 0 0 0\n  outer loop\n   vertex " + Corner(t[0]) + "\n   vertex " + Corner(t[1]) + "\n   vertex " + Corner(t[2]) + "\n  endloop\n endfacet\n");
                s.Append("endsolid box\n");
                break;
            case "ply":
                s.Append("ply\nformat ascii 1.0\nelement vertex 8\nproperty float x\nproperty float y\nproperty float z\nproperty uchar red\nproperty uchar green\nproperty uchar blue\nelement face 6\nproperty list uchar int vertex_indices\nend_header\n");
                // Eight vertices with red colour bytes follow, then six quads, each led by its
                // count of 4.
                for (int i = 0; i < 8; i++)
                    s.Append(Corner(i) + " 255 0 0\n");
                foreach (int[] f in Faces)
                    s.Append("4 " + string.Join(" ", f) + "\n");
                break;
            case "obj":
                for (int i = 0; i < 8; i++)
                    s.Append("v " + Corner(i) + " 1 0 0\n");
                foreach (int[] f in Faces)
                    s.Append("f " + string.Join(" ", Array.ConvertAll(f, k => (k + 1) + "/1/1")) + "\n");
                break;
            case "binary stl":
                // BinaryWriter writes little-endian, as binary STL needs: an 80-byte header, the
                // triangle count 12, then for each triangle a 12-byte normal of zeros, nine floats
                // and a two-byte attribute, 50 bytes in all.
                using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                {
                    w.Write(new byte[80]);
                    w.Write(12u);
                    foreach (int[] f in Faces)
                        foreach (int[] t in new[] { new[] { f[0], f[1], f[2] }, new[] { f[0], f[2], f[3] } })
                        {
                            w.Write(new byte[12]);
                            foreach (int k in t)
                                foreach (string c in Corner(k).Split(' '))
                                    w.Write(float.Parse(c));
                            w.Write((short)0);
                        }
                }
                // The binary file is already written, so the return skips the text write below.
                return path;
            case "binary ply":
                using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                {
                    w.Write(Encoding.ASCII.GetBytes("ply\nformat binary_little_endian 1.0\nelement vertex 8\nproperty float x\nproperty float y\nproperty float z\nproperty uchar red\nproperty uchar green\nproperty uchar blue\nelement face 6\nproperty list uchar int vertex_indices\nend_header\n"));
                    // Each vertex takes three floats and three colour bytes, 15 bytes; each face
                    // takes a count byte of 4 and four 32-bit indices.
                    for (int i = 0; i < 8; i++)
                    {
                        foreach (string c in Corner(i).Split(' '))
                            w.Write(float.Parse(c));
                        w.Write(new byte[] { 255, 0, 0 });
                    }
                    foreach (int[] f in Faces)
                    {
                        w.Write((byte)4);
                        foreach (int k in f)
                            w.Write(k);
                    }
                }
                return path;
            default:
                // Any other kind is written verbatim as the file's content; the refusal test uses
                // this for files that hold no mesh.
                s.Append(kind);
                break;
        }
        File.WriteAllText(path, s.ToString());
        return path;
    }

    internal static void Pump(int ms)
    {
        Stopwatch watch = Stopwatch.StartNew();
        // Unlike Until, it always runs for the full time, for work that has no condition to wait
        // on.
        while (watch.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    internal static object Call(object form, string method, params object[] args)
    {
        // Only non-public instance methods are searched, so a public method of that name is not
        // found and the call fails on null.
        return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
    }

    // The main window with the file named on its command line, shown.
    internal static Form1 Open(string file)
    {
        Form1 form = new Form1();
        // Set before Show so that the form's load picks the file up; the 500 ms of pumping lets
        // the import finish before the test reads the mesh.
        form.strArgument = file;
        form.Show();
        Pump(500);
        return form;
    }

    // The colour shown at the middle of the model view, from a screenshot.
    static byte[] MiddlePixel(Form1 form)
    {
        // GraphicShow redraws first, so the pixel reflects the latest view state.
        Call(form, "GraphicShow");
        using (Bitmap shot = new Bitmap(1, 1))
        {
            using (Graphics g = Graphics.FromImage(shot))
                g.CopyFromScreen(form.PointToScreen(new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 2)), Point.Empty, new Size(1, 1));
            Color c = shot.GetPixel(0, 0);
            return new[] { c.R, c.G, c.B };
        }
    }

    [Fact]
    public void ImportShowsTheFileAsTheModel()
    {
        using (Form1 form = Open(Box("stl")))
        {
            XYZMesh* mesh = Module1.mesh_1;
            // mesh_1 is read through the pointer Module1 holds: the STL's 36 vertex entries must
            // end up as the 8 corners, with the box running from 0 to 10, 20 and 30.
            Assert.Equal(8, mesh->m_vertex_num);
            Assert.Equal(12, mesh->m_face_num);
            Assert.Equal(new[] { 0f, 0f, 0f, 10f, 20f, 30f }, new[] { mesh->vertex_position_x_0, mesh->vertex_position_y_0, mesh->vertex_position_z_0, mesh->vertex_position_x_1, mesh->vertex_position_y_1, mesh->vertex_position_z_1 });
            Assert.Equal(12, Module1.mesh_Merge->m_mesh.m_face_num);
            Assert.True(UI.Field<Button>(form, "button_Delete").Visible);

            byte[] rgb = MiddlePixel(form);
            // A red channel between 60 and 215 rules out the background, and red equal to blue
            // shows the grey of an uncoloured model.
            Assert.True(rgb[0] < 215 && rgb[0] > 60, "the lit grey box, not the background: " + rgb[0]);
            Assert.Equal(rgb[0], rgb[2]);
            form.Close();
        }
    }

    [Fact]
    public void ViewControlsTurnMoveAndZoomTheView()
    {
        using (Form1 form = Open(Box("stl")))
        {
            // The painter is taken by address, so each assertion reads the values the handlers
            // have just changed.
            GLPainterMerge* painter = &Module1.graphic_3d_viewer->m_painter;
            Call(form, "button_ViewHead_Click", null, EventArgs.Empty);
            // The top view turns the model's up axis (y) towards the viewer (z).
            Assert.Equal(new[] { 0f, 0f, 1f }, new[] { painter->m_rotate[4], painter->m_rotate[5], painter->m_rotate[6] }, new Tolerance());

            // A left drag from y 100 to y 550 turns the up axis on from facing the viewer to
            // pointing down, -y.
            Call(form, "Form1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
            Call(form, "Form1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 100, 550, 0));
            Assert.Equal(new[] { 0f, -1f, 0f }, new[] { painter->m_rotate[4], painter->m_rotate[5], painter->m_rotate[6] }, new Tolerance());
            // The right-button move starts at 100,550, so it moves 50 pixels in x and none in y,
            // which shifts the view in x only.
            Call(form, "Form1_MouseMove", null, new MouseEventArgs(MouseButtons.Right, 0, 150, 550, 0));
            Assert.True(painter->m_move_x > 0 && painter->m_move_y == 0);
            // One wheel notch of 120 takes the zoom level to 4, and the reset below brings it back
            // to 3.
            Call(form, "Form1_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(4, painter->m_zoom_level);

            Call(form, "button_ViewReturn_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { 0f, 1f, 0f, 0f }, new[] { painter->m_rotate[4], painter->m_rotate[5], painter->m_rotate[6], painter->m_move_x }, new Tolerance());
            Assert.Equal(3, painter->m_zoom_level);
            form.Close();
        }
    }

    class Tolerance : System.Collections.Generic.IEqualityComparer<float>
    {
        /// <summary>
        /// Rotations come from floating-point arithmetic, so values within 1e-4 count as equal; the
        /// constant hash leaves Equals to decide every comparison.
        /// </summary>
        public bool Equals(float a, float b) => Math.Abs(a - b) < 1e-4;
        public int GetHashCode(float a) => 0;
    }

    [Fact]
    public void InformationGivesTheModelsSizeVolumeAndCounts()
    {
        // The OBJ box file is kept in a variable so that the date label can be compared with its
        // last write time.
        string file = Box("obj");
        using (Form1 form = Open(file))
        {
            Call(form, "button_Info_Click", null, EventArgs.Empty);
            Assert.True(UI.Field<Panel>(form, "panel_Info2").Visible);
            Assert.True(Module1.graphic_3d_viewer->m_Left_Push_Flag);
            // Height is the y extent, length the x extent and width the z extent, formatted with
            // the current culture as the labels are; the volume, 10 × 20 × 30 = 6000 mm3, shows as
            // 6 cm3.
            Assert.Equal(20.0.ToString("0.0") + " mm", UI.Field<Label>(form, "label_Height2").Text);
            Assert.Equal(10.0.ToString("0.0") + " mm", UI.Field<Label>(form, "label_Length2").Text);
            Assert.Equal(30.0.ToString("0.0") + " mm", UI.Field<Label>(form, "label_Width").Text);
            Assert.Equal("6 cm3", UI.Field<Label>(form, "label_Volume2").Text);
            Assert.Equal("8", UI.Field<Label>(form, "label_Vertice2").Text);
            Assert.Equal("12", UI.Field<Label>(form, "label_Face").Text);
            Assert.Equal(File.GetLastWriteTime(file).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), UI.Field<Label>(form, "label_CTime2").Text);
            form.Close();
        }
    }

    [Fact]
    public void TextureShowsTheVertexColoursOrGrey()
    {
        using (Form1 form = Open(Box("ply")))
        {
            // The first screenshot shows the model in grey, so red equals green; after the texture
            // button the PLY's vertex colours show as red.
            byte[] grey = MiddlePixel(form);
            Call(form, "button_objColor_Click", null, EventArgs.Empty);
            byte[] red = MiddlePixel(form);
            Assert.Equal(grey[0], grey[1]);
            Assert.True(red[0] > 100 && red[1] < 40 && red[2] < 40, string.Join(",", red));
            form.Close();
        }
    }

    [Fact]
    public void DeleteEmptiesTheModelAndTheView()
    {
        using (Form1 form = Open(Box("stl")))
        {
            // Set up before the click, so the confirmation box the delete raises is answered with
            // Yes.
            LanguageTests.WhenOpen<MessageBoxForm>(form, box => UI.Field<Button>(box, "button_Yes").PerformClick());
            UI.Field<Button>(form, "button_Delete").PerformClick();
            Assert.Equal(0, Module1.mesh_1->m_vertex_num);
            Assert.Equal(0, Module1.mesh_Merge->m_mesh.m_face_num);
            // The form goes back to the empty mode and hides Delete, with both meshes emptied.
            Assert.Equal(eFormMode.MODE_GRAPHIC_EMPTY, UI.Field<int>(form, "iFormMode"));
            Assert.False(UI.Field<Button>(form, "button_Delete").Visible);
            form.Close();
        }
    }

    [Fact]
    public void EachFormatReadsTheBoxWithItsColours()
    {
        // One mesh serves every format, so each load must replace the previous box for the counts
        // to stay at 8 and 12.
        XYZMesh* mesh = Module1.New<XYZMesh>();
        foreach (string kind in new[] { "stl", "binary stl", "ply", "binary ply", "obj" })
        {
            // fixed pins the path string so its characters can be passed to the loader; the file
            // type comes from MeshFileType on the same path.
            fixed (char* path = Box(kind))
                Assert.True(Module1.MeshLoadFile(mesh, path, Module1.MeshFileType(mesh, path)), kind);
            Assert.Equal(8, mesh->m_vertex_num);
            Assert.Equal(12, mesh->m_face_num);
            Assert.Equal(30f, mesh->box_z_max);
            // The volume of 6000 mm3 is checked to three decimal places.
            Assert.Equal(6000, Module1.MeshVolume(mesh), 3);
            // STL carries no vertex colours, so only PLY and OBJ set m_bColor; the green channel
            // of m_color is 255 for STL and 0 for the red boxes.
            Assert.Equal(!kind.EndsWith("stl"), (bool)mesh->m_bColor);
            Assert.Equal(kind.EndsWith("stl") ? 255 : 0, mesh->m_color[1]);
        }
        Module1.MeshDelete(mesh, 1u);
    }

    [Fact]
    public void FilesThatHoldNoMeshAreRefusedAndTheModelStays()
    {
        XYZMesh* mesh = Module1.New<XYZMesh>();
        // A sound box is loaded first, so every refused file can be checked against its 12 faces.
        fixed (char* path = Box("stl"))
            Module1.MeshLoadFile(mesh, path, Module1.MeshFileType(mesh, path));
        // The refused inputs are an empty file, plain text, an STL with no facets, an OBJ face
        // naming a third vertex that does not exist, and a binary PLY header with no vertex data.
        foreach (string text in new[] { "", "notes of a day, in plain text\n", "solid empty\nendsolid empty\n", "v 0 0 0\nv 1 0 0\nf 1 2 3\n", "ply\nformat binary_little_endian 1.0\nelement vertex 3\nproperty float x\nend_header\n" })
        {
            fixed (char* path = Box(text))
                Assert.False(Module1.MeshLoadFile(mesh, path, Module1.MeshFileType(mesh, path)), text);
            // A failed load must leave the earlier model untouched.
            Assert.Equal(12, mesh->m_face_num);
        }
        fixed (char* path = Path.Combine(Path.GetTempPath(), "viewer-test-missing.stl"))
            Assert.Equal(ENUM_FILE_TYPE.ENUM_FILE_TYPE_NONE, Module1.MeshFileType(mesh, path));
        Module1.MeshDelete(mesh, 1u);
    }
}
