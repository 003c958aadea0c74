/*
 * Computes where a solar system body appears from the Earth's center or from an observer offset
 * from it, using ephemeris positions. astrometricPlace runs a light-time loop that re-evaluates
 * the body at earlier times until the observer-to-body vector settles, and apparentPlace uses its
 * result and out vectors to add Sun deflection and aberration. For the Earth itself the public
 * methods return zero or the negated observer offset. A static table gives body radii by name.
 */
using System;
using System.Collections.Generic;

namespace LorleNor.SofaJpl {
/// <summary>
/// Represents an object in the solar system with an associated ephemeris.
/// </summary>
public abstract class SolarSystemBody : Body {
    /// <summary>
    /// Passes allowed in the light-time loop before astrometricPlace throws.
    /// </summary>
    const int MAX_ITERATIONS = 10;
	static Dictionary<string,float> _radius;

	static SolarSystemBody() {
	    _radius = new Dictionary<string,float>(11);
        _radius.Add("Mercury",2439.7f);
        _radius.Add("Venus",6051.8f);
        _radius.Add("Earth",6378.14f);
        _radius.Add("Mars",3396.19f);
        _radius.Add("Jupiter",71492f);
        _radius.Add("Saturn",60268f);
        _radius.Add("Uranus",25559f);
        _radius.Add("Neptune",24764f);
        _radius.Add("Pluto",1195f);
        _radius.Add("Moon",1737.4f);
        _radius.Add("Sun",696000f);
	}

    /// <summary>
    /// Relative tolerance: the loop stops once the change in the observer-to-body vector, divided
    /// by its length, falls below this.
    /// </summary>
    double _accuracy;

    /// <summary>
    /// Gets or sets the accuracy to be used in iteratively computing light time.
    /// </summary>
    public double Accuracy {
        get { return _accuracy; }
        set { _accuracy = value; }
    }

    public override Vector GeocentricAstrometric(JulianDate tdb) {
        if (IsEarth) return new Vector();
        Vector E,Q;
        return astrometricPlace(tdb,new Vector(),out E,out Q,true);
    }
    public override Vector GeocentricApparent(JulianDate tdb, bool deflect) {
        if (IsEarth) return new Vector();
        return apparentPlace(tdb,new PVVector(),deflect,true);
    }
    public override Vector GeocentricApparent(JulianDate tdb) { return GeocentricApparent(tdb,true); }

    public override PVVector TopocentricGeometric(JulianDate tdb, PVVector observerPV) {
        return GeocentricGeometric(tdb) - observerPV;
    }
    public override Vector TopocentricAstrometric(JulianDate tdb, Vector observerP) {
        if (IsEarth) return -observerP;
        Vector E,Q;
        return astrometricPlace(tdb,observerP,out E,out Q,true);
    }
    public override Vector TopocentricApparent(JulianDate tdb, PVVector observer, bool deflect) {
        if (IsEarth) return -observer.Position;
        return apparentPlace(tdb,observer,deflect,true);
    }
    public override Vector TopocentricApparent(JulianDate tdb, PVVector observer) {
        return TopocentricApparent(tdb,observer,true);
    }

    /// <summary>
    /// Gets the radius (in km) of the named solar system body.
    /// </summary>
    /// <param name="name">name of the body</param>
    public static float BodyRadius(string name) {
        // Names outside the table throw KeyNotFoundException from the dictionary indexer.
        return _radius[name];
    }

    /// <summary>
    /// Returns the vector from observer to body at the retarded time; E receives the
    /// Sun-to-observer vector and Q the body's heliocentric position at the same time as that
    /// result.
    /// </summary>
    Vector astrometricPlace(JulianDate tdb, Vector observer, out Vector E, out Vector Q, bool retard) {
        var observerBP = Ephemeris.EarthBaryPV(tdb).Position + observer;
        var sunBP = Ephemeris.SunBaryPV(tdb).Position;
        E = observerBP - sunBP;
        var rE = E.Modulus();
        var lightTime = new Duration(0);
        var lastStarToEarth = new Vector();
        var starToEarth = new Vector();
        double starToEarthModulus;
        Q = Heliocentric(tdb).Position;
        var P = Barycentric(tdb).Position;
        int i;
        for (i=1; i<=MAX_ITERATIONS; i++) {
            starToEarth = P - observerBP;
            starToEarthModulus = starToEarth.Modulus();
            // See whether computation has converged
            if (i!=1 && new Vector(starToEarth - lastStarToEarth).Modulus() / starToEarthModulus < Accuracy) break;
            // The Sun, or a call with retard false, uses plain distance over cLight; otherwise the
            // logarithmic term adds the delay of light passing the Sun, with rE and rQ the
            // Sun-to-observer and Sun-to-body distances.
            if (IsSun || !retard) {
                lightTime = new Duration(starToEarthModulus/cLight);
            } else {
                var rQ = Q.Modulus();
                lightTime = new Duration((starToEarthModulus
                               + 2 * muOverC2 * Math.Log((rE+starToEarthModulus+rQ)/(rE-starToEarthModulus+rQ)))
                               / cLight);
            }
            // Only the body is moved back by lightTime while the observer stays at tdb; since the
            // first pass never tests convergence, at least two passes run.
            Q = Heliocentric(tdb-lightTime).Position;
            P = Barycentric(tdb-lightTime).Position;
            lastStarToEarth = starToEarth;
        }
        if (i>MAX_ITERATIONS) throw new Exception("light time loop failed to converge");
        return starToEarth;
    }

    Vector apparentPlace(JulianDate tdb, PVVector observerPV, bool deflect, bool retard) {
        Vector E,Q;
        var starToEarth = astrometricPlace(tdb,observerPV.Position,out E,out Q,retard);
        // Apparent direction in the absence of observer velocity
        var unitBodyToEarth = E.Unit();
        var unitStarToEarth = starToEarth.Unit();
        var unitBodyToSun = Q.Unit();
        Vector deflectedStarToEarth;
        var dContext = 2 * muOverC2;
        // The Sun cannot bend its own light, so its direction passes through unchanged.
        if (IsSun || !deflect) {
            deflectedStarToEarth = unitStarToEarth;
        } else {
            deflectedStarToEarth = unitStarToEarth + dContext/E.Modulus()*(
                unitStarToEarth.Dot(unitBodyToSun) * unitBodyToEarth -
                    unitBodyToEarth.Dot(unitStarToEarth) * unitBodyToSun)
                / (1+unitBodyToSun.Dot(unitBodyToEarth))
            ;
        }

        // Stellar aberration from Urban & Seidelmann (UASD) p. 221
        var vEB = Ephemeris.EarthBaryPV(tdb)+observerPV;
        var bVelocity = vEB.Velocity / cLight;
        // Holds beta = |v|/c, not its square; the following lines square it as v2*v2.
        double v2 = bVelocity.Modulus();
        var dot = 1 + deflectedStarToEarth.Dot(bVelocity);
        // Relativistic aberration: (sqrt(1-beta^2)*p + (1 +
        // p·beta/(1+sqrt(1-beta^2)))*beta)/(1+p·beta), with p the deflected unit direction.
        var unitApparentStarToEarth = ((Math.Sqrt(1-v2*v2)*deflectedStarToEarth
            + (1 + deflectedStarToEarth.Dot(bVelocity)/(1+Math.Sqrt(1-v2*v2))) * bVelocity) / dot);
        // Renormalizes the direction and scales it by the astrometric distance, so only the
        // direction differs from the astrometric result.
        return starToEarth.Modulus() * unitApparentStarToEarth.Unit();
    }
}
}
