namespace LorleNor.SofaJpl {
public abstract class Ephemeris {
	
    double _kmPerAu = 1.495978707e+08; // exact, IAU 2012 Resolution B2

    /// <summary>
    /// Gets or sets value (in km) of one astronomical unit.
    /// </summary>
    public double KmPerAu {
        get { return _kmPerAu; }
        set { _kmPerAu = value; }
    }

    // Abstract methods.

    public abstract PVVector Barycentric(JulianDate tdb, int targetBody);
    public abstract PVVector Heliocentric(JulianDate tdb, int targetBody);
    public abstract PVVector Geocentric(JulianDate tdb, int targetBody);
    public abstract PVVector EarthBaryPV(JulianDate tdb);
    public abstract PVVector SunBaryPV(JulianDate tdb);
    public abstract override string ToString();
}
}
