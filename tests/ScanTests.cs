using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ScanWare_UI;
using Xunit;
using Scanner = ScannerLinkTests.Scanner;

// The scan through the main window, the scanner stand-in turning a virtual object before its
// cameras (10 ms a turntable step, 20 pictures a quick scan); and the rules beneath: the laser line
// in a row, a line pixel made a point, the sphere fit.
public unsafe class ScanTests
{
    public ScanTests()
    {
        UI.ChosenProfile();
        // No scan tip: the Scan button goes straight to the colour type.
        Module1.cfg_PELVILIAProfile_Information_Save(0);
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        Module1.scan_geometry.iQuickSteps = 20;
    }

    static T Field<T>(Form1 form, string name)
    {
        return UI.Field<T>(form, name);
    }

    static bool Until(Func<bool> done)
    {
        return ScannerLinkTests.Until(done, 40000);
    }

    // The main window, connected to the scanner, with a quick scan started from its Scan button.
    static Form1 QuickScan()
    {
        Form1 form = new Form1();
        form.Form_TipsFirstShow = false;
        form.bGoAiO = true;
        form.Show();
        Application.DoEvents();
        Field<Button>(form, "button_Scan").PerformClick();
        Field<Button>(form, "button_NewColorOK").PerformClick();
        Field<Button>(form, "button_quick").PerformClick();
        return form;
    }

    // The turntable back at 0 and still, the lasers and LEDs off.
    static void AssertIdle(Scanner scanner)
    {
        Assert.Equal("0.00", scanner.State("turntable_angle"));
        foreach (string key in new[] { "turntable_moving", "ae_light_left", "ae_light_right", "led" })
        {
            Assert.Equal("0", scanner.State(key));
        }
    }

    [Fact]
    public void QuickScanOfASphereEndsInAClosedModelOfItsSize()
    {
        using (Scanner scanner = new Scanner(7, "-s 10 -o sphere:30"))
        using (Form1 form = QuickScan())
        {
            Assert.True(Until(() => Field<Panel>(form, "panel_InfoGroup").Visible));
            // The quick scan's mesh has rows two resolutions high: a row may go at either end.
            double tolerance = 4 * Module1.ScanResolution();
            foreach (string size in new[] { "dLength", "dHeight", "dWidth" })
            {
                Assert.InRange(Field<double>(form, size), 60 - tolerance, 60 + tolerance);
            }
            // Closed: each edge of a face is one of another face, the other way round.
            HashSet<(int, int)> edges = new HashSet<(int, int)>();
            for (int k = 0; k < Module1.mesh_1->m_face_num * 3; k++)
            {
                edges.Add((Module1.mesh_1->m_triangle[k], Module1.mesh_1->m_triangle[k % 3 == 2 ? k - 2 : k + 1]));
            }
            Assert.All(edges, edge => Assert.Contains((edge.Item2, edge.Item1), edges));
            AssertIdle(scanner);
            // The ball passes the quality check.
            Assert.True(QualityPassed(form));

            Field<Button>(form, "button_OK").PerformClick();
            Assert.False(Field<Panel>(form, "panel_InfoGroup").Visible);
            Assert.True(Field<Button>(form, "button_FlowNext").Visible);
            Assert.True(Field<Button>(form, "button_Save").Enabled);
            EditTests.Close(form);
        }
    }

    // Rescan, merged with this scan: closed at its colour type, it leaves no merge waiting;
    // cancelled mid-scan, the first scan again with its menu. Then the second scan's end opens
    // Form_Align with both scans; Cancel there keeps the second scan, which gets its faces and its
    // result.
    [Fact]
    public void MergeScanScansAgainAndOpensTheAlignmentWithBothScans()
    {
        using (Scanner scanner = new Scanner(7, "-s 10 -o sphere:30"))
        using (Form1 form = QuickScan())
        {
            Assert.True(Until(() => Field<Panel>(form, "panel_InfoGroup").Visible));
            Field<Button>(form, "button_OK").PerformClick();
            int faces = Module1.mesh_1->m_face_num;
            Field<Button>(form, "button_Rescan").PerformClick();
            Field<Button>(form, "button_MergeScan2").PerformClick();
            Field<Button>(form, "button2").PerformClick();
            Assert.False(Field<bool>(form, "bIsMergeScan"));
            Field<Button>(form, "button_Rescan").PerformClick();
            Field<Button>(form, "button_MergeScan2").PerformClick();
            Field<Button>(form, "button_NewColorOK").PerformClick();
            Field<Button>(form, "button_quick").PerformClick();
            Assert.True(Until(() => Field<bool>(form, "bScanStartFlag") && Field<ProgressBar>(form, "progressBar_Scan").Value >= 20));
            Field<Button>(form, "button_Cancel").PerformClick();
            Assert.True(Until(() => Field<Button>(form, "button_Scan").Enabled));
            Assert.Equal(eFormMode.NODE_GRAPHIC_SHOW, Field<int>(form, "iFormMode"));
            Assert.Equal(faces, Module1.mesh_1->m_face_num);
            Assert.True(Field<Button>(form, "button_Save").Enabled);
            bool bAlign = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is Form_Align || f is MessageBoxForm)
                    {
                        bAlign |= f is Form_Align align && align.uiPointNum1 > 0 && align.uiPointNum2 > 0;
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            Field<Button>(form, "button_Rescan").PerformClick();
            Field<Button>(form, "button_MergeScan2").PerformClick();
            Field<Button>(form, "button_NewColorOK").PerformClick();
            Field<Button>(form, "button_quick").PerformClick();
            Assert.True(Until(() => Field<Panel>(form, "panel_InfoGroup").Visible));
            timer.Stop();
            Assert.True(bAlign);
            Assert.False(Field<bool>(form, "bIsMergeScan"));
            Assert.True(Module1.mesh_1->m_face_num > 0);
            EditTests.Close(form);
        }
    }

    [Fact]
    public void CancelMidScanReturnsToTheStartWithTheTurntableIdle()
    {
        using (Scanner scanner = new Scanner(7, "-s 10 -o sphere:30"))
        using (Form1 form = QuickScan())
        {
            Assert.True(Until(() => Field<ProgressBar>(form, "progressBar_Scan").Value >= 20));
            Field<Button>(form, "button_Cancel").PerformClick();
            Assert.True(Until(() => Field<Button>(form, "button_Scan").Enabled));
            Assert.Equal(eFormMode.MODE_GRAPHIC_EMPTY, Field<int>(form, "iFormMode"));
            Assert.Equal(0, Module1.mesh_Merge->m_mesh.m_vertex_num);
            Assert.False(Field<ProgressBar>(form, "progressBar_Scan").Visible);
            Assert.False(Field<Panel>(form, "panel_InfoGroup").Visible);
            AssertIdle(scanner);
            form.Close();
        }
    }

    // The quality check's result, shown and closed as the user does.
    static bool QualityPassed(Form1 form)
    {
        CheckBox show = Field<CheckBox>(form, "show_quality_result");
        Assert.True(Until(() => show.Visible));
        show.Checked = true;
        Assert.True(Field<Panel>(form, "panel_quality_info").Visible);
        bool pass = Field<PictureBox>(form, "pictureBox_pass").Visible;
        Assert.NotEqual(pass, Field<PictureBox>(form, "pictureBox_fail").Visible);
        Field<Button>(form, "button_ScanBall_OK").PerformClick();
        Assert.False(Field<Panel>(form, "panel_quality_info").Visible);
        return pass;
    }

    [Fact]
    public void QualityCheckFailsForABox()
    {
        using (new Scanner(7, "-s 10 -o box:40x40x40"))
        using (Form1 form = QuickScan())
        {
            Assert.False(QualityPassed(form));
            EditTests.Close(form);
        }
    }

    [Fact]
    public void LaserLineIsFoundInARowOnlyWhereItReachesTheThreshold()
    {
        byte[] row = new byte[640];
        double u;
        fixed (byte* p = row)
        {
            Assert.False(Module1.ScanLaserLine(p, 640, 0, &u));
            // A line at 100.3, 250 at its brightest, and a weaker glint elsewhere.
            for (int i = 95; i < 106; i++)
            {
                row[i] = (byte)(250 * Math.Exp(-(i + 0.5 - 100.3) * (i + 0.5 - 100.3) / 2));
            }
            row[400] = 90;
            Assert.True(Module1.ScanLaserLine(p, 640, 100, &u));
            Assert.InRange(u, 100.2, 100.5);
            Assert.False(Module1.ScanLaserLine(p, 640, 251, &u));
        }
    }

    [Fact]
    public void TriangulationTurnsALinePixelIntoThePointItShows()
    {
        ScanGeometry g = Module1.scan_geometry;
        double focal = g.dFocal / g.dPixel, angle = g.dLaserAngle * Math.PI / 180;
        // 20 mm from the axis in the right laser's plane, 40 mm up, where the bottom camera sees it.
        double x = 20 * Math.Sin(angle), y = 40, z = 20 * Math.Cos(angle);
        double u = g.iWidth / 2.0 + focal * x / (g.dDistance - z), v = g.iHeight / 2.0 - focal * (y - g.dHeightBtm) / (g.dDistance - z);
        Vector3f point;
        Assert.True(Module1.ScanTriangulate(1, 1, u, v, 0, &point));
        Assert.Equal(new[] { x, y, z }, new double[] { point.x, point.y, point.z }, new Within(1e-3));
        // The turntable turned a quarter: the point is the object's a quarter turn back.
        Assert.True(Module1.ScanTriangulate(1, 1, u, v, 90, &point));
        Assert.Equal(new[] { -z, y, x }, new double[] { point.x, point.y, point.z }, new Within(1e-3));
    }

    [Fact]
    public void SphereFitFindsTheBallAndHowFarACubeIsFromOne()
    {
        XYZMesh* mesh = Module1.New<XYZMesh>();
        Vector3f centre;
        double radius, average, square;
        // 200 points over a ball of radius 12 about (5, 20, -3).
        for (int i = 0; i < 200; i++)
        {
            double y = 1 - (i + 0.5) / 100, r = Math.Sqrt(1 - y * y), a = i * 2.39996;
            Module1.MeshAddVertex(mesh, (float)(5 + 12 * r * Math.Cos(a)), (float)(20 + 12 * y), (float)(-3 + 12 * r * Math.Sin(a)), 0, 0, 0);
        }
        Assert.True(Module1.MeshSphereFit(mesh, &centre, &radius, &average, &square));
        Assert.Equal(new double[] { 5, 20, -3, 12 }, new double[] { centre.x, centre.y, centre.z, radius }, new Within(1e-3));
        Assert.True(average < 1e-4 && square < 1e-8);
        // The faces of a cube 20 mm a side lie millimetres from the ball that fits them best.
        Module1.MeshClear(mesh);
        for (int f = 0; f < 6; f++)
        {
            for (int i = 0; i < 100; i++)
            {
                float* p = stackalloc float[3];
                p[f % 3] = f < 3 ? -10 : 10;
                p[(f + 1) % 3] = i % 10 * 2 - 9;
                p[(f + 2) % 3] = i / 10 * 2 - 9;
                Module1.MeshAddVertex(mesh, p[0], p[1], p[2], 0, 0, 0);
            }
        }
        Assert.True(Module1.MeshSphereFit(mesh, &centre, &radius, &average, &square));
        Assert.True(average > 1, average.ToString());
        // Three points fit no ball.
        mesh->m_vertex_num = 3;
        Assert.False(Module1.MeshSphereFit(mesh, &centre, &radius, &average, &square));
        Module1.MeshDelete(mesh, 1u);
    }

    // Doubles equal to within a tolerance.
    sealed class Within : IEqualityComparer<double>
    {
        readonly double tolerance;

        public Within(double tolerance)
        {
            this.tolerance = tolerance;
        }

        public bool Equals(double a, double b)
        {
            return Math.Abs(a - b) <= tolerance;
        }

        public int GetHashCode(double a)
        {
            return 0;
        }
    }
}
