namespace LorleNor.SofaJpl {
/// <summary>
/// Represents a position and velocity pair.
/// </summary>
public class PVVector {
    Vector _position, _velocity;

    public PVVector() : this(new Vector(), new Vector()) {}
    public PVVector(Vector position, Vector velocity) { _position = position; _velocity = velocity; }

    public Vector Position { get { return _position; } }
    public Vector Velocity { get { return _velocity; } }

    /// <summary>
    /// Return a new instance with both vectors reversed.
    /// </summary>
    public PVVector Negate() { return new PVVector(-_position, -_velocity); }
    /// <summary>
    /// Convert to [2,3] array: row 0 the position, row 1 the velocity.
    /// </summary>
    public double[,] ToArray() {
        var p = _position.ToArray();
        var v = _velocity.ToArray();
        return new double[,] { { p[0], p[1], p[2] }, { v[0], v[1], v[2] } };
    }

    public static PVVector operator+ (PVVector lhs, PVVector rhs)
        { return new PVVector(lhs._position + rhs._position, lhs._velocity + rhs._velocity); }
    public static PVVector operator- (PVVector lhs, PVVector rhs)
        { return new PVVector(lhs._position - rhs._position, lhs._velocity - rhs._velocity); }
    public static PVVector operator/ (PVVector lhs, double rhs)
        { return new PVVector(lhs._position / rhs, lhs._velocity / rhs); }
}
}
