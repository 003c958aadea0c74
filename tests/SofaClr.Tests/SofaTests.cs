/*
 * xUnit tests of the Sofa wrapper class, grouped by topic. Each test calls wrappers with fixed
 * inputs and compares outputs through Near, or compares two routes to the same quantity. Many
 * results feed the next call: Starpv into Pvstar, Fk52h into H2fk5, Eceq06 into Eqec06, G2icrs
 * into Icrs2g, and Atioq into Atoiq. A fault in the first call of such a chain therefore also
 * shows up in the later assertions. The last test checks that arrays of the wrong shape throw
 * ArgumentException.
 */
using System;
using LorleNor;
using Xunit;

// Expected values are SOFA's (and ERFA's) published test cases, or two routines that must agree.
public class SofaTests
{
	/// <summary>
	/// Fixed first part of many two-part dates below, e.g. Dj00 plus 50123.9999. Cal2jd and Epj2jd
	/// return it as their first part, as checked in C3.
	/// </summary>
	const double Dj00 = 2400000.5;

	/// <summary>
	/// Three deflecting bodies for Ldn, Atciqn and Aticqn. Each call builds a fresh array, so no
	/// call sees another's data. Each pv holds position then velocity, six values to match the
	/// ByValArray size of SofaLDBody.pv.
	/// </summary>
	static SofaLDBody[] Bodies()
	{
		return new[]
		{
			new SofaLDBody { bm = 0.00028574, dl = 3e-10, pv = new[] { -7.81014427, -5.60956681, -1.98079819, 0.0030723249, -0.00406995477, -0.00181335842 } },
			new SofaLDBody { bm = 0.00095435, dl = 3e-9, pv = new[] { 0.738098796, 4.63658692, 1.9693136, -0.00755816922, 0.00126913722, 0.000727999001 } },
			new SofaLDBody { bm = 1.0, dl = 6e-6, pv = new[] { -0.000712174377, -0.00230478303, -0.00105865966, 6.29235213e-6, -3.30888387e-7, -2.96486623e-7 } }
		};
	}

	static void Near(double expected, double actual, double tolerance)
	{
		// Passes when expected and actual differ by at most tolerance, so each tolerance sets how
		// closely a value must agree.
		Assert.Equal(expected, actual, tolerance);
	}

	[Fact]
	public void C1_AnglesSplitJoinNormalize()
	{
		// One four-element array is reused. Each expected array below fills all four slots, so
		// each assertion checks only the latest call's output.
		var f = new int[4];
		// The first argument is the number of decimal places returned in the last slot. With 4,
		// the last slot counts units of 0.0001 of an arcsecond, hence 9706.
		Sofa.A2af(4, 2.345, out char s, f);
		Assert.Equal('+', s);
		Assert.Equal(new[] { 134, 21, 30, 9706 }, f);
		Sofa.A2tf(4, -3.01234, out s, f);
		Assert.Equal('-', s);
		Assert.Equal(new[] { 11, 30, 22, 6484 }, f);
		Sofa.D2tf(4, -0.987654321, out s, f);
		Assert.Equal('-', s);
		Assert.Equal(new[] { 23, 42, 13, 3333 }, f);

		// Status 0 means every part was accepted as in range.
		Assert.Equal(0, Sofa.Af2a('-', 45, 13, 27.2, out double a));
		Near(-0.7893115794313644842, a, 1e-12);
		Assert.Equal(0, Sofa.Tf2a('+', 4, 58, 20.2, out a));
		Near(1.301739278189537429, a, 1e-12);
		// Any sign character other than '-' counts as positive, so a space gives a positive
		// result.
		Assert.Equal(0, Sofa.Tf2d(' ', 23, 55, 10.9, out a));
		Near(0.9966539351851851852, a, 1e-12);
		// Anp maps into 0..2π, so -0.1 becomes 2π−0.1. Anpm maps into ±π, so -4.0 becomes 2π−4.0.
		Near(6.183185307179586477, Sofa.Anp(-0.1), 1e-12);
		Near(2.283185307179586477, Sofa.Anpm(-4.0), 1e-12);
	}

	[Fact]
	public void C2_AstromContextMarshalsEveryField()
	{
		// The fields read back span the whole sequential layout, from pmt through every array to
		// refb. A size or order mismatch in any earlier field would show up as a wrong value in
		// the later ones.
		var astrom = new SofaAstrom();
		Sofa.Apco(2456384.5, 0.970031644, new[,] { { -0.974170438, -0.211520082, -0.0917583024 }, { 0.00364365824, -0.0154287319, -0.00668922024 } },
			new[] { -0.973458265, -0.209215307, -0.0906996477 }, 0.0013122272, -2.92808623e-5, 3.05749468e-8, 3.14540971, -0.527800806, -1.2345856, 2738.0,
			2.47230737e-7, 1.82640464e-6, -3.01974337e-11, 0.000201418779, -2.36140831e-7, astrom);
		Near(13.25248468622587269, astrom.pmt, 1e-11);
		Near(-0.9741827110630322720, astrom.eb[0], 1e-12);
		Near(-0.09075578152243272599, astrom.eh[2], 1e-12);
		Near(0.9998233241709957653, astrom.em, 1e-12);
		Near(-0.3863338994288951082e-4, astrom.v[2], 1e-16);
		// bpn is stored row by row, so index 2 is row 0, column 2.
		Near(-0.1312227200895260194e-2, astrom.bpn[2], 1e-12);
		// Index 6 is row 2, column 0, the transposed position of index 2.
		Near(0.1312227200000000000e-2, astrom.bpn[6], 1e-12);
		Near(-0.5278008060295995734, astrom.along, 1e-12);
		Near(0.1453347595780646207e-5, astrom.ypl, 1e-17);
		Near(0.3299123514971474711, astrom.cphi, 1e-12);
		Near(2.617608903970400427, astrom.eral, 1e-12);
		Near(-2.36140831e-7, astrom.refb, 1e-18);
	}

	[Fact]
	public void C2_CatalogToObservedAndBack()
	{
		var astrom = new SofaAstrom();
		// Apci13 fills astrom for this date. Atciq then uses that context, while Atci13 takes the
		// date itself, so the two results must agree to 1e-12.
		Sofa.Apci13(2456165.5, 0.401182685, astrom, out double eo);
		Near(-0.002900618712657375647, eo, 1e-14);
		Sofa.Atciq(2.71, 0.174, 1e-5, 5e-6, 0.1, 55.0, astrom, out double ri, out double di);
		Sofa.Atci13(2.71, 0.174, 1e-5, 5e-6, 0.1, 55.0, 2456165.5, 0.401182685, out double ri13, out double di13, out eo);
		Near(2.710121572968696744, ri, 1e-12);
		Near(0.1729371367219539137, di, 1e-12);
		Near(ri, ri13, 1e-12);
		Near(di, di13, 1e-12);

		// Same star with the three bodies deflecting light. The count 3 must match the length of
		// Bodies().
		Sofa.Atciqn(2.71, 0.174, 1e-5, 5e-6, 0.1, 55.0, astrom, 3, Bodies(), out ri, out di);
		Near(2.710122008104983335, ri, 1e-12);
		Near(0.1729371916492767821, di, 1e-12);
		// Aticqn runs from CIRS back to ICRS with the same bodies; the expected result lies close
		// to the catalogue place 2.71, 0.174 used above.
		Sofa.Aticqn(2.709994899247599271, 0.1728740720983623469, astrom, 3, Bodies(), out double rc, out double dc);
		Near(2.709999575033027333, rc, 1e-12);
		Near(0.1739999656316469990, dc, 1e-12);
		var sn = new double[3];
		Sofa.Ldn(Bodies(), new[] { -0.974170437, -0.2115201, -0.0917583114 }, new[] { -0.763276255, -0.608633767, -0.216735543 }, sn);
		Near(-0.7632762579693333866, sn[0], 1e-12);
		Near(-0.2167355420646328159, sn[2], 1e-12);

		// Refco's outputs are checked on their own. Apio below is given its own refraction
		// constants, not these, and it overwrites the site-dependent fields that Apci13 put in
		// astrom.
		Sofa.Refco(800.0, 10.0, 0.9, 0.4, out double refa, out double refb);
		Near(0.2264949956241415009e-3, refa, 1e-15);
		Near(-0.2598658261729343970e-6, refb, 1e-18);
		Sofa.Apio(-3.01974337e-11, 3.14540971, -0.527800806, -1.2345856, 2738.0, 2.47230737e-7, 1.82640464e-6, 0.000201418779, -2.36140831e-7, astrom);
		Near(0.5135843661699913529e-6, astrom.diurab, 1e-12);
		// Gives observed azimuth, zenith distance, hour angle, declination and right ascension,
		// which feed the two inversions below.
		Sofa.Atioq(2.710121572969038991, 0.1729371367218230438, astrom, out double aob, out double zob, out double hob, out double dob, out double rob);
		// Atoiq inverts Atioq to within its refraction model (SOFA's own cases differ by 5e-8 rad).
		Sofa.Atoiq("R", rob, dob, astrom, out ri, out di);
		Near(2.710121572969038991, ri, 1e-7);
		Near(0.1729371367218230438, di, 1e-7);
		// Inverting from azimuth and zenith distance must land within 1e-10 of the RA/Dec
		// inversion, far tighter than either matches the input.
		Sofa.Atoiq("A", aob, zob, astrom, out double ria, out double dia);
		Near(ri, ria, 1e-10);
		Near(di, dia, 1e-10);
	}

	[Fact]
	public void C3_CalendarsAndEpochs()
	{
		// Status 0 for a valid date. The result comes in two parts, with Dj00 fixed as the first.
		Assert.Equal(0, Sofa.Cal2jd(2003, 6, 1, out double djm0, out double djm));
		Assert.Equal(Dj00, djm0);
		Assert.Equal(52791.0, djm);
		Assert.Equal(0, Sofa.Jd2cal(Dj00, 50123.9999, out int iy, out int im, out int id, out double fd));
		Assert.Equal((1996, 2, 10), (iy, im, id));
		Near(0.9999, fd, 1e-7);
		var ymdf = new int[4];
		// Four decimals of the day fraction come back as the fourth element, so 0.9999 becomes
		// 9999.
		Assert.Equal(0, Sofa.Jdcalf(4, Dj00, 50123.9999, ymdf));
		Assert.Equal(new[] { 1996, 2, 10, 9999 }, ymdf);

		// Besselian and Julian epochs. Epb and Epj turn two-part dates into epochs, and Epb2jd and
		// Epj2jd turn epochs back into two-part dates.
		Near(1982.418424159278580, Sofa.Epb(2415019.8135, 30103.18648), 1e-12);
		Sofa.Epb2jd(1957.3, out djm0, out djm);
		Near(35948.1915101513, djm, 1e-9);
		Near(1979.760438056125941, Sofa.Epj(2451545, -7392.5), 1e-12);
		Sofa.Epj2jd(1996.8, out djm0, out djm);
		Assert.Equal(Dj00, djm0);
		Near(50375.7, djm, 1e-9);
	}

	[Fact]
	public void C4_EarthAndPlanetEphemerides()
	{
		double[,] pvh = new double[2, 3], pvb = new double[2, 3];
		// Fills Earth's heliocentric and barycentric position and velocity, row 0 position and row
		// 1 velocity.
		Assert.Equal(0, Sofa.Epv00(Dj00, 53411.52501161, pvh, pvb));
		Near(-0.7757238809297706813, pvh[0, 0], 1e-14);
		Near(-0.5407569418065039061e-2, pvh[1, 2], 1e-15);
		Near(-0.5404773180966231279e-2, pvb[1, 2], 1e-15);

		var pv = new double[2, 3];
		Assert.Equal(0, Sofa.Plan94(Dj00, 43999.9, 1, pv));
		Near(0.2945293959257430832, pv[0, 0], 1e-11);
		Near(0.8929809783898904786e-2, pv[1, 2], 1e-11);
		// Planet number 10 is outside Plan94's range, so it returns status -1.
		Assert.Equal(-1, Sofa.Plan94(Dj00, 1e6, 10, pv));
	}

	[Fact]
	public void C5_CatalogueConversionsAndSpaceMotion()
	{
		// Moves catalogue data from one two-part date to another. Status 0 means no warning was
		// raised.
		Assert.Equal(0, Sofa.Starpm(0.01686756, -1.093989828, -1.78323516e-5, 2.336024047e-6, 0.74723, -21.6, Dj00, 50083.0, Dj00, 53736.0,
			out double ra, out double dec, out double pmr, out double pmd, out double px, out double rv));
		Near(0.01668919069414256149, ra, 1e-13);
		Near(-1.093966454217127897, dec, 1e-13);
		Near(-21.59905170476417175, rv, 1e-11);

		var pv = new double[2, 3];
		// Starpv followed by Pvstar is a round trip, so Pvstar must give back the Starpv inputs.
		Assert.Equal(0, Sofa.Starpv(0.01686756, -1.093989828, -1.78323516e-5, 2.336024047e-6, 0.74723, -21.6, pv));
		Near(126668.5912743160601, pv[0, 0], 1e-10);
		Near(0.1189353714588109341e-1, pv[1, 2], 1e-13);
		Assert.Equal(0, Sofa.Pvstar(pv, out ra, out dec, out pmr, out pmd, out px, out rv));
		Near(0.01686756, ra, 1e-12);
		Near(2.336024047e-6, pmd, 1e-16);
		Near(-21.6, rv, 1e-9);

		// Fk52h followed by H2fk5 must recover the FK5 inputs.
		Sofa.Fk52h(1.76779433, -0.2917517103, -1.91851572e-7, -5.8468475e-6, 0.379210, -7.6, out double rh, out double dh, out double drh, out double ddh, out double pxh, out double rvh);
		Near(1.767794226299947632, rh, 1e-14);
		Near(-0.1961874125605721270e-6, drh, 1e-19);
		Sofa.H2fk5(rh, dh, drh, ddh, pxh, rvh, out double r5, out double d5, out double dr5, out double dd5, out double px5, out double rv5);
		Near(1.76779433, r5, 1e-12);
		Near(-5.8468475e-6, dd5, 1e-15);
		// The zero-proper-motion forms take a two-part date. Hfk5z also returns the proper motion
		// implied by the frame rotation.
		Sofa.Fk5hz(1.76779433, -0.2917517103, Dj00, 54479.0, out rh, out dh);
		Near(-0.2917516001679884419, dh, 1e-12);
		Sofa.Hfk5z(1.767794352, -0.2917512594, Dj00, 54479.0, out r5, out d5, out dr5, out dd5);
		Near(0.4335890983539243029e-8, dr5, 1e-22);
		double[,] r5h = new double[3, 3];
		var s5h = new double[3];
		// Fills the FK5-to-Hipparcos rotation matrix and spin vector.
		Sofa.Fk5hip(r5h, s5h);
		Near(0.1110223351022919694e-6, r5h[0, 1], 1e-17);
		Near(0.3393695767766751955e-8, s5h[2], 1e-17);
	}

	[Fact]
	public void C6_EclipticCoordinates()
	{
		Sofa.Eceq06(2456165.5, 0.401182685, 5.1, -0.9, out double dr, out double dd);
		Near(5.533459733613627767, dr, 1e-14);
		Near(-1.246542932554480576, dd, 1e-14);
		// Feeding Eceq06's output into Eqec06 for the same date must recover 5.1 and -0.9.
		Sofa.Eqec06(2456165.5, 0.401182685, dr, dd, out double dl, out double db);
		Near(5.1, dl, 1e-12);
		Near(-0.9, db, 1e-12);
		var rm = new double[3, 3];
		Sofa.Ecm06(2456165.5, 0.401182685, rm);
		Near(0.3977487611849338124, rm[1, 2], 1e-14);

		Sofa.Lteceq(2500.0, 1.5, 0.6, out dr, out dd);
		Near(1.275156021861921167, dr, 1e-14);
		Near(0.9966573543519204791, dd, 1e-14);
		// Lteqec inverts Lteceq for the same epoch.
		Sofa.Lteqec(2500.0, dr, dd, out dl, out db);
		Near(1.5, dl, 1e-12);
		Sofa.Ltecm(-3000.0, rm);
		Near(0.8530575738617682284, rm[0, 1], 1e-14);
	}

	[Fact]
	public void C7_FundamentalArguments()
	{
		// Each fundamental-argument function takes one double and returns one, so method groups
		// convert to Func<double, double>. One loop then runs all fourteen at 0.80.
		var cases = new (Func<double, double> f, double value)[]
		{
			(Sofa.Fad03, 1.946709205396925672), (Sofa.Fae03, 1.744713738913081846), (Sofa.Faf03, 0.2597711366745499518),
			(Sofa.Faju03, 5.275711665202481138), (Sofa.Fal03, 5.132369751108684150), (Sofa.Falp03, 6.226797973505507345),
			(Sofa.Fama03, 3.275506840277781492), (Sofa.Fame03, 5.417338184297289661), (Sofa.Fane03, 2.079343830860413523),
			(Sofa.Faom03, -5.973618440951302183), (Sofa.Fapa03, 0.1950884762240000000e-1), (Sofa.Fasa03, 5.371574539440827046),
			(Sofa.Faur03, 5.180636450180413523), (Sofa.Fave03, 3.424900460533758000)
		};
		foreach (var c in cases)
			Near(c.value, c.f(0.80), 1e-12);
	}

	[Fact]
	public void C8_GalacticCoordinates()
	{
		// G2icrs followed by Icrs2g must return the galactic input.
		Sofa.G2icrs(5.5850536063818546461558105, -0.7853981633974483096156608, out double dr, out double dd);
		Near(5.9338074302227188048671, dr, 1e-14);
		Near(-1.1784870613579944551541, dd, 1e-14);
		Sofa.Icrs2g(dr, dd, out double dl, out double db);
		Near(5.5850536063818546461558, dl, 1e-14);
		Near(-0.7853981633974483096157, db, 1e-14);
	}

	[Fact]
	public void C9_GeodeticAndGeocentric()
	{
		// Eform gives the equatorial radius in metres and the flattening. Gd2gce, given that a and
		// f, must build exactly the same vector as Gd2gc with the named ellipsoid.
		Assert.Equal(0, Sofa.Eform(Sofa.Ellipsoid.WGS84, out double a, out double f));
		Assert.Equal(6378137.0, a);
		Near(0.3352810664747480720e-2, f, 1e-18);
		var xyz = new double[3];
		Assert.Equal(0, Sofa.Gd2gc(Sofa.Ellipsoid.WGS84, 3.1, -0.5, 2500.0, xyz));
		Near(-5599000.5577049947, xyz[0], 1e-7);
		Near(233011.67223479203, xyz[1], 1e-7);
		Near(-3040909.4706983363, xyz[2], 1e-7);
		var xyze = new double[3];
		Assert.Equal(0, Sofa.Gd2gce(a, f, 3.1, -0.5, 2500.0, xyze));
		Assert.Equal(xyz, xyze);

		Assert.Equal(0, Sofa.Gc2gd(Sofa.Ellipsoid.WGS84, new[] { 2e6, 3e6, 5.244e6 }, out double e, out double p, out double h));
		Near(0.9827937232473290680, e, 1e-14);
		Near(0.97160184819075459, p, 1e-14);
		Near(331.4172461426059892, h, 1e-8);
		// Gc2gde on the vector built from 3.1, -0.5 and 2500 must recover those three inputs.
		Assert.Equal(0, Sofa.Gc2gde(a, f, xyz, out e, out p, out h));
		Near(3.1, e, 1e-14);
		Near(-0.5, p, 1e-14);
		Near(2500.0, h, 1e-6);
	}

	[Fact]
	public void C10_BiasPrecessionNutationPolarMotion()
	{
		double[,] rb = new double[3, 3], rp = new double[3, 3], rbp = new double[3, 3];
		// Fills the bias, precession and combined bias-precession matrices.
		Sofa.Bp00(Dj00, 50123.9999, rb, rp, rbp);
		Near(-0.7078279744199196626e-7, rb[0, 1], 1e-16);
		Near(0.8695405883617884705e-3, rbp[0, 1], 1e-14);

		double[,] rn = new double[3, 3], rbpn = new double[3, 3];
		Sofa.Pn00a(Dj00, 53736.0, out double dpsi, out double deps, out double epsa, rb, rp, rbp, rn, rbpn);
		Near(0.4090791789404229916, epsa, 1e-12);
		Near(-0.1332881761240011763e-2, rbpn[0, 1], 1e-14);
		// Pn00a uses this nutation model, so dpsi must match exactly.
		Sofa.Nut00a(Dj00, 53736.0, out double dpsi00, out double deps00);
		Assert.Equal(dpsi, dpsi00);
		// X and Y are taken straight from the third row of the matrix, so exact equality with
		// rbpn[2,0] and rbpn[2,1] holds.
		Sofa.Bpn2xy(rbpn, out double x, out double y);
		Assert.Equal(rbpn[2, 0], x);
		Assert.Equal(rbpn[2, 1], y);

		// C2t06a is C2i06a, then the Earth rotation angle, then polar motion.
		double tt = 53736.0, xp = 2.55060238e-7, yp = 1.860359247e-6;
		double[,] rc2t = new double[3, 3], rc2i = new double[3, 3], rpom = new double[3, 3], rc2tcio = new double[3, 3];
		// The single-call route, built again step by step below.
		Sofa.C2t06a(Dj00, tt, Dj00, tt, xp, yp, rc2t);
		Near(0.9834769806938592296, rc2t[0, 1], 1e-12);
		Near(0.5773474024748545878e-3, rc2t[2, 0], 1e-12);
		Sofa.C2i06a(Dj00, tt, rc2i);
		// Sp00 supplies the TIO locator that Pom00 needs for the polar-motion matrix.
		Sofa.Pom00(xp, yp, Sofa.Sp00(Dj00, tt), rpom);
		Sofa.C2tcio(rc2i, Sofa.Era00(Dj00, tt), rpom, rc2tcio);
		// The two routes must agree element by element to 1e-15.
		for (int i = 0; i < 3; i++)
			for (int j = 0; j < 3; j++)
				Near(rc2t[i, j], rc2tcio[i, j], 1e-15);

		var rmatn = new double[3, 3];
		// Num06a is compared with Numat built from Obl06 and Nut06a for the same date.
		Sofa.Num06a(Dj00, tt, rmatn);
		Near(0.4063236803101479770e-4, rmatn[2, 1], 1e-12);
		Sofa.Nut06a(Dj00, tt, out dpsi, out deps);
		var numat = new double[3, 3];
		Sofa.Numat(Sofa.Obl06(Dj00, tt), dpsi, deps, numat);
		Near(rmatn[2, 1], numat[2, 1], 1e-15);
	}

	[Fact]
	public void C11_EarthRotationAndSiderealTime()
	{
		Near(0.4022837240028158102, Sofa.Era00(Dj00, 54388.0), 1e-12);
		Near(1.754174971870091203, Sofa.Gmst06(Dj00, 53736.0, Dj00, 53736.0), 1e-12);
		double gst = Sofa.Gst06a(Dj00, 53736.0, Dj00, 53736.0);
		Near(1.754166137675019159, gst, 1e-12);
		// Greenwich sidereal time equals the Earth rotation angle minus the equation of the
		// origins, normalised with Anp.
		Near(gst, Sofa.Anp(Sofa.Era00(Dj00, 53736.0) - Sofa.Eo06a(Dj00, 53736.0)), 1e-14);
		Near(-0.8834195072043790156e-5, Sofa.Ee06a(Dj00, 53736.0), 1e-15);
		Near(1.754166138018281369, Sofa.Gst00a(Dj00, 53736.0, Dj00, 53736.0), 1e-12);
	}

	[Fact]
	public void C12_TimeScales()
	{
		// Two-part time-scale conversions. Tttai below inverts Taitt.
		Assert.Equal(0, Sofa.Taitt(2453750.5, 0.892482639, out double tt1, out double tt2));
		Near(0.892855139, tt2, 1e-12);
		Assert.Equal(0, Sofa.Tttai(tt1, tt2, out double tai1, out double tai2));
		Near(0.892482639, tai2, 1e-12);
		// Takes UT1−TAI in seconds.
		Assert.Equal(0, Sofa.Taiut1(2453750.5, 0.892482639, -32.6659, out double ut1, out double ut2));
		Near(0.8921045614537037037, ut2, 1e-12);
		// Takes TDB−TT in seconds.
		Assert.Equal(0, Sofa.Tdbtt(2453750.5, 0.892855137, -0.000201, out tt1, out tt2));
		Near(0.8928551393263888889, tt2, 1e-12);
		Assert.Equal(0, Sofa.Tdbtcb(2453750.5, 0.892855137, out double tcb1, out double tcb2));
		Near(0.8930195997253656716, tcb2, 1e-12);
		Near(-0.1280368005936998991e-2, Sofa.Dtdb(2448939.5, 0.123, 0.76543, 5.0123, 5525.242, 3190.0), 1e-15);
	}

	[Fact]
	public void C13_VectorsAndMatrices()
	{
		// Exact integer inputs let Assert.Equal compare the whole product without a tolerance. Row
		// 0 times column 0 is 2·1 + 3·4 + 2·3 = 20.
		var a = new[,] { { 2.0, 3.0, 2.0 }, { 3.0, 2.0, 3.0 }, { 3.0, 4.0, 5.0 } };
		var b = new[,] { { 1.0, 2.0, 2.0 }, { 4.0, 1.0, 1.0 }, { 3.0, 0.0, 1.0 } };
		var atb = new double[3, 3];
		Sofa.Rxr(a, b, atb);
		Assert.Equal(new[,] { { 20.0, 7.0, 9.0 }, { 20.0, 8.0, 11.0 }, { 34.0, 10.0, 15.0 } }, atb);
		var at = new double[3, 3];
		// Transposes a, so at[1,2] is a[2,1], which is 4.0.
		Sofa.Tr(a, at);
		Assert.Equal(4.0, at[1, 2]);
		var rp = new double[3];
		// rp[1] = 3·0.2 + 2·1.5 + 3·0.1 = 3.9.
		Sofa.Rxp(a, new[] { 0.2, 1.5, 0.1 }, rp);
		Near(3.9, rp[1], 1e-12);

		var u = new double[3];
		// Modulus is √(0.09 + 1.44 + 6.25) = √7.78 ≈ 2.789, and u is the vector divided by it.
		Sofa.Pn(new[] { 0.3, 1.2, -2.5 }, out double r, u);
		Near(2.789265136196270604, r, 1e-12);
		Near(-0.8962934242275933816, u[2], 1e-12);
		// theta is atan2(-50, 100), and phi is the elevation out of the x-y plane.
		Sofa.C2s(new[] { 100.0, -50.0, 25.0 }, out double theta, out double phi);
		Near(-0.4636476090008061162, theta, 1e-14);
		Near(0.2199879773954594463, phi, 1e-14);
		Near(2.860391919024660768, Sofa.Sepp(new[] { 1.0, 0.1, 0.2 }, new[] { -3.0, 1e-3, 0.2 }), 1e-12);

		var pva = new[,] { { 2.0, 2.0, 3.0 }, { 6.0, 0.0, 4.0 } };
		var pvb = new[,] { { 1.0, 3.0, 4.0 }, { 0.0, 2.0, 8.0 } };
		var axb = new double[2, 3];
		// Row 0 is the cross product of the positions, (2,2,3)×(1,3,4) = (−1, −5, 4). Row 1 is its
		// rate of change.
		Sofa.Pvxpv(pva, pvb, axb);
		Assert.Equal(new[,] { { -1.0, -5.0, 4.0 }, { -2.0, -36.0, 22.0 } }, axb);
		var adb = new double[2];
		// Row 0 is the dot product 2+6+12 = 20. Row 1 is pa·vb + va·pb = 28 + 22 = 50.
		Sofa.Pvdpv(pva, pvb, adb);
		Assert.Equal(new[] { 20.0, 50.0 }, adb);
	}

	[Fact]
	public void WrongArrayShapeThrowsBeforeTheNativeCall()
	{
		// Each call passes exactly one array of the wrong shape. The shapes are 3 ints for 4, 4
		// doubles for 3, [3,2] for [2,3], [2,3] for [3,3], a 3-element result for 2, a 2-element
		// vector, and [3,4] for [3,3].
		Assert.Throws<ArgumentException>(() => Sofa.A2af(4, 1.0, out _, new int[3]));
		Assert.Throws<ArgumentException>(() => Sofa.Pm(new double[4]));
		Assert.Throws<ArgumentException>(() => Sofa.Pv2p(new double[3, 2], new double[3]));
		Assert.Throws<ArgumentException>(() => Sofa.Rx(0.1, new double[2, 3]));
		Assert.Throws<ArgumentException>(() => Sofa.Pvdpv(new double[2, 3], new double[2, 3], new double[3]));
		var untouched = new double[3, 3];
		Assert.Throws<ArgumentException>(() => Sofa.Rxp(untouched, new double[2], new double[3]));
		Assert.Throws<ArgumentException>(() => Sofa.Ir(new double[3, 4]));
	}
}
