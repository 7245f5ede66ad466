// Stand-in for the scanner's two cameras (a device, as the scanner stand-in scanner.c is: see
// README.md), offered through the Touchless.Vision stand-in (TouchlessVision.cs): CameraService
// lists them while the scanner stand-in runs, that is while its state file COM<n>.state is in the
// current folder (the program's), and no longer once the file has gone. Their names are those that
// Scanner.txt beside the exe gives (CameraTop, CameraBottom).
//
// A picture is what that camera sees of the virtual object on the turntable, the state's "object"
// (given to the scanner stand-in with -o): "sphere:R", a ball of radius R mm lying at the
// turntable's centre, or "box:WxHxD", a box W wide (x), H high (y) and D deep (z) standing at its
// centre; any other, none. The object is turned to the state's turntable_angle and lit by the laser
// lines that are on (laser_left or ae_light_left, laser_right or ae_light_right): each line red, a
// Gaussian a pixel wide across the picture's row, and all else dark. The geometry is Scanner.txt's
// (see there); a point of the object is seen when it faces the camera and lit when it faces the
// laser (both shapes are convex), and the turntable hides nothing. A camera takes a new picture when
// what it sees changes, else one each half second.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Touchless.Vision.Camera
{
    internal static class ScannerCameras
    {
        private static readonly object sync = new object();
        private static Camera[] plugged;

        /// <summary>
        /// Registers the two cameras with CameraService when the scanner stand-in's state file is
        /// there and they are not, and takes them away when it has gone.
        /// </summary>
        internal static void Plug()
        {
            lock (sync)
            {
                bool bScanner = StateFile() != null;
                if (bScanner && plugged == null)
                {
                    Dictionary<string, string> setting = ReadKeys(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scanner.txt"));
                    plugged = new[] { "CameraTop", "CameraBottom" }.Select(key => new Camera(setting[key], new View(setting, Number(setting[key + "Height"])).TakePicture)).ToArray();
                    foreach (Camera camera in plugged)
                    {
                        CameraService.Register(camera);
                    }
                }
                else if (!bScanner && plugged != null)
                {
                    foreach (Camera camera in plugged)
                    {
                        CameraService.Unregister(camera);
                    }
                    plugged = null;
                }
            }
        }

        private static string StateFile()
        {
            return Directory.GetFiles(Environment.CurrentDirectory, "COM*.state").FirstOrDefault();
        }

        // The key=value lines of a file; '#' starts a comment line.
        private static Dictionary<string, string> ReadKeys(string strFile)
        {
            return File.ReadAllLines(strFile).Where(line => !line.StartsWith("#") && line.Contains("="))
                .ToDictionary(line => line.Substring(0, line.IndexOf('=')), line => line.Substring(line.IndexOf('=') + 1));
        }

        private static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        // One camera at its height, and what it last saw.
        private sealed class View
        {
            private readonly double focal, distance, height, laser_angle, laser_height;
            private string scene;
            private DateTime taken;

            public View(Dictionary<string, string> setting, double height)
            {
                // The focal length in pixels.
                focal = Number(setting["FocalLength"]) / Number(setting["PixelSize"]);
                distance = Number(setting["CameraDistance"]);
                this.height = height;
                laser_angle = Number(setting["LaserAngle"]) * Math.PI / 180;
                laser_height = Number(setting["LaserHeight"]);
            }

            public Bitmap TakePicture(int width, int height)
            {
                string strFile = StateFile();
                if (strFile == null)
                {
                    return null;
                }
                Dictionary<string, string> state = ReadKeys(strFile);
                Func<string, bool> on = key => state.TryGetValue(key, out string value) && value == "1";
                bool[] laser = { on("laser_left") || on("ae_light_left"), on("laser_right") || on("ae_light_right") };
                string now = state["turntable_angle"] + " " + laser[0] + " " + laser[1] + " " + state["object"];
                if (now == scene && DateTime.Now - taken < TimeSpan.FromSeconds(0.5))
                {
                    return null;
                }
                scene = now;
                taken = DateTime.Now;

                double theta = Number(state["turntable_angle"]) * Math.PI / 180;
                Bitmap picture = new Bitmap(width, height, PixelFormat.Format32bppRgb);
                BitmapData data = picture.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                double[] row = new double[width];
                byte[] pixels = new byte[width * 4];
                for (int v = 0; v < height; v++)
                {
                    Array.Clear(row, 0, width);
                    // The rays of the row (through the pixels' centres) rise b for each mm ahead.
                    double b = (height / 2.0 - v - 0.5) / focal;
                    for (int i = 0; i < 2; i++)
                    {
                        if (laser[i])
                        {
                            LaserRow(row, i == 0 ? 1 : -1, b, state["object"], theta);
                        }
                    }
                    for (int u = 0; u < width; u++)
                    {
                        pixels[u * 4 + 2] = (byte)Math.Min(255, row[u]);
                    }
                    Marshal.Copy(pixels, 0, data.Scan0 + v * data.Stride, pixels.Length);
                }
                picture.UnlockBits(data);
                return picture;
            }

            /// <summary>
            /// Adds to the row the line of the laser on the side (1 left, -1 right) where it lights the
            /// object: the row's rays meet the laser's plane on the line q + t e, and each point where
            /// that line meets the object, seen and lit, shows at its place in the row.
            /// </summary>
            private void LaserRow(double[] row, int side, double b, string strObject, double theta)
            {
                double sin = Math.Sin(laser_angle), cos = Math.Cos(laser_angle);
                double[] q = { 0, height + b * distance, 0 };
                double[] e = { side * sin, b * cos, -cos };
                double[] camera = { 0, height, distance };
                double[] laser = { -side * sin * distance, laser_height, cos * distance };
                foreach ((double t, double[] n) in Hits(strObject, q, e, theta))
                {
                    double[] p = { q[0] + t * e[0], q[1] + t * e[1], q[2] + t * e[2] };
                    if (Facing(n, camera, p) && Facing(n, laser, p))
                    {
                        double u = row.Length / 2.0 + focal * p[0] / (distance - p[2]);
                        for (int i = Math.Max(0, (int)u - 4); i < Math.Min(row.Length, (int)u + 5); i++)
                        {
                            row[i] += 255 * Math.Exp(-(i + 0.5 - u) * (i + 0.5 - u) / 2);
                        }
                    }
                }
            }

            private static bool Facing(double[] n, double[] from, double[] p)
            {
                return n[0] * (from[0] - p[0]) + n[1] * (from[1] - p[1]) + n[2] * (from[2] - p[2]) > 0;
            }

            /// <summary>
            /// Where the line q + t e meets the object turned by theta: the t of each point and the
            /// object's outward normal there.
            /// </summary>
            private static IEnumerable<(double, double[])> Hits(string strObject, double[] q, double[] e, double theta)
            {
                string[] part = strObject.Split(':');
                if (part[0] == "sphere")
                {
                    // |q + t e - (0, r, 0)| = r
                    double r = Number(part[1]);
                    double[] c = { q[0], q[1] - r, q[2] };
                    double a = e[0] * e[0] + e[1] * e[1] + e[2] * e[2];
                    double half = c[0] * e[0] + c[1] * e[1] + c[2] * e[2];
                    double disc = half * half - a * (c[0] * c[0] + c[1] * c[1] + c[2] * c[2] - r * r);
                    if (disc < 0)
                    {
                        yield break;
                    }
                    foreach (double t in new[] { (-half - Math.Sqrt(disc)) / a, (-half + Math.Sqrt(disc)) / a })
                    {
                        yield return (t, new[] { (c[0] + t * e[0]) / r, (c[1] + t * e[1]) / r, (c[2] + t * e[2]) / r });
                    }
                }
                else if (part[0] == "box")
                {
                    double[] size = part[1].Split('x').Select(Number).ToArray();
                    double[] lo = { -size[0] / 2, 0, -size[2] / 2 };
                    double[] hi = { size[0] / 2, size[1], size[2] / 2 };
                    double cos = Math.Cos(theta), sin = Math.Sin(theta);
                    // The line in the box's own frame, the turntable's turn undone.
                    double[] qo = { q[0] * cos - q[2] * sin, q[1], q[0] * sin + q[2] * cos };
                    double[] eo = { e[0] * cos - e[2] * sin, e[1], e[0] * sin + e[2] * cos };
                    double t_in = double.MinValue, t_out = double.MaxValue;
                    int k_in = 0, k_out = 0;
                    for (int k = 0; k < 3; k++)
                    {
                        if (eo[k] == 0)
                        {
                            if (qo[k] < lo[k] || qo[k] > hi[k])
                            {
                                yield break;
                            }
                            continue;
                        }
                        double t1 = (lo[k] - qo[k]) / eo[k], t2 = (hi[k] - qo[k]) / eo[k];
                        if (Math.Min(t1, t2) > t_in)
                        {
                            t_in = Math.Min(t1, t2);
                            k_in = k;
                        }
                        if (Math.Max(t1, t2) < t_out)
                        {
                            t_out = Math.Max(t1, t2);
                            k_out = k;
                        }
                    }
                    if (t_in > t_out)
                    {
                        yield break;
                    }
                    // In through the face against the line's way, out through the one along it; the
                    // normals turned with the turntable.
                    foreach ((double t, int k, double sign) in new[] { (t_in, k_in, -Math.Sign(eo[k_in])), (t_out, k_out, Math.Sign(eo[k_out])) })
                    {
                        double[] n = new double[3];
                        n[k] = sign;
                        yield return (t, new[] { n[0] * cos + n[2] * sin, n[1], -n[0] * sin + n[2] * cos });
                    }
                }
            }
        }
    }
}
