using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using ScanWare_UI;
using Xunit;

// The merge of two scans: Form_Align between the two scans of a merge scan, and the rigid fit
// beneath it.
public unsafe class MergeTests
{
    public MergeTests()
    {
        UI.ChosenProfile();
    }

    const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    // A turn of 15 degrees about x and then 40 about z, and a move of (15, -10, 5), as MeshRigidFit
    // gives a motion.
    static double[] Motion()
    {
        double ca = Math.Cos(40 * Math.PI / 180), sa = Math.Sin(40 * Math.PI / 180);
        double cb = Math.Cos(15 * Math.PI / 180), sb = Math.Sin(15 * Math.PI / 180);
        return new[] { ca, -sa * cb, sa * sb, 15, sa, ca * cb, -ca * sb, -10, 0, sb, cb, 5 };
    }

    // The points of a scanned ball of radius 40 mm: 9 rings of 18, ring r at latitude 20 r - 80 and
    // point c at longitude 20 c, longitude 0 towards the viewer (+z).
    static void Ball(XYZMesh* mesh)
    {
        for (int lat = -80; lat <= 80; lat += 20)
            for (int lon = 0; lon < 360; lon += 20)
            {
                double a = lat * Math.PI / 180, b = lon * Math.PI / 180;
                Module1.MeshAddVertex(mesh, (float)(40 * Math.Cos(a) * Math.Sin(b)), (float)(40 * Math.Sin(a)), (float)(40 * Math.Cos(a) * Math.Cos(b)), 200, 200, 200);
            }
        Module1.MeshUpdateBound(mesh);
    }

    // Reads owner's pointer field name, or writes it with value (Mono's reflection misreads pointer
    // fields, so the access is emitted).
    static void* Ptr(object owner, string name, params object[] value)
    {
        FieldInfo f = owner.GetType().GetField(name, Flags);
        Type[] args = value.Length == 0 ? new[] { typeof(object) } : new[] { typeof(object), typeof(IntPtr) };
        DynamicMethod access = new DynamicMethod(name, value.Length == 0 ? typeof(IntPtr) : null, args, typeof(MergeTests), true);
        ILGenerator il = access.GetILGenerator();
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Castclass, f.DeclaringType);
        if (value.Length != 0)
            il.Emit(OpCodes.Ldarg_1);
        il.Emit(value.Length == 0 ? OpCodes.Ldfld : OpCodes.Stfld, f);
        il.Emit(OpCodes.Ret);
        object p = access.Invoke(null, new[] { owner }.Concat(value).ToArray());
        return p == null ? null : (void*)(IntPtr)p;
    }

    // Right-clicks Form_Align where its viewer draws vertex i of its mesh (each view starts front on).
    static void Pick(Form_Align align, string viewer, string mesh, int i)
    {
        GLPainterMerge* p = &((WinGraphicViewerMerge*)Ptr(align, viewer))->m_painter;
        float* v = ((XYZMesh*)Ptr(align, mesh))->m_vertex + i * 3;
        MeshCoordinate box = p->m_view_position;
        int x = (int)Math.Round(p->m_left + p->m_width / 2f + (v[0] - (box.vertex_position_x_0 + box.vertex_position_x_1) / 2) / p->m_pixel_size);
        int y = (int)Math.Round(p->m_height / 2f - (v[1] - (box.vertex_position_y_0 + box.vertex_position_y_1) / 2) / p->m_pixel_size);
        ViewerTests.Call(align, "Form_Align_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
    }

    [Fact]
    public void MergeScanJoinsTheSecondScanToTheFirstByThePickedPairs()
    {
        using (Form1 form = ViewerTests.Open(null))
        {
            // The first scan, kept as button_MergeScan2_Click keeps it; the second, the same ball
            // turned and moved, as its scan leaves it in the working model.
            XYZMesh* model = &Module1.mesh_Merge->m_mesh;
            Ball(model);
            MeshCoordinate first = model->m_mesh_position;
            Ptr(form, "PointCloud1", (IntPtr)Module1.MeshPointCloud(model));
            typeof(Form1).GetField("uiPointNum1", Flags).SetValue(form, (uint)model->m_vertex_num);
            fixed (double* m = Motion())
                Module1.MeshMove(model, m);

            // Form_Align, step by step: close each message box (the refusal), pick two pairs
            // and merge (refused), a third pair and merge, then save.
            int[] picks = { 72, 125, 38 };
            List<string> messages = new List<string>();
            Exception error = null;
            int step = 0, ticks = 0;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    Assert.True(++ticks < 100, "Form_Align did not get on");
                    MessageBoxForm box = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault();
                    Form_Align align = Application.OpenForms.OfType<Form_Align>().FirstOrDefault();
                    if (box != null)
                    {
                        messages.Add(box.strMessage);
                        box.DialogResult = DialogResult.OK;
                    }
                    else if (align == null || !UI.Field<Panel>(align, "panel_FormTitle").Visible || UI.Field<bool>(align, "bAlgProcess"))
                    {
                    }
                    else if (step < 2)
                    {
                        foreach (int i in step == 0 ? picks.Take(2) : picks.Skip(2))
                        {
                            Pick(align, "win_graphic_SelectViewer1", "meshLeft", i);
                            Pick(align, "win_graphic_SelectViewer2", "meshRight", i);
                        }
                        Assert.Equal(2 + step, ((XYZMesh*)Ptr(align, "meshRight_Image2Select"))->m_vertex_num);
                        step++;
                        UI.Field<Button>(align, "button_Merge").PerformClick();
                    }
                    else if (UI.Field<bool>(align, "bMergeComplete"))
                    {
                        // The right view shows the merge, its picks on the left ones.
                        Assert.Equal(324, ((XYZMesh*)Ptr(align, "meshRight"))->m_vertex_num);
                        float* l = ((XYZMesh*)Ptr(align, "meshLeft_Image1Select"))->m_vertex;
                        float* r = ((XYZMesh*)Ptr(align, "meshRight_Image2Select"))->m_vertex;
                        for (int k = 0; k < 9; k++)
                            Assert.Equal(l[k], r[k], 3);
                        UI.Field<Button>(align, "button_Save").PerformClick();
                    }
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is Form_Align || f is MessageBoxForm).ToList())
                        f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            ViewerTests.Call(form, "Scan_MergeAlign");
            timer.Stop();
            Assert.Null(error);

            Assert.Equal(new[] { Module1.StrMessage(284) }, messages);
            // The model: both scans, the second back on the first (the bounds of the first).
            Assert.True(UI.Field<bool>(form, "bIsScanSuccess"));
            Assert.Equal(324, model->m_vertex_num);
            float* a = &first.vertex_position_x_0;
            float* b = &model->m_mesh_position.vertex_position_x_0;
            for (int k = 0; k < 6; k++)
                Assert.Equal(a[k], b[k], 2);
            Assert.Equal("324", UI.Field<System.Windows.Forms.Label>(form, "label_Vertice").Text);
            form.Close();
        }
    }

    [Fact]
    public void RigidFitFindsTheMotionOfThreePairsAndNoneOfPairsOnALine()
    {
        double[] motion = Motion();
        dImageXYZ* from = stackalloc dImageXYZ[3];
        dImageXYZ* to = stackalloc dImageXYZ[3];
        from[0].x = 10; from[1].y = 25; from[2].x = -5; from[2].z = 30;
        for (int i = 0; i < 3; i++)
        {
            double* p = (double*)(from + i);
            double* q = (double*)(to + i);
            for (int a = 0; a < 3; a++)
                q[a] = motion[a * 4] * p[0] + motion[a * 4 + 1] * p[1] + motion[a * 4 + 2] * p[2] + motion[a * 4 + 3];
        }
        double* m = stackalloc double[12];
        Assert.True(Module1.MeshRigidFit(from, to, 3, m));
        for (int k = 0; k < 12; k++)
            Assert.Equal(motion[k], m[k], 9);

        // Two pairs, or three whose points lie on one line, leave a turn about it open.
        Assert.False(Module1.MeshRigidFit(from, to, 2, m));
        from[2] = from[0];
        from[2].x = 40;
        from[2].y = -75;
        Assert.False(Module1.MeshRigidFit(from, to, 3, m));
    }
}
