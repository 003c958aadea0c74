using System;

namespace LorleNor.SofaJpl {
/// <summary>
/// Represents a star by its catalog parameters, which are immutable.
/// </summary>
public class Star : Body {
	public double MinimumParallax { get { return _minimumParallax; } }

    const double secondsPerDay = 1.0*24*60*60;
    const double daysPerJy = 365.25; // exact, IAU 2012 Resolution B2
    const double kmPerAu = 1.495978707e+08; // exact, IAU 2012 Resolution B2
    static readonly double _minimumParallax;

    JulianDate _epoch;
    double _ra, _dec, _raPM, _decPM, _parallax, _rv;

    static Star() {
        _minimumParallax = Angle.DmsToRad(0,0,1e-10);
    }

    /// <summary>
    /// Initializes star from its catalog parameters.
    /// </summary>
    /// <param name="catalogEpoch">catalog epoch</param>
    /// <param name="ra">right ascension in hours</param>
    /// <param name="dec">declination in degrees</param>
    /// <param name="parallax">parallax in milli-arcsec</param>
    /// <param name="pmRa">proper motion in RA in milli-arcsec per year</param>
    /// <param name="pmDec">proper motion in dec in milli-arcsec per year</param>
    /// <param name="radialVel">radial velocity in km/s</param>
	public Star(JulianDate catalogEpoch, double ra, double dec, double parallax,
        double pmRa, double pmDec, double radialVel, Ephemeris eph, string name) {
        _epoch = catalogEpoch;
        _ra = Angle.HoursToRadians(ra);
        _dec = Angle.DegreesToRadians(dec);
		_parallax = Angle.DmsToRad(0,0,parallax/1000.0);

        // mas/yr -> rad/day
        _raPM = Angle.DmsToRad(0,0,pmRa/1000)/daysPerJy;
        _decPM = Angle.DmsToRad(0,0,pmDec/1000)/daysPerJy;

        // km/s -> km/day
        _rv = radialVel * secondsPerDay;

        Name = name;
        this.Ephemeris = eph;
	}

    /// <summary>
    /// Gets the epoch of this star.
    /// </summary>
    public JulianDate CatalogEpoch { get { return _epoch; } }
    /// <summary>
    /// Gets the right ascension.
    /// </summary>
    public double RightAsc { get { return _ra; } }
    /// <summary>
    /// Gets the declination.
    /// </summary>
    public double Dec { get { return _dec; } }
    /// <summary>
    /// Gets the right ascension proper motion.
    /// </summary>
    public double RightAscPropMot { get { return _raPM; } }
    /// <summary>
    /// Gets the declination proper motion.
    /// </summary>
    public double DecPropMot { get { return _decPM; } }
    /// <summary>
    /// Gets the parallax.
    /// </summary>
    public double Para { get  { return _parallax; } }
    /// <summary>
    /// Gets the radial velocity.
    /// </summary>
    public double RadVel { get  { return _rv; } }

    /// <summary>
    /// Return barycentric position and velocity.
    /// </summary>
    /// <param name="tdb">TDB date and time</param>
	public override PVVector Barycentric(JulianDate tdb) { return starBarycentricPV(tdb); }
    /// <summary>
    /// Return heliocentric position and velocity.
    /// </summary>
    /// <param name="tdb">TDB date and time</param>
    public override PVVector Heliocentric(JulianDate tdb) {
        var starPV = Barycentric(tdb);
        var sunPV = Ephemeris.SunBaryPV(tdb);
        return starPV - sunPV;
    }
    public override PVVector GeocentricGeometric(JulianDate tdb) 
        { return starBarycentricPV(tdb) - Ephemeris.EarthBaryPV(tdb); }
    public override Vector GeocentricAstrometric(JulianDate tdb) 
        { return GeocentricGeometric(tdb).Position; }
    public override Vector GeocentricApparent(JulianDate tdb, bool deflect) {
        return apparentP(tdb,Ephemeris.EarthBaryPV(tdb),deflect);
    }
    public override Vector GeocentricApparent(JulianDate tdb) { return GeocentricApparent(tdb,true); }
    public override PVVector TopocentricGeometric(JulianDate tdb, PVVector observerPV) {
        return GeocentricGeometric(tdb) - observerPV;
    }
    public override Vector TopocentricAstrometric(JulianDate tdb, Vector observerP) {
        return TopocentricGeometric(tdb,new PVVector(observerP,new Vector())).Position;
    }
    public override Vector TopocentricApparent(JulianDate tdb, PVVector observer, bool deflect) {
        return apparentP(tdb,Ephemeris.EarthBaryPV(tdb)+observer,deflect);
    }
    public override Vector TopocentricApparent(JulianDate tdb, PVVector observer) {
        return TopocentricApparent(tdb,observer,true);
    }

    PVVector starBarycentricPV(JulianDate tdb) {
        // Direction
        double raPara;
        if (Para >= MinimumParallax) raPara = Para; else raPara = _minimumParallax;
        raPara = raPara / kmPerAu;
        var  P0 = new Vector(new Spherical(RightAsc,Dec,1));
        double sinRa = Math.Sin(RightAsc), cosRa = Math.Cos(RightAsc);
        double sinDec = Math.Sin(Dec), cosDec = Math.Cos(Dec);
        var dPdRa = new Vector(-sinRa,cosRa,0);
        var dPdDec = new Vector(-sinDec*cosRa,-sinDec*sinRa,cosDec);
        var V = (RightAscPropMot * dPdRa + DecPropMot * dPdDec) / raPara + RadVel * P0;
        // Position at TDB date
        double dt  = new Duration(tdb-CatalogEpoch).ToDays();
        return new PVVector(P0/raPara + V*dt,V);
    }

    Vector apparentP(JulianDate tdb, PVVector observer, bool deflect) {
        var earthToStar = starBarycentricPV(tdb).Position - observer.Position;
        var sunToEarth = observer.Position - Ephemeris.SunBaryPV(tdb).Position;
        var earthToStarUnit = earthToStar.Unit();
        var sunToEarthUnit = sunToEarth.Unit();
        Vector deflectedDir;
        if (deflect) {
            var deflection 
                = 2 * muOverC2 / sunToEarth.Modulus()
                  * (sunToEarthUnit - earthToStarUnit.Dot(sunToEarthUnit)*earthToStarUnit)
                  / (1 + earthToStarUnit.Dot(sunToEarthUnit));
            deflectedDir = earthToStarUnit + deflection;
        } else {
            deflectedDir = earthToStarUnit;
        }
        var bVelocity = observer.Velocity / cLight;
        double v2 = bVelocity.Modulus();
        var dot = 1 + deflectedDir.Dot(bVelocity);
        var earthToStarUnitApparent = ((Math.Sqrt(1-v2*v2)*deflectedDir
            + (1 + deflectedDir.Dot(bVelocity)/(1+Math.Sqrt(1-v2*v2))) * bVelocity) / dot);
        return earthToStar.Modulus() * (earthToStarUnitApparent.Unit());
    }
}
}
