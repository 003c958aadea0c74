namespace LorleNor.SofaJpl {
/// <summary>
/// Represents a celestial body whose place is computed from an ephemeris.
/// Positions are in km and velocities in km/day.
/// </summary>
public abstract class Body {
    /// <summary>
    /// Speed of light in km/day.
    /// </summary>
    protected const double cLight = 299792.458 * 86400;
    /// <summary>
    /// Heliocentric gravitational constant over the square of the speed of light, in km.
    /// </summary>
    protected const double muOverC2 = 1.32712440041e11 / (299792.458 * 299792.458);

    public string Name { get; protected set; }
    public Ephemeris Ephemeris { get; protected set; }
    public bool IsSun { get; protected set; }
    public bool IsEarth { get; protected set; }
    public bool IsSolarSystemBody { get; protected set; }
    /// <summary>
    /// Gets the radius in km.
    /// </summary>
    public double Radius { get; protected set; }

    public abstract PVVector Barycentric(JulianDate tdb);
    public abstract PVVector Heliocentric(JulianDate tdb);
    public abstract PVVector GeocentricGeometric(JulianDate tdb);
    public abstract Vector GeocentricAstrometric(JulianDate tdb);
    public abstract Vector GeocentricApparent(JulianDate tdb, bool deflect);
    public abstract Vector GeocentricApparent(JulianDate tdb);
    public abstract PVVector TopocentricGeometric(JulianDate tdb, PVVector observerPV);
    public abstract Vector TopocentricAstrometric(JulianDate tdb, Vector observerP);
    public abstract Vector TopocentricApparent(JulianDate tdb, PVVector observer, bool deflect);
    public abstract Vector TopocentricApparent(JulianDate tdb, PVVector observer);
}
}
