using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

// The scanner's geometry (Scanner.txt beside the exe, see there): lengths in mm, angles in degrees.
internal struct ScanGeometry
{
    public int iWidth, iHeight;             // the cameras' pictures, in pixels
    public double dFocal, dPixel;           // the cameras' focal length and pixel size
    public double dDistance;                // cameras and lasers from the turntable's axis
    public double dHeightTop, dHeightBtm;   // the top and the bottom camera over the turntable
    public double dLaserAngle, dLaserHeight;
    public int iQuickSteps, iCompleteSteps; // pictures a turn
}

// The scan: the laser line in a row of a camera's picture, the point of the object that a line
// pixel shows, the scanned points made a mesh, and the sphere that fits a mesh (the quality check).
internal unsafe partial class Module1
{
    // The turntable's step (Form1.Scan_TurnTableRotate turns one): 200 make a turn.
    internal const double SCAN_TURN_STEP = 1.8;

    internal static ScanGeometry scan_geometry = ScanGeometryLoad();

    // A value of Scanner.txt, or null.
    internal static string ScanSetting(string strKey)
    {
        return cfg_PELVILIAProfile_ReadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scanner.txt"), strKey);
    }

    // The geometry, and the laser line's threshold to start with.
    private static ScanGeometry ScanGeometryLoad()
    {
        Func<string, double> value = key => double.Parse(ScanSetting(key), CultureInfo.InvariantCulture);
        ScanGeometry g;
        g.iWidth = (int)value("ImageWidth");
        g.iHeight = (int)value("ImageHeight");
        g.dFocal = value("FocalLength");
        g.dPixel = value("PixelSize");
        g.dDistance = value("CameraDistance");
        g.dHeightTop = value("CameraTopHeight");
        g.dHeightBtm = value("CameraBottomHeight");
        g.dLaserAngle = value("LaserAngle");
        g.dLaserHeight = value("LaserHeight");
        g.iQuickSteps = (int)value("QuickSteps");
        g.iCompleteSteps = (int)value("CompleteSteps");
        iScanThreshold = (int)value("Threshold");
        return g;
    }

    // What the scanner tells apart: a camera pixel's size at the turntable's axis, in mm.
    internal static double ScanResolution()
    {
        return scan_geometry.dDistance * scan_geometry.dPixel / scan_geometry.dFocal;
    }

    /// <summary>
    /// Finds the laser line in a row of width grey pixels: there when the brightest pixel reaches
    /// iThreshold. *u gets its middle: the places of the pixels about the brightest that reach the
    /// threshold, averaged with their brightness as weights (a pixel's centre is at its index + 0.5).
    /// </summary>
    internal static bool ScanLaserLine(byte* row, int width, int iThreshold, double* u)
    {
        int peak = 0;
        for (int i = 1; i < width; i++)
        {
            if (row[i] > row[peak])
                peak = i;
        }
        if (row[peak] == 0 || row[peak] < iThreshold)
            return false;
        int lo = peak, hi = peak;
        while (lo > 0 && row[lo - 1] >= iThreshold)
            lo--;
        while (hi < width - 1 && row[hi + 1] >= iThreshold)
            hi++;
        double sum = 0, weight = 0;
        for (int i = lo; i <= hi; i++)
        {
            sum += (i + 0.5) * row[i];
            weight += row[i];
        }
        *u = sum / weight;
        return true;
    }

    /// <summary>
    /// The point of the object that the place (x, y) of camera iCamera's picture (0 top, 1 bottom;
    /// pixels from its top left corner) shows on the line of laser iLaser (0 left, 1 right), the
    /// turntable turned dAngle degrees: where the camera's ray through it meets the laser's plane,
    /// turned back with the turntable. False when the ray meets the plane nowhere ahead.
    /// </summary>
    internal static bool ScanTriangulate(int iCamera, int iLaser, double x, double y, double dAngle, Vector3f* point)
    {
        ScanGeometry g = scan_geometry;
        double focal = g.dFocal / g.dPixel;
        double side = iLaser == 0 ? 1 : -1;
        double sin = Math.Sin(g.dLaserAngle * Math.PI / 180), cos = Math.Cos(g.dLaserAngle * Math.PI / 180);
        // The ray from the camera at (0, height, distance) goes (dx, dy, -1); the laser's plane holds
        // the axis and has the normal (cos, 0, side * sin).
        double dx = (x - g.iWidth / 2.0) / focal;
        double dy = (g.iHeight / 2.0 - y) / focal;
        double along = cos * dx - side * sin;
        double t = along == 0 ? 0 : -side * sin * g.dDistance / along;
        if (t <= 0)
            return false;
        double px = t * dx, py = (iCamera == 0 ? g.dHeightTop : g.dHeightBtm) + t * dy, pz = g.dDistance - t;
        double turn = dAngle * Math.PI / 180;
        point->x = (float)(px * Math.Cos(turn) - pz * Math.Sin(turn));
        point->y = (float)py;
        point->z = (float)(px * Math.Sin(turn) + pz * Math.Cos(turn));
        return true;
    }

    // Appends n scanned points (x, y, z each) to the mesh, each facing away from the turntable's axis.
    internal static void MeshAddScanPoints(XYZMesh* mesh, float* point, int n)
    {
        for (int i = 0; i < n; i++)
        {
            float* p = point + i * 3;
            int k = MeshAddVertex(mesh, p[0], p[1], p[2], 255, 255, 255);
            float len = sqrtf(p[0] * p[0] + p[2] * p[2]);
            mesh->m_normal[k * 3] = len > 0 ? p[0] / len : 0;
            mesh->m_normal[k * 3 + 1] = 0;
            mesh->m_normal[k * 3 + 2] = len > 0 ? p[2] / len : 0;
        }
        MeshUpdateBound(mesh);
    }

    /// <summary>
    /// Makes the mesh's scanned points (it has no faces) a closed mesh: the points fall in a grid
    /// about the turntable's axis, iColumn columns round it and rows fRow high; each cell that holds
    /// points becomes a vertex at their mean, the cells next to each other join in triangles (facing
    /// out), and the holes left, top and bottom and where no laser reached, are closed (MeshFillHole).
    /// </summary>
    internal static void MeshScanGrid(XYZMesh* mesh, int iColumn, float fRow)
    {
        MeshUpdateBound(mesh);
        int row0 = (int)Math.Floor(mesh->vertex_position_y_0 / fRow);
        int rows = (int)Math.Floor(mesh->vertex_position_y_1 / fRow) - row0 + 1;
        double[] sum = new double[rows * iColumn * 4];
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            float* v = mesh->m_vertex + i * 3;
            int column = (int)((Math.Atan2(v[2], v[0]) + Math.PI) / (2 * Math.PI) * iColumn) % iColumn;
            int cell = (((int)Math.Floor(v[1] / fRow) - row0) * iColumn + column) * 4;
            sum[cell] += v[0];
            sum[cell + 1] += v[1];
            sum[cell + 2] += v[2];
            sum[cell + 3] += 1;
        }
        MeshClear(mesh);
        int[] index = new int[rows * iColumn];
        List<int> row = new List<int>();
        for (int k = 0; k < index.Length; k++)
        {
            double n = sum[k * 4 + 3];
            index[k] = n == 0 ? -1 : MeshAddVertex(mesh, (float)(sum[k * 4] / n), (float)(sum[k * 4 + 1] / n), (float)(sum[k * 4 + 2] / n), 255, 255, 255);
            // The rows that hold points: a height that the cameras' rows passed over joins the next.
            if (n != 0 && (row.Count == 0 || row[row.Count - 1] != k / iColumn))
                row.Add(k / iColumn);
        }
        // The corners of each cell's square that are there, counter-clockwise seen from outside.
        int* corner = stackalloc int[4];
        for (int i = 0; i + 1 < row.Count; i++)
        {
            int r = row[i] * iColumn, r1 = row[i + 1] * iColumn;
            for (int c = 0; c < iColumn; c++)
            {
                int n = 0;
                foreach (int k in new[] { index[r + c], index[r1 + c], index[r1 + (c + 1) % iColumn], index[r + (c + 1) % iColumn] })
                {
                    if (k >= 0)
                        corner[n++] = k;
                }
                if (n >= 3)
                    MeshAddTriangle(mesh, corner[0], corner[1], corner[2]);
                if (n == 4)
                    MeshAddTriangle(mesh, corner[0], corner[2], corner[3]);
            }
        }
        MeshFillHole(mesh, -1, 0);
        MeshCalculateNormal(mesh);
        MeshUpdateBound(mesh);
    }

    /// <summary>
    /// The sphere that fits the mesh's vertices best (least squares of x² + y² + z² + Dx + Ey + Fz + G,
    /// the vertices taken from their mean), and how far they lie from it: *average_error the mean of
    /// |distance from the centre - radius|, *mean_square_error the mean of its square. False with
    /// vertices that fit no sphere (fewer than four, or in a plane).
    /// </summary>
    internal static bool MeshSphereFit(XYZMesh* mesh, Vector3f* centre, double* radius, double* average_error, double* mean_square_error)
    {
        int n = mesh->m_vertex_num;
        if (n < 4)
            return false;
        double* mean = stackalloc double[3];
        double* m = stackalloc double[20];    // the normal equations, 4 rows of 5
        double* a = stackalloc double[4];
        for (int k = 0; k < 20; k++)
            m[k] = 0;
        for (int k = 0; k < 3; k++)
        {
            mean[k] = 0;
            for (int i = 0; i < n; i++)
                mean[k] += (double)mesh->m_vertex[i * 3 + k] / n;
        }
        for (int i = 0; i < n; i++)
        {
            for (int k = 0; k < 3; k++)
                a[k] = mesh->m_vertex[i * 3 + k] - mean[k];
            a[3] = 1;
            double b = -(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]);
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 4; k++)
                    m[j * 5 + k] += a[j] * a[k];
                m[j * 5 + 4] += a[j] * b;
            }
        }
        // Gaussian elimination with the largest pivot; a[] gets D, E, F, G.
        for (int j = 0; j < 4; j++)
        {
            int p = j;
            for (int k = j + 1; k < 4; k++)
            {
                if (Math.Abs(m[k * 5 + j]) > Math.Abs(m[p * 5 + j]))
                    p = k;
            }
            if (Math.Abs(m[p * 5 + j]) < 1e-9 * n)
                return false;
            for (int k = 0; k < 5; k++)
            {
                double swap = m[j * 5 + k];
                m[j * 5 + k] = m[p * 5 + k];
                m[p * 5 + k] = swap;
            }
            for (int i = 0; i < 4; i++)
            {
                double f = m[i * 5 + j] / m[j * 5 + j];
                for (int k = j; i != j && k < 5; k++)
                    m[i * 5 + k] -= f * m[j * 5 + k];
            }
        }
        for (int j = 0; j < 4; j++)
            a[j] = m[j * 5 + 4] / m[j * 5 + j];
        double cx = -a[0] / 2, cy = -a[1] / 2, cz = -a[2] / 2;
        *radius = Math.Sqrt(cx * cx + cy * cy + cz * cz - a[3]);
        centre->x = (float)(cx + mean[0]);
        centre->y = (float)(cy + mean[1]);
        centre->z = (float)(cz + mean[2]);
        *average_error = 0;
        *mean_square_error = 0;
        for (int i = 0; i < n; i++)
        {
            float* v = mesh->m_vertex + i * 3;
            double e = Math.Sqrt((v[0] - centre->x) * (v[0] - centre->x) + (v[1] - centre->y) * (v[1] - centre->y) + (v[2] - centre->z) * (v[2] - centre->z)) - *radius;
            *average_error += Math.Abs(e) / n;
            *mean_square_error += e * e / n;
        }
        return true;
    }

    /// <summary>
    /// Copies a locked bitmap into pcRaw as tightly packed rows. pcRaw must hold width * height * 3
    /// bytes when iDimension is 3, otherwise width * height bytes.
    /// </summary>
    internal unsafe static void convert_Bitmap_to_Raw(System.Drawing.Bitmap bit, byte* pcRaw, int iDimension)
    {
        int width = bit.Width;
        int height = bit.Height;
        System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, 0, width, height);
        // The source is always read at 4 bytes per pixel with no row padding, so the locked pixel
        // format must be 32 bits per pixel.
        System.Drawing.Imaging.BitmapData bitmapDatum = bit.LockBits(rectangle, System.Drawing.Imaging.ImageLockMode.ReadOnly, bit.PixelFormat);
        byte* pointer = (byte*)bitmapDatum.Scan0;
        for (int i = 0; i < height; i = i + 1) {
            for (int j = 0; j < width; j = j + 1) {
                // With 3 channels the first three bytes of each pixel are kept in memory order.
                // Any other iDimension keeps only byte 2 of each pixel as a single channel.
                if (iDimension == 3) {
                    *(pcRaw + (i * width * 3 + j * 3)) = *pointer;
                    *(pcRaw + (i * width * 3 + j * 3 + 1)) = *(pointer + 1);
                    *(pcRaw + (i * width * 3 + j * 3 + 2)) = *(pointer + 2);
                }
                else {
                    *(pcRaw + (i * width + j)) = *(pointer + 2);
                }
                // The fourth byte of every pixel is skipped.
                pointer = pointer + 4;
            }
        }
        bit.UnlockBits(bitmapDatum);
    }
}
