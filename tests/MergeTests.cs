using System;
using Xunit;

// The merge of two scans: the rigid fit.
public unsafe class MergeTests
{
    public MergeTests()
    {
        UI.ChosenProfile();
    }

    // A turn of 15 degrees about x and then 40 about z, and a move of (15, -10, 5), as MeshRigidFit
    // gives a motion.
    static double[] Motion()
    {
        double ca = Math.Cos(40 * Math.PI / 180), sa = Math.Sin(40 * Math.PI / 180);
        double cb = Math.Cos(15 * Math.PI / 180), sb = Math.Sin(15 * Math.PI / 180);
        return new[] { ca, -sa * cb, sa * sb, 15, sa, ca * cb, -ca * sb, -10, 0, sb, cb, 5 };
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
