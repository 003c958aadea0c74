namespace LorleNor.SofaJpl {
/// <summary>
/// Represents an object computed from a JPL ephemeris.
/// </summary>
public class JplBody : SolarSystemBody {
	JplEphemeris.Body _body;

    /// <summary>
    /// Initialize given a body having a JPL ephemeris.
    /// </summary>
	public JplBody(JplEphemeris.Body body, JplEphemeris ephemeris, double accuracy) {
		if (body>JplEphemeris.Body.Sun) throw new System.ArgumentOutOfRangeException("body","must be an actual body");
		_body = body;
		Name = body.ToString();
        Ephemeris = ephemeris;
		IsSun = body == JplEphemeris.Body.Sun;
		IsEarth = body == JplEphemeris.Body.Earth;
		IsSolarSystemBody = true;
		Radius = BodyRadius(Name);
        Accuracy = accuracy;
	}

    /// <summary>
    /// Return the position and velocity of the body relative to the barycenter.
    /// </summary>
    /// <param name="tdb">TDB date and time</param>
    public override PVVector Barycentric(JulianDate tdb) {
        return Ephemeris.Barycentric(tdb,(int)_body);
    }

    /// <summary>
    /// Return the position and velocity of the body relative to the heliocenter.
    /// </summary>
    /// <param name="tdb">TDB date and time</param>
    public override PVVector Heliocentric(JulianDate tdb) {
        return Ephemeris.Heliocentric(tdb,(int)_body);
    }

    /// <summary>
    /// Return the position and velocity of the body relative to the geocenter.
    /// </summary>
    /// <param name="tdb">TDB date and time</param>
    public override PVVector GeocentricGeometric(JulianDate tdb) {
        return ((JplEphemeris)Ephemeris).Read(tdb,_body,JplEphemeris.Body.Earth);
    }
}
}
