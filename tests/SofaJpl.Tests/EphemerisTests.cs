/*
 * xUnit tests of JplEphemeris on files built by TestEphemeris.Make, with its Relative and
 * Barycentric functions giving the expected values. The tests cover reading bodies, nutation and
 * constants, range errors, conversion under a comma-decimal culture, TestEph on a generated test
 * file, Cut and Splice. One file, whole, is built once and shared; the other tests write their own
 * separately named files in the same folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using LorleNor.SofaJpl;
using Xunit;
using static LorleNor.SofaJpl.JplEphemeris.Body;
using static TestEphemeris;

public class EphemerisTests
{
	static readonly string dir = Path.Combine(AppContext.BaseDirectory, "ephemeris", nameof(EphemerisTests));
	/// <summary>
	/// Built once when the class is first used. Cut, Splice and the culture check read it but write
	/// only to other files.
	/// </summary>
	static readonly string whole = Make(dir, "whole");

	/// <summary>
	/// Compares the [2,3] form from ToArray, row 0 position and row 1 velocity, with the expected
	/// arrays, each component within tolerance.
	/// </summary>
	internal static void AssertPV(double[] p, double[] v, PVVector pv, double tolerance = 1e-6)
	{
		var a = pv.ToArray();
		for (int k = 0; k < 3; k++)
		{
			Assert.Equal(p[k], a[0, k], tolerance);
			Assert.Equal(v[k], a[1, k], tolerance);
		}
	}

	static void AssertReads(JplEphemeris.Body target, JplEphemeris.Body origin, JplEphemeris eph, double t)
	{
		// Relative without the flag gives the expected position and with it the velocity, so one
		// call checks both for target relative to origin.
		AssertPV(Relative(target, origin, t), Relative(target, origin, t, true), eph.Read(new JulianDate(t, 0), target, origin));
	}

	[Fact]
	public void J2_J3_ConvertedFileReadsTheClosedForms()
	{
		var eph = new JplEphemeris(whole);
		double t = T0 + 45.3;
		// The pairs cover barycentric, heliocentric, Earth-Moon and reversed origins, at T0 and
		// inside records.
		AssertReads(Mars, SolarSysBary, eph, t);
		AssertReads(Mars, Sun, eph, t);
		AssertReads(Earth, SolarSysBary, eph, t);
		AssertReads(Moon, SolarSysBary, eph, t + 50);
		AssertReads(Moon, Earth, eph, t);
		AssertReads(Earth, Moon, eph, t);
		AssertReads(Moon, Sun, eph, t);
		AssertReads(Sun, Earth, eph, T0);
		AssertReads(EarthMoonBary, Mars, eph, t);
		var tdb = new JulianDate(t, 0);
		AssertPV(Barycentric(Earth, t), Barycentric(Earth, t, true), eph.EarthBaryPV(tdb));
		AssertPV(Barycentric(Sun, t), Barycentric(Sun, t, true), eph.SunBaryPV(tdb));
		AssertPV(Relative(Mars, Sun, t), Relative(Mars, Sun, t, true), eph.Heliocentric(tdb, (int)Mars));
		AssertPV(Relative(Mars, Earth, t), Relative(Mars, Earth, t, true), eph.Geocentric(tdb, (int)Mars));
		// A body read relative to itself gives zero position and velocity.
		AssertPV(new double[3], new double[3], eph.Read(tdb, Mars, Mars));

		// Nutation read alone gives angles in row 0 and their rates in row 1; its third component
		// is exactly zero.
		var nutation = eph.Read(tdb, Nutation).ToArray();
		Assert.Equal(Barycentric(Nutation, t)[1], nutation[0, 1], 1e-15);
		Assert.Equal(Barycentric(Nutation, t, true)[0], nutation[1, 0], 1e-18);
		Assert.Equal(0.0, nutation[0, 2]);

		// The final epoch is served from the last record at Chebyshev time +1.
		double last = T0 + Records * DaysPerRecord;
		AssertReads(Moon, Sun, eph, last);
		Assert.Equal(Barycentric(Nutation, last)[1], eph.Read(eph.LastEpoch, Nutation).ToArray()[0, 1], 1e-15);

		Assert.Equal(Au, eph.GetConstant("AU"));
		Assert.Equal(Au, eph.KmPerAu);
		Assert.Equal(430.0, eph.Constants["DENUM"]);
		Assert.Equal(T0, eph.FirstEpoch.ToDouble());
		Assert.Equal(T0 + Records * DaysPerRecord, eph.LastEpoch.ToDouble());
		Assert.Equal(DaysPerRecord, eph.RecordDuration.ToDays());
		// Throw cases: a date before FirstEpoch, nutation with an origin, Libration, and Mars with
		// no origin.
		Assert.Throws<ArgumentOutOfRangeException>(() => eph.Read(new JulianDate(T0 - 1, 0), Mars, Sun));
		Assert.Throws<ArgumentOutOfRangeException>(() => eph.Read(tdb, Nutation, Sun));
		Assert.Throws<ArgumentOutOfRangeException>(() => eph.Read(tdb, Libration));
		Assert.Throws<ArgumentOutOfRangeException>(() => eph.Read(tdb, Mars));

		// A culture with a decimal comma and a group dot reads JPL's dot-decimal files the same.
		var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		(culture.NumberFormat.NumberDecimalSeparator, culture.NumberFormat.NumberGroupSeparator) = (",", ".");
		// The culture is restored in finally, so a failing conversion cannot leave it changed for
		// other tests.
		var current = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = culture;
		try { JplEphemeris.AsciiToBinary(Path.Combine(dir, "whole.header"), Path.Combine(dir, "whole.asc"), Path.Combine(dir, "comma.bin")); }
		finally { CultureInfo.CurrentCulture = current; }
		// Byte-for-byte equality shows the comma culture changed no parsed value.
		Assert.Equal(File.ReadAllBytes(whole), File.ReadAllBytes(Path.Combine(dir, "comma.bin")));
	}

	[Fact]
	public void AsciiToBinaryRefusesARecordOutOfSequence()
	{
		Make(dir, "unordered");
		string header = Path.Combine(dir, "unordered.header"), ascii = Path.Combine(dir, "unordered.asc");
		// Rewrites the header of record 2, number right-aligned in 6 then NCoeff in 5, so it
		// claims to be record 3 where record 2 is expected.
		File.WriteAllText(ascii, File.ReadAllText(ascii).Replace($"{2,6}{NCoeff,5}", $"{3,6}{NCoeff,5}"));
		var e = Assert.Throws<Exception>(() => JplEphemeris.AsciiToBinary(header, ascii, Path.Combine(dir, "unordered.bin")));
		Assert.Equal("record 3 is not in sequence.", e.Message);
	}

	[Fact]
	public void J4_TestEphChecksAgainstTestpo()
	{
		string testpo = Path.Combine(dir, "testpo"), bad = Path.Combine(dir, "testpo.bad");
		var lines = "Test positions\nEOT\n";
		// For each date, test lines are written for Mars, Moon, Earth and both nutation
		// components, all from the same expected functions.
		double[] jds = { T0 - 10, T0 + 3.5, T0 + 77.25, T0 + 120 };
		foreach (var jd in jds)
		{
			// Positions and velocities are divided by Au to give au; nutation values are written
			// unscaled.
			lines += Line(jd, Mars, SolarSysBary, 1, Relative(Mars, SolarSysBary, jd)[0] / Au);
			lines += Line(jd, Moon, Earth, 5, Relative(Moon, Earth, jd, true)[1] / Au);
			lines += Line(jd, Earth, Sun, 3, Relative(Earth, Sun, jd)[2] / Au);
			lines += Line(jd, Nutation, Mercury, 2, Barycentric(Nutation, jd)[1]);
			lines += Line(jd, Nutation, Mercury, 3, Barycentric(Nutation, jd, true)[0]);
		}
		File.WriteAllText(testpo, lines);
		var eph = new JplEphemeris(whole);
		eph.TestEph(testpo);

		// Only the libration's third component has the loosened tolerance, not a planet's z.
		foreach (var component in new[] { 1, 3 })
		{
			// Adding 1e-12 to Mars's x (component 1) or z (component 3) relative to the Sun must
			// make TestEph throw.
			File.WriteAllText(bad, lines + Line(T0 + 50, Mars, Sun, component, Relative(Mars, Sun, T0 + 50)[component - 1] / Au + 1e-12));
			var e = Assert.Throws<Exception>(() => eph.TestEph(bad));
			Assert.StartsWith("TESTPO failed", e.Message);
		}
	}

	static string Line(double jd, JplEphemeris.Body target, JplEphemeris.Body origin, int component, double value)
	{
		// Body numbers are written as the enum value plus one. Values use round-trip format under
		// the invariant culture, so they parse back exactly.
		return FormattableString.Invariant($"430  2000.01.01 {jd}  {(int)target + 1}  {(int)origin + 1}  {component}  {value:R}\n");
	}

	[Fact]
	public void J5_CutKeepsTheAskedRecords()
	{
		string cut = Path.Combine(dir, "cut.bin");
		// Asking for T0+40 to T0+70 keeps whole records, from T0+DaysPerRecord to
		// T0+3·DaysPerRecord, as asserted next.
		JplEphemeris.Cut(whole, new JulianDate(T0 + 40, 0), new JulianDate(T0 + 70, 0), cut);
		var eph = new JplEphemeris(cut);
		Assert.Equal(T0 + DaysPerRecord, eph.FirstEpoch.ToDouble());
		Assert.Equal(T0 + 3 * DaysPerRecord, eph.LastEpoch.ToDouble());
		AssertReads(Moon, Sun, eph, T0 + 33);
		AssertReads(Mars, Earth, eph, T0 + 95);
		// T0+10 is earlier than the first kept record, so reading it throws.
		Assert.Throws<ArgumentOutOfRangeException>(() => eph.Read(new JulianDate(T0 + 10, 0), Mars, Sun));

		// An end at the file's last epoch keeps the last record and no more.
		var original = new JplEphemeris(whole);
		JplEphemeris.Cut(whole, new JulianDate(T0 + 100, 0), original.LastEpoch, cut);
		eph = new JplEphemeris(cut);
		Assert.Equal(original.LastEpoch.ToDouble(), eph.LastEpoch.ToDouble());
		// The cut coefficients equal the whole file's with three records skipped, so the cut
		// starts at the fourth record.
		Assert.Equal(original.Coefficients.Skip(3 * original.CoefficientsPerRecord), eph.Coefficients);
		AssertReads(Mars, Earth, eph, T0 + Records * DaysPerRecord);
		// A reversed range throws Exception, and a start before the file's first epoch throws
		// ArgumentOutOfRangeException.
		Assert.Throws<Exception>(() => JplEphemeris.Cut(whole, new JulianDate(T0 + 70, 0), new JulianDate(T0 + 40, 0), cut));
		Assert.Throws<ArgumentOutOfRangeException>(() => JplEphemeris.Cut(whole, new JulianDate(T0 - 1, 0), new JulianDate(T0 + 40, 0), cut));
	}

	[Fact]
	public void J6_SpliceJoinsTwoPiecesOfOneDE()
	{
		// early holds records 0–1 and late holds 1–3, overlapping at record 1. Splicing them in
		// either order must rebuild a file the size of whole that ends at its last epoch.
		string early = Make(dir, "early", first: 0, count: 2), late = Make(dir, "late", first: 1, count: 3), spliced = Path.Combine(dir, "spliced.bin");
		foreach (var (in1, in2) in new[] { (early, late), (late, early) })
		{
			JplEphemeris.Splice(in1, in2, spliced);
			Assert.Equal(File.ReadAllBytes(whole).Length, File.ReadAllBytes(spliced).Length);
			var eph = new JplEphemeris(spliced);
			Assert.Equal(T0 + Records * DaysPerRecord, eph.LastEpoch.ToDouble());
			AssertReads(Earth, Mars, eph, T0 + 20);
			AssertReads(Moon, SolarSysBary, eph, T0 + 100);
		}
		// gap starts at record 3, so record 2 is missing after early. other carries DE number 431,
		// unlike late, so Splice refuses that pair.
		string gap = Make(dir, "gap", first: 3, count: 1), other = Make(dir, "other", denum: 431, first: 2, count: 2);
		Assert.Equal("Time gap between input files.", Assert.Throws<Exception>(() => JplEphemeris.Splice(early, gap, spliced)).Message);
		Assert.Equal("Time gap between input files.", Assert.Throws<Exception>(() => JplEphemeris.Splice(gap, early, spliced)).Message);
		Assert.Equal("Files have different DE numbers.", Assert.Throws<Exception>(() => JplEphemeris.Splice(late, other, spliced)).Message);
	}
}
