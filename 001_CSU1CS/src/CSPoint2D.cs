/*
 * Provides double-precision 2D vector arithmetic for the battle logic. The operators build new
 * points, Normalize changes the point in place, and the static helpers either wrap the instance
 * methods or add rotation, midpoint, tolerant comparison and angle measurement. Exact == and the
 * 1e-6 IsEqual exist side by side, so each caller picks the comparison it needs.
 */
using System;

/// A 2D point or direction of the battle logic (double precision, angles in degrees).
public struct CSPoint2D
{
    public double x;
    public double y;

    public CSPoint2D(double x, double y)
    {
        this.x = x;
        this.y = y;
    }

    public static CSPoint2D operator +(CSPoint2D a, CSPoint2D b) { return new CSPoint2D(a.x + b.x, a.y + b.y); }
    public static CSPoint2D operator -(CSPoint2D a, CSPoint2D b) { return new CSPoint2D(a.x - b.x, a.y - b.y); }
    public static CSPoint2D operator -(CSPoint2D a) { return new CSPoint2D(-a.x, -a.y); }
    public static CSPoint2D operator *(CSPoint2D a, double d) { return new CSPoint2D(a.x * d, a.y * d); }
    public static CSPoint2D operator *(double d, CSPoint2D a) { return new CSPoint2D(a.x * d, a.y * d); }
    public static CSPoint2D operator /(CSPoint2D a, double d) { return new CSPoint2D(a.x / d, a.y / d); }
    /// <summary>
    /// Compares the doubles exactly, so (0.1 + 0.2, 0) is not == (0.3, 0); use IsEqual for values
    /// that come from arithmetic.
    /// </summary>
    public static bool operator ==(CSPoint2D a, CSPoint2D b) { return a.x == b.x && a.y == b.y; }
    public static bool operator !=(CSPoint2D a, CSPoint2D b) { return !(a == b); }

    public override bool Equals(object obj)
    {
        return obj is CSPoint2D && this == (CSPoint2D)obj;
    }

    public override int GetHashCode()
    {
        // Shifting y's hash keeps (x, y) and (y, x) from always hashing alike, and because == is
        // exact, equal points still get equal hashes.
        return x.GetHashCode() ^ (y.GetHashCode() << 2);
    }

    public override string ToString()
    {
        return "(" + x + ", " + y + ")";
    }

    public double Length()
    {
        return Math.Sqrt(x * x + y * y);
    }

    // Scales to length 1 in place; a zero vector stays zero.
    public void Normalize()
    {
        double len = Length();
        if (len > 0)
        {
            x /= len;
            y /= len;
        }
    }

    public bool IsZero()
    {
        return x == 0 && y == 0;
    }

    public double Distance(CSPoint2D p)
    {
        // DistanceSqr skips the square root, so comparing a squared distance against a squared
        // range costs less than calling Distance.
        return Math.Sqrt(DistanceSqr(p));
    }

    public double DistanceSqr(CSPoint2D p)
    {
        double dx = x - p.x, dy = y - p.y;
        return dx * dx + dy * dy;
    }

    public static double Distance(CSPoint2D a, CSPoint2D b)
    {
        return a.Distance(b);
    }

    public static double DistanceSqr(CSPoint2D a, CSPoint2D b)
    {
        return a.DistanceSqr(b);
    }

    public static CSPoint2D Sub(CSPoint2D a, CSPoint2D b)
    {
        return a - b;
    }

    // Turns p counter-clockwise by deg degrees.
    public static CSPoint2D Rotate(CSPoint2D p, double deg)
    {
        double rad = deg * Math.PI / 180.0;
        double c = Math.Cos(rad), s = Math.Sin(rad);
        // Rotate((1, 0), 90) gives about (6e-17, 1) rather than exactly (0, 1), because the cosine
        // of the rounded angle in radians is not exactly zero.
        return new CSPoint2D(p.x * c - p.y * s, p.x * s + p.y * c);
    }

    public static CSPoint2D MidPoint(CSPoint2D a, CSPoint2D b)
    {
        return new CSPoint2D((a.x + b.x) * 0.5, (a.y + b.y) * 0.5);
    }

    public static bool IsEqual(CSPoint2D a, CSPoint2D b)
    {
        return Math.Abs(a.x - b.x) < 1e-6 && Math.Abs(a.y - b.y) < 1e-6;
    }

    // The unsigned angle between two directions, 0..180 degrees.
    public static double AngleBetween(CSPoint2D a, CSPoint2D b)
    {
        double la = a.Length() * b.Length();
        if (la == 0)
            return 0;
        double cos = (a.x * b.x + a.y * b.y) / la;
        // Rounding can push the quotient just past 1 or -1, where Acos returns NaN, so the clamp
        // keeps it in range. For example, (1, 0) and (0, 2) give la = 2 and a dot product of 0, so
        // the result is 90.
        cos = Math.Max(-1.0, Math.Min(1.0, cos));
        return Math.Acos(cos) * 180.0 / Math.PI;
    }
}
