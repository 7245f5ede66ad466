/*
 * Drives the main window's private handlers against a generated closed sphere, then checks the
 * shared meshes in Module1 and the form's private fields after each step. Every test writes the
 * same temporary PLY file through Sphere, opens it with ViewerTests.Open, and reads face counts,
 * vertices and flags straight from Module1.mesh_1. OpenEdges measures closure: zero means no
 * holes, so it tells hole-making strokes apart from filled results. Tests that leave the model
 * edited end with Close, so that closing raises no modal question that would stop the test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ScanWare_UI;
using Xunit;

// The edits of the model (resolution, smoothing, erasing, the edit flow with its hole filling) and
// saving, through the main window; and the mesh rules beneath them.
public unsafe class EditTests
{
    const int Rings = 24, Segments = 48;
    /// <summary>
    /// With 24 rings there are 2 poles plus 23 inner rings of 48, giving 1106 vertices. The 22
    /// inner bands give 96 triangles each and the two pole caps 48 each, so 2 × 48 × 23 = 2208
    /// faces.
    /// </summary>
    const int SphereVertices = 2 + (Rings - 1) * Segments, SphereFaces = 2 * Segments * (Rings - 1);

    /// <summary>
    /// xUnit builds a new instance for each test, so UI.ChosenProfile runs before every one of
    /// them.
    /// </summary>
    public EditTests()
    {
        UI.ChosenProfile();
    }

    // A sphere of radius 10 mm around the origin, coloured from red (top) to blue, as a text PLY.
    static string Sphere()
    {
        // The header's counts come from the constants, so they must match exactly what the loops
        // below emit. The first vertex written is the north pole.
        StringBuilder s = new StringBuilder("ply\nformat ascii 1.0\nelement vertex " + SphereVertices
            + "\nproperty float x\nproperty float y\nproperty float z\nproperty uchar red\nproperty uchar green\nproperty uchar blue\nelement face " + SphereFaces
            + "\nproperty list uchar int vertex_indices\nend_header\n0 10 0 255 0 0\n");
        for (int r = 1; r < Rings; r++)
            for (int k = 0; k < Segments; k++)
            {
                // a runs from the pole downward (π·r/24), so y = 10·cos a falls from near 10 to
                // near −10. Red drops by 10 a ring while blue rises, so ring 23 gets red 25 and
                // blue 230.
                double a = Math.PI * r / Rings, b = 2 * Math.PI * k / Segments;
                s.Append(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} 0 {4}\n", 10 * Math.Sin(a) * Math.Cos(b), 10 * Math.Cos(a), 10 * Math.Sin(a) * Math.Sin(b), 255 - r * 10, r * 10));
            }
        s.Append("0 -10 0 0 0 255\n");
        // Vertex k of ring r (1 to Rings - 1); the poles are 0 and the last.
        Func<int, int, int> at = (r, k) => r == 0 ? 0 : r == Rings ? SphereVertices - 1 : 1 + (r - 1) * Segments + k % Segments;
        for (int r = 0; r < Rings; r++)
            for (int k = 0; k < Segments; k++)
            {
                // Each band between ring r and r + 1 is split into two triangles. The top band
                // keeps only the fan to the north pole and the bottom band only the fan to the
                // south pole, because the other triangle would repeat a pole. Both triangles share
                // one winding, so every edge is listed once in each direction.
                if (r != 0)
                    s.Append("3 " + at(r, k) + " " + at(r, k + 1) + " " + at(r + 1, k + 1) + "\n");
                if (r != Rings - 1)
                    s.Append("3 " + at(r, k) + " " + at(r + 1, k + 1) + " " + at(r + 1, k) + "\n");
            }
        // Every call overwrites the same temp file, so each test gets a fresh copy at one path.
        string path = Path.Combine(Path.GetTempPath(), "edit-test-sphere.ply");
        File.WriteAllText(path, s.ToString());
        return path;
    }

    static object Call(object form, string method, params object[] args)
    {
        return ViewerTests.Call(form, method, args);
    }

    static float[] Vertices(XYZMesh* mesh)
    {
        // Copies three floats per vertex into a managed array. Assert.Equal can later compare this
        // snapshot element by element with the mesh after edits.
        float[] v = new float[mesh->m_vertex_num * 3];
        for (int i = 0; i < v.Length; i++)
            v[i] = mesh->m_vertex[i];
        return v;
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

    // A short erase stroke with the left button at (x, y) in the window.
    static void Stroke(Form1 form, int x, int y)
    {
        // Press, a 6 px move to the right, and release make one stroke, which erase undo and redo
        // treat as one step.
        Call(form, "Form1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        Call(form, "Form1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, x + 6, y, 0));
        Call(form, "Form1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, x + 6, y, 0));
    }

    // Closes the window without the question about the edited model.
    internal static void Close(Form1 form)
    {
        // bModelSaved is private, so it is set by reflection; a modal question on close would
        // otherwise stop the test.
        typeof(Form1).GetField("bModelSaved", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, true);
        form.Close();
    }

    [Fact]
    public void ResolutionGivesFewerTrianglesAtLowerLevelsAndHighGivesTheModelBack()
    {
        using (Form1 form = ViewerTests.Open(Sphere()))
        {
            float[] original = Vertices(Module1.mesh_1);
            int[] faces = new int[3];
            // Levels run medium, small, then large, so the last step is the highest. faces[level]
            // stores each count by level, with index 0 for small.
            foreach (int level in new[] { 1, 0, 2 })
            {
                Call(form, new[] { "button_ResoS_Click", "button_ResoM_Click", "button_ResoL_Click" }[level], null, EventArgs.Empty);
                faces[level] = Module1.mesh_1->m_face_num;
                Assert.Equal(faces[level].ToString(), UI.Field<Label>(form, "label_Face").Text);
                // The smoothing test reads box_y_max as twice the radius, so 18 to 20 means the 10
                // mm sphere keeps its size at every level.
                Assert.InRange(Module1.mesh_1->box_y_max, 18, 20);
                Assert.Equal(0, OpenEdges(Module1.mesh_1));
            }
            Assert.True(faces[0] < faces[1] && faces[1] < faces[2], string.Join(",", faces));
            // The large level gives back the loaded vertices exactly and counts as saved.
            Assert.Equal(original, Vertices(Module1.mesh_1));
            Assert.True(UI.Field<bool>(form, "bModelSaved"));

            // A changed model is not lost on closing unless the user agrees (message 281).
            Call(form, "button_ResoM_Click", null, EventArgs.Empty);
            // No comes first because after Yes the window is gone. Each pass arms the handler
            // before form.Close opens the modal box.
            foreach (string answer in new[] { "button_No", "button_Yes" })
            {
                string text = null;
                LanguageTests.WhenOpen<MessageBoxForm>(form, box =>
                {
                    text = UI.Field<TextBox>(box, "textBox_Context").Text;
                    UI.Field<Button>(box, answer).PerformClick();
                });
                form.Close();
                Assert.Equal(Module1.StrMessage(281), text);
                Assert.Equal(answer == "button_No", form.Visible);
            }
        }
    }

    [Fact]
    public void SmoothingDraggedOnTheSliderKeepsTheCountsAndRestoreBringsTheModelBack()
    {
        using (Form1 form = ViewerTests.Open(Sphere()))
        {
            float[] original = Vertices(Module1.mesh_1);
            PictureBox dot = UI.Field<PictureBox>(form, "pictureBox_SmoothDot");
            float radius = 10;
            // The bar is 250 px and the dot 16: 46.8 px a level.
            foreach (int level in new[] { 2, 4 })
            {
                Call(form, "pictureBox_SmoothDot_MouseDown", dot, new MouseEventArgs(MouseButtons.Left, 1, 8, 8, 0));
                Call(form, "pictureBox_SmoothDot_MouseMove", dot, new MouseEventArgs(MouseButtons.Left, 0, 8 + 94, 8, 0));
                Call(form, "pictureBox_SmoothDot_MouseUp", dot, new MouseEventArgs(MouseButtons.Left, 1, 8 + 94, 8, 0));
                Assert.Equal(level.ToString(), UI.Field<Label>(form, "label_SmoothIdx").Text);
                // Smoothing only moves vertices; it adds or removes none.
                Assert.Equal(SphereVertices, Module1.mesh_1->m_vertex_num);
                Assert.Equal(SphereFaces, Module1.mesh_1->m_face_num);
                // Smoothing draws the sphere in, the more the higher the level.
                Assert.True(Module1.mesh_1->box_y_max / 2 < radius, level + ": " + Module1.mesh_1->box_y_max);
                // Each level's radius becomes the bound for the next, so level 4 must shrink the
                // sphere more than level 2.
                radius = Module1.mesh_1->box_y_max / 2;
            }
            Assert.False(UI.Field<bool>(form, "bModelSaved"));

            // Return undoes both the change and the unsaved flag.
            Call(form, "button_Return_Click", null, EventArgs.Empty);
            Assert.Equal(original, Vertices(Module1.mesh_1));
            Assert.Equal("0", UI.Field<Label>(form, "label_SmoothIdx").Text);
            Assert.True(UI.Field<bool>(form, "bModelSaved"));
            Close(form);
        }
    }

    [Fact]
    public void EraseStrokesRemoveTheTrianglesUnderThemAndUndoRedoWalkThem()
    {
        using (Form1 form = ViewerTests.Open(Sphere()))
        {
            // The three strokes sit at the client area's centre and 60 px to either side, so each
            // one cuts new faces.
            int x = form.ClientSize.Width / 2, y = form.ClientSize.Height / 2;
            Call(form, "button_Erase_Click", null, EventArgs.Empty);
            Assert.True(UI.Field<Button>(form, "button_EraseUndo").Visible);
            int[] faces = new int[4];
            faces[0] = Module1.mesh_1->m_face_num;
            Stroke(form, x, y);
            faces[1] = Module1.mesh_1->m_face_num;
            Stroke(form, x + 60, y);
            faces[2] = Module1.mesh_1->m_face_num;
            Assert.True(faces[0] > faces[1] && faces[1] > faces[2], string.Join(",", faces));
            // After a stroke the selection mesh is empty, and the merge mesh holds the same face
            // count as mesh_1.
            Assert.Equal(0, Module1.mesh_1_select->m_vertex_num);
            Assert.Equal(faces[2], Module1.mesh_Merge->m_mesh.m_face_num);

            // Undo and redo walk the strokes, and stop at either end.
            foreach (int expect in new[] { 1, 0, 0 })
            {
                Call(form, "button_EraseUndo_Click", null, EventArgs.Empty);
                Assert.Equal(faces[expect], Module1.mesh_1->m_face_num);
            }
            // Likewise, a third redo at the newest state stays at faces[2].
            foreach (int expect in new[] { 1, 2, 2 })
            {
                Call(form, "button_EraseRedo_Click", null, EventArgs.Empty);
                Assert.Equal(faces[expect], Module1.mesh_1->m_face_num);
            }
            // A stroke after an undo takes the place of the steps undone.
            Call(form, "button_EraseUndo_Click", null, EventArgs.Empty);
            // mesh_1 holds faces[1] here. The new stroke from that state drops the undone step, so
            // the redo after it changes nothing.
            Stroke(form, x - 60, y);
            faces[3] = Module1.mesh_1->m_face_num;
            Call(form, "button_EraseRedo_Click", null, EventArgs.Empty);
            Assert.Equal(faces[3], Module1.mesh_1->m_face_num);
            Assert.NotEqual(faces[2], faces[3]);

            // The erased model lasts through a change of resolution.
            Call(form, "button_EraseDone_Click", null, EventArgs.Empty);
            Assert.False(UI.Field<bool>(form, "bEditEraseOpen"));
            Assert.True(UI.Field<Button>(form, "button_Erase").Visible);
            Assert.True(UI.Field<Button>(form, "button_View").Enabled);
            // On an unedited model the large level restores the loaded vertices, but here the
            // erased faces stay.
            Call(form, "button_ResoL_Click", null, EventArgs.Empty);
            Assert.Equal(faces[3], Module1.mesh_1->m_face_num);
            Close(form);
        }
    }

    [Fact]
    public void EditFlowStepsThroughSmoothingAndErasingThenFillsTheHoles()
    {
        using (Form1 form = ViewerTests.Open(Sphere()))
        {
            // Step one shows the smoothing panel and disables saving and the info button during
            // editing.
            Call(form, "button_FlowNext_Click", null, EventArgs.Empty);
            Assert.True(UI.Field<Panel>(form, "panel_SmoothPanel").Visible);
            Assert.False(UI.Field<Button>(form, "button_Save").Enabled);
            Assert.False(UI.Field<Button>(form, "button_Info").Visible);

            // Step two opens erasing, and the stroke cuts a hole that OpenEdges sees.
            Call(form, "button_FlowNext_Click", null, EventArgs.Empty);
            Assert.False(UI.Field<Panel>(form, "panel_SmoothPanel").Visible);
            Assert.True(UI.Field<bool>(form, "bEditEraseOpen"));
            Stroke(form, form.ClientSize.Width / 2, form.ClientSize.Height / 2);
            Assert.NotEqual(0, OpenEdges(Module1.mesh_1));

            // The last step returns the flow to step 0, fills every hole and restores the window's
            // buttons.
            Call(form, "button_FlowNext_Click", null, EventArgs.Empty);
            Assert.Equal(0, form.iFormStep);
            Assert.False(UI.Field<bool>(form, "bEditEraseOpen"));
            Assert.Equal(0, OpenEdges(Module1.mesh_1));
            Assert.True(UI.Field<Button>(form, "button_Save").Enabled);
            Assert.True(UI.Field<Button>(form, "button_Info").Visible);
            Assert.True(UI.Field<Button>(form, "button_View").Enabled);
            Assert.False(UI.Field<Button>(form, "button_FlowNext").Visible);

            // A second flow, ended at once by its Skip all steps.
            Call(form, "button_FlowNext_Click", null, EventArgs.Empty);
            Assert.True(UI.Field<Label>(form, "label_skipall").Enabled);
            Call(form, "label_skipall_Click", null, EventArgs.Empty);
            Assert.Equal(0, form.iFormStep);
            Close(form);
        }
    }

    [Fact]
    public void SaveWritesTheModelAtEachSizeAndItImportsAgainWithTheCountsShown()
    {
        using (Form1 form = ViewerTests.Open(Sphere()))
        {
            foreach ((int size, string kind) in new[] { (1, "stl"), (2, "ply"), (3, "obj") })
            {
                string file = Path.Combine(Path.GetTempPath(), "edit-test-save." + kind);
                File.Delete(file);
                Call(form, "GraphicModelSaveAs", size, file);
                Assert.True(UI.Field<bool>(form, "bModelSaved"));
                string vertices = UI.Field<Label>(form, "label_Vertice").Text, faces = UI.Field<Label>(form, "label_Face").Text;
                // Import shows its counts in the second pair of labels, so they can be compared
                // with the counts shown for the saved model.
                Call(form, "GraphicImportFile", file);
                Assert.Equal(vertices, UI.Field<Label>(form, "label_Vertice2").Text);
                Assert.Equal(faces, UI.Field<Label>(form, "label_Face2").Text);
            }
            // A file that cannot be written leaves the model unsaved, with message 276.
            string text = null;
            LanguageTests.WhenOpen<MessageBoxForm>(form, box =>
            {
                text = UI.Field<TextBox>(box, "textBox_Context").Text;
                UI.Field<Button>(box, "button_single_OK").PerformClick();
            });
            // The folder edit-test-missing is not created here, so writing fails. The handler is
            // armed first because the failure opens a modal box.
            Call(form, "GraphicModelSaveAs", 1, Path.Combine(Path.GetTempPath(), "edit-test-missing", "model.stl"));
            Assert.Equal(Module1.StrMessage(276), text);
            Assert.False(UI.Field<bool>(form, "bModelSaved"));
            Close(form);
        }
    }

    [Fact]
    public void SaveDialogStartsAtTheDefaultSizeAndKeepsANewOne()
    {
        // The first dialog opens at size 2. Clicking Large and ticking Default before Save makes
        // the second dialog open at 3 and stores 3 as ImageFormat.
        foreach (string expect in new[] { "2", "3" })
        {
            using (Form_Save save = new Form_Save())
            {
                save.Show();
                Assert.Equal(expect, save.iImageSize.ToString());
                Call(save, "pictureBox_Large_Click", null, EventArgs.Empty);
                UI.Field<CheckBox>(save, "checkBox_Default").Checked = true;
                UI.Field<Button>(save, "button_Save").PerformClick();
            }
        }
        Assert.Equal("3", Module1.cfg_PELVILIAProfile_Read("ImageFormat"));
    }

    [Fact]
    public void PrintHandsTheModelToThePrintingProgram()
    {
        string log = Path.Combine(Module1.strProfileFolder, "print.log");
        // The test expects the log to hold the path of the file handed to printing, which is read
        // back below.
        Environment.SetEnvironmentVariable("PRINT_LOG", log);
        using (Form1 form = ViewerTests.Open(Sphere()))
        {
            Call(form, "button_ResoM_Click", null, EventArgs.Empty);
            Call(form, "button_Print_Click", null, EventArgs.Empty);
            // The hand-over runs in the background, so the test waits up to 50 × 100 ms for the
            // log to appear.
            for (int i = 0; i < 50 && !File.Exists(log); i++)
                ViewerTests.Pump(100);
            string file = File.ReadAllText(log).Trim();
            XYZMesh* mesh = Module1.New<XYZMesh>();
            // fixed pins the string so its characters can be passed as a char pointer to both
            // MeshFileType and MeshLoadFile.
            fixed (char* path = file)
                Assert.True(Module1.MeshLoadFile(mesh, path, Module1.MeshFileType(mesh, path)));
            // The printed file must carry the medium level's face count, not the loaded model's.
            Assert.Equal(Module1.mesh_1->m_face_num, mesh->m_face_num);
            Module1.MeshDelete(mesh, 1u);
            // Printing does not count as saving the changed model.
            Assert.False(UI.Field<bool>(form, "bModelSaved"));
            Close(form);
        }
    }
}
