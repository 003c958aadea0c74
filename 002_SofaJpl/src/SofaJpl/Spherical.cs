/*
 * Holds a longitude, a latitude and a radius, fixed by the constructor; Vector's Spherical
 * constructor reads all three to build Cartesian components.
 */
namespace LorleNor.SofaJpl {
/// <summary>
/// Represents spherical coordinates; angles in radians.
/// </summary>
public class Spherical {
    double _longitude, _latitude, _radius;

    /// <summary>
    /// Values are stored as given, with no range checks or normalisation of the angles.
    /// </summary>
    public Spherical(double longitude, double latitude, double radius)
        { _longitude = longitude; _latitude = latitude; _radius = radius; }

    public double Longitude { get { return _longitude; } }
    public double Latitude { get { return _latitude; } }
    public double Radius { get { return _radius; } }
}
}
