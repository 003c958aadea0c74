/*
 * Cartesian 3-vector whose components are set only in its constructors. Every operator and Unit
 * return a new Vector and leave their operands unchanged. Modulus is the square root of Dot with
 * itself, and Unit divides by Modulus, so a zero vector gives NaN components (0/0).
 */
using System;

namespace LorleNor.SofaJpl {
/// <summary>
/// Represents a Cartesian 3-vector.
/// </summary>
public class Vector {
    double _x, _y, _z;

    /// <summary>
    /// Leaves all three components at their default of zero.
    /// </summary>
    public Vector() {}
    public Vector(double x, double y, double z) { _x = x; _y = y; _z = z; }
    public Vector(Vector v) : this(v._x, v._y, v._z) {}
    /// <summary>
    /// Convert from spherical coordinates.
    /// </summary>
    public Vector(Spherical s) {
        // Longitude is measured in the x-y plane from the x axis, and latitude from that plane
        // toward z. For example, longitude 0, latitude π/2 and radius 2 give (≈0, 0, 2), since the
        // cosine of π/2 is only near zero in double arithmetic.
        var cosLat = Math.Cos(s.Latitude);
        _x = s.Radius * cosLat * Math.Cos(s.Longitude);
        _y = s.Radius * cosLat * Math.Sin(s.Longitude);
        _z = s.Radius * Math.Sin(s.Latitude);
    }

    /// <summary>
    /// Length of the vector.
    /// </summary>
    public double Modulus() { return Math.Sqrt(Dot(this)); }
    /// <summary>
    /// Unit vector in the same direction.
    /// </summary>
    public Vector Unit() { return this / Modulus(); }
    /// <summary>
    /// Scalar product.
    /// </summary>
    public double Dot(Vector rhs) { return _x*rhs._x + _y*rhs._y + _z*rhs._z; }

    public static Vector operator+ (Vector lhs, Vector rhs)
        { return new Vector(lhs._x+rhs._x, lhs._y+rhs._y, lhs._z+rhs._z); }
    public static Vector operator- (Vector lhs, Vector rhs)
        { return new Vector(lhs._x-rhs._x, lhs._y-rhs._y, lhs._z-rhs._z); }
    public static Vector operator- (Vector v) { return new Vector(-v._x, -v._y, -v._z); }
    public static Vector operator* (Vector lhs, double rhs)
        { return new Vector(lhs._x*rhs, lhs._y*rhs, lhs._z*rhs); }
    /// <summary>
    /// Delegates to the vector-times-scalar form, so 2*v and v*2 give the same result.
    /// </summary>
    public static Vector operator* (double lhs, Vector rhs) { return rhs * lhs; }
    public static Vector operator/ (Vector lhs, double rhs)
        { return new Vector(lhs._x/rhs, lhs._y/rhs, lhs._z/rhs); }

    /// <summary>
    /// Components come out in x, y, z order, the order of the 3-element arrays the Sofa wrappers
    /// take, as Print's call to C2s relies on.
    /// </summary>
    public double[] ToArray() { return new[] { _x, _y, _z }; }
}
}
