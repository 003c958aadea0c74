/*
 * Checks star and solar-system body places against values worked out independently from the
 * straight-line ephemeris in TestEphemeris. Every test shares one ephemeris, built when the class
 * is first used, and one epoch 50 days past T0. Expected aberration, light deflection and light
 * time come from first-order closed forms, each compared within a tolerance sized to that
 * approximation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorleNor;
using LorleNor.SofaJpl;
using Xunit;
using static LorleNor.SofaJpl.JplEphemeris.Body;
using static TestEphemeris;

public class PlacesTests
{
	/// <summary>
	/// cLight is in km/day to match the ephemeris units, muOverC2 is the Sun's GM/c^2 in km, and
	/// radPerMas turns milliarcseconds into radians.
	/// </summary>
	const double cLight = 299792.458 * 86400, muOverC2 = 1.32712440041e11 / (299792.458 * 299792.458), radPerMas = Math.PI / 180 / 3600 / 1000;
	/// <summary>
	/// Make writes the header and ASCII data under the test output directory and converts them to
	/// the binary file loaded here.
	/// </summary>
	static readonly JplEphemeris eph = new JplEphemeris(Make(Path.Combine(AppContext.BaseDirectory, "ephemeris", nameof(PlacesTests)), "places"));
	/// <summary>
	/// 50 days past T0 lies inside the second 32-day record.
	/// </summary>
	static readonly double t = T0 + 50;
	static readonly JulianDate tdb = new JulianDate(t, 0);

	static double[] Minus(double[] p, double[] q)
	{
		// Component-wise p - q; q must be at least as long as p.
		return p.Select((x, k) => x - q[k]).ToArray();
	}

	static void AssertNear(double[] expected, double[] actual, double tolerance)
	{
		// Only the first three components are compared, each against the same absolute tolerance.
		for (int k = 0; k < 3; k++)
			Assert.Equal(expected[k], actual[k], tolerance);
	}

	[Fact]
	public void J7_HipparcosCatalogLookUp()
	{
		var catalog = new HipparcosCatalog();
		// The lookup ignores case, since the mixed-case name resolves.
		var entry = catalog.GetCatalogEntry("rigil KENTAURUS");
		Assert.Equal(71683, entry.CatalogNumber);
		Assert.Equal((219.92041034, -60.83514707), (entry.RightAscension, entry.Declination));
		Assert.Equal(742.12, entry.Parallax, 1e-4);
		Assert.Equal((-3678.19, 481.84), (Math.Round(entry.RightAscensionPM, 2), Math.Round(entry.DeclinationPM, 2)));
		Assert.Equal(71683, catalog.NameDictionary["Rigil Kentaurus"]);
		Assert.Same(entry, catalog.DataDictionary[71683]);
		Assert.Throws<KeyNotFoundException>(() => catalog.GetCatalogEntry("Proxima Centauri"));

		var star = catalog.GetStar("Rigil Kentaurus", eph);
		Assert.Equal("Rigil Kentaurus", star.Name);
		// Radial velocity is kept in km/day: -26.2 km/s times 86400 s/day.
		Assert.Equal(-26.2 * 86400, star.RadVel, 1e-6);
		Assert.Equal(219.92041034 * Math.PI / 180, star.RightAsc, 1e-14);
		// The catalogue epoch is J1991.25.
		Assert.Equal(1991.25, Sofa.Epj(star.CatalogEpoch.ToDouble(), 0), 1e-9);
		Assert.Equal(0.0, catalog.GetStar("SIRIUS", eph).RadVel);

		// The catalogue is loaded from the two VOTable files; its numbers must match the default
		// catalogue's, with eight names.
		var named = new HipparcosCatalog(Path.Combine(AppContext.BaseDirectory, "star_names.vot"), Path.Combine(AppContext.BaseDirectory, "star_cat.vot"), 8, 8);
		Assert.Equal(catalog.DataDictionary.Keys.OrderBy(k => k), named.DataDictionary.Keys.OrderBy(k => k));
		Assert.Equal(8, named.NameDictionary.Count);
	}

	[Fact]
	public void J8_HipparcosStarMovesByItsCatalogueRates()
	{
		var sirius = new HipparcosCatalog().GetStar("Sirius", eph);
		var p0 = sirius.Barycentric(sirius.CatalogEpoch).Position.ToArray();
		Sofa.P2s(p0, out double ra, out double dec, out double r);
		Assert.Equal(101.28854105 * Math.PI / 180, ra, 1e-14);
		Assert.Equal(-16.71314306 * Math.PI / 180, dec, 1e-14);
		// Distance is 1 au over the parallax in radians: 379.21 mas gives about 5.44e5 au.
		Assert.Equal(Au / (379.21 * radPerMas), r, 1e-6 * r);

		// Over a century the direction moves by the catalogue rate, toward the position angle of the motion.
		double pmRa = -546.01, pmDec = -1223.08, years = 100;
		var p1 = sirius.Barycentric(new JulianDate(sirius.CatalogEpoch.ToDouble(), years * 365.25)).Position.ToArray();
		// With linear space motion and no radial velocity, the separation after 100 years is atan
		// of the proper motion times the years. The motion is about 1339.4 mas/yr, so the
		// separation is about 6.49e-4 rad.
		Assert.Equal(Math.Atan(Math.Sqrt(pmRa * pmRa + pmDec * pmDec) * radPerMas * years), Sofa.Sepp(p0, p1), 1e-10);
		// Pap measures the position angle from north through east, so its expected value is
		// atan2(east rate, north rate).
		Assert.Equal(Math.Atan2(pmRa, pmDec), Sofa.Pap(p0, p1), 1e-6);
	}

	[Fact]
	public void J8_StarPlacesForAnObserver()
	{
		// Right ascension 6.0 is read as hours, since the expected direction below lies along 90
		// degrees; 100 mas is the parallax.
		var star = new Star(tdb, 6.0, 20.0, 100.0, 0, 0, 0, eph, "test");
		// d is 1 au over 100 mas, about 3.09e14 km (10 pc).
		double d = Au / (100.0 * radPerMas), dec = 20.0 * Math.PI / 180;
		double[] direction = { 0, Math.Cos(dec), Math.Sin(dec) }, earth = Barycentric(Earth, t), earthV = Barycentric(Earth, t, true);
		var astrometric = star.GeocentricAstrometric(tdb).ToArray();
		AssertNear(Minus(direction.Select(x => x * d).ToArray(), earth), astrometric, 1.0);
		AssertNear(Minus(direction.Select(x => x * d).ToArray(), Barycentric(Sun, t)), star.Heliocentric(tdb).Position.ToArray(), 1.0);
		// The star is fixed in space, so its velocity seen from the Earth is minus the Earth's.
		AssertNear(earthV.Select(x => -x).ToArray(), star.GeocentricGeometric(tdb).Velocity.ToArray(), 1e-9);

		// Aberration: the observer's velocity turns the direction by v/c sin(theta), to first order.
		var noDeflection = star.GeocentricApparent(tdb, false).ToArray();
		double v = Sofa.Pm(earthV) / cLight, theta = Sofa.Sepp(earthV, astrometric);
		Assert.Equal(v * Math.Sin(theta), Sofa.Sepp(astrometric, noDeflection), 1e-8);
		// Aberration tilts the direction toward the observer's velocity.
		Assert.True(Sofa.Sepp(earthV, noDeflection) < theta);

		// The Sun's deflection, only when asked for: 2(GM/c^2)/|E| tan(psi/2), psi the Sun-Earth-star elongation's supplement.
		var sunToEarth = Minus(earth, Barycentric(Sun, t));
		double psi = Sofa.Sepp(astrometric, sunToEarth), k = 2 * muOverC2 / Sofa.Pm(sunToEarth);
		var deflected = star.GeocentricApparent(tdb).ToArray();
		Assert.Equal(k * Math.Tan(psi / 2), Sofa.Sepp(deflected, noDeflection), 1e-3 * k);
		// Deflection pushes the image away from the Sun.
		Assert.True(Sofa.Sepp(deflected, sunToEarth) < Sofa.Sepp(noDeflection, sunToEarth));

		// An observer on the Earth adds its own place and velocity to the Earth's.
		var observer = new PVVector(new Vector(6378.0, 0, 0), new Vector(0, 40000.0, 0));
		var topocentric = Minus(astrometric, new[] { 6378.0, 0, 0 });
		AssertNear(topocentric, star.TopocentricAstrometric(tdb, observer.Position).ToArray(), 1e-3);
		AssertNear(topocentric, star.TopocentricGeometric(tdb, observer).Position.ToArray(), 1e-3);
		// A zero observer gives back the geocentric apparent place.
		AssertNear(deflected, star.TopocentricApparent(tdb, new PVVector()).ToArray(), 1e-3);
		var observerV = new[] { earthV[0], earthV[1] + 40000.0, earthV[2] };
		Assert.Equal(Sofa.Pm(observerV) / cLight * Math.Sin(Sofa.Sepp(observerV, topocentric)), Sofa.Sepp(topocentric, star.TopocentricApparent(tdb, observer, false).ToArray()), 1e-8);
	}

	[Fact]
	public void J9_SolarSystemBodyPlaces()
	{
		var mars = new JplBody(Mars, eph, 1e-12);
		Assert.Equal(("Mars", 3396.19f), (mars.Name, (float)mars.Radius));
		Assert.Equal(1737.4f, SolarSystemBody.BodyRadius("Moon"));
		EphemerisTests.AssertPV(Relative(Mars, Earth, t), Relative(Mars, Earth, t, true), mars.GeocentricGeometric(tdb));
		EphemerisTests.AssertPV(Relative(Mars, Sun, t), Relative(Mars, Sun, t, true), mars.Heliocentric(tdb));

		// Light time worked from the closed forms: the body is seen where it was when its light left.
		foreach (var body in new[] { mars, new JplBody(Sun, eph, 1e-12) })
		{
			// Each body's Name must match a JplEphemeris.Body name for this parse.
			var target = (JplEphemeris.Body)Enum.Parse(typeof(JplEphemeris.Body), body.Name);
			double tau = 0;
			// Each pass shrinks the error by about v/c, so five passes converge far past the
			// tolerance.
			for (int i = 0; i < 5; i++)
				tau = Sofa.Pm(Minus(Barycentric(target, t - tau), Barycentric(Earth, t))) / cLight;
			AssertNear(Minus(Barycentric(target, t - tau), Barycentric(Earth, t)), body.GeocentricAstrometric(tdb).ToArray(), 0.01);
		}

		var sun = new JplBody(Sun, eph, 1e-12);
		// The Sun does not deflect its own light, so the flag changes nothing for it.
		Assert.Equal(sun.GeocentricApparent(tdb, true).ToArray(), sun.GeocentricApparent(tdb, false).ToArray());
		Assert.NotEqual(mars.GeocentricApparent(tdb).ToArray(), mars.GeocentricApparent(tdb, false).ToArray());
		var earthV = Barycentric(Earth, t, true);
		var astrometric = mars.GeocentricAstrometric(tdb).ToArray();
		Assert.Equal(Sofa.Pm(earthV) / cLight * Math.Sin(Sofa.Sepp(earthV, astrometric)), Sofa.Sepp(astrometric, mars.GeocentricApparent(tdb, false).ToArray()), 1e-8);

		// The Sun's deflection of the light from Mars is SOFA's Ld, with |E| the Sun-observer distance in au.
		double[] e = Relative(Earth, Sun, t), q = Relative(Mars, Sun, t - Sofa.Pm(astrometric) / cLight), p = new double[3], p1 = new double[3];
		Sofa.Pn(astrometric, out _, p);
		Sofa.Pn(q, out _, q);
		Sofa.Pn(e, out double em, e);
		// Ld takes one solar mass and distance in au; its limiter is 0.
		Sofa.Ld(1, p, q, e, em / Au, 0, p1);
		double deflection = Sofa.Sepp(p, p1);
		Assert.Equal(deflection, Sofa.Sepp(mars.GeocentricApparent(tdb).ToArray(), mars.GeocentricApparent(tdb, false).ToArray()), 1e-3 * deflection);

		var earth = new JplBody(Earth, eph, 1e-12);
		var observer = new PVVector(new Vector(6378.0, 0, 0), new Vector());
		// The Earth seen from itself is the zero vector, and a topocentric place is minus the
		// observer's offset.
		Assert.Equal(new double[3], earth.GeocentricAstrometric(tdb).ToArray());
		Assert.Equal(new double[3], earth.GeocentricApparent(tdb).ToArray());
		Assert.Equal(new[] { -6378.0, 0, 0 }, earth.TopocentricAstrometric(tdb, observer.Position).ToArray());
		Assert.Equal(new[] { -6378.0, 0, 0 }, earth.TopocentricApparent(tdb, observer).ToArray());
		// The solar-system barycentre is rejected as a body.
		Assert.Throws<ArgumentOutOfRangeException>(() => new JplBody(SolarSysBary, eph, 1e-12));
	}
}
