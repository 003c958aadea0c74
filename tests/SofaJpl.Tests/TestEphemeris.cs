using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using LorleNor.SofaJpl;

// A small ephemeris in JPL's ASCII format, made here: every body moves in a straight line, so each
// component is x = A + B (t - T0) in km and km/day, and each Chebyshev series has only c0 and c1 nonzero.
static class TestEphemeris
{
	public const double T0 = 2451536.5, DaysPerRecord = 32, Emrat = 81.3, Au = 149597870.7;
	public const int Records = 4, NCoeff = 86;

	// Column of the JPL record format: pointer (1-based, counting the two date words), coefficients per component, sub-intervals.
	static readonly (int column, int pointer, int subIntervals, int components, double[] a, double[] b)[] columns =
	{
		(2, 12, 2, 3, new[] { 1.2e8, 8.0e7, 3.5e7 }, new[] { -1.6e6, 2.4e6, 1.0e6 }),	// Earth-Moon barycentre
		(3, 3, 1, 3, new[] { -2.0e8, 1.5e8, 7.0e7 }, new[] { -1.5e6, -1.7e6, -7.0e5 }),	// Mars
		(9, 30, 4, 3, new[] { 3.0e5, 2.0e5, 1.0e5 }, new[] { -5.0e4, 6.0e4, 2.0e4 }),		// Moon, geocentric
		(10, 66, 1, 3, new[] { 1.0e5, -2.0e5, 3.0e4 }, new[] { 10.0, -5.0, 2.0 }),		// Sun
		(11, 75, 2, 2, new[] { -1.0e-5, 4.0e-5 }, new[] { 1.0e-7, -2.0e-7 })			// Nutation
	};

	static double[] Linear(int column, double t, bool velocity)
	{
		var c = columns.Single(x => x.column == column);
		return c.a.Select((a, k) => velocity ? c.b[k] : a + c.b[k] * (t - T0)).ToArray();
	}

	static double[] Sum(double[] p, double[] q, double s)
	{
		return p.Select((x, k) => x + s * q[k]).ToArray();
	}

	/// <summary>Expected position (or velocity) in km (km/day) of a JplEphemeris.Body from the barycentre.</summary>
	public static double[] Barycentric(JplEphemeris.Body body, double t, bool velocity = false)
	{
		switch (body)
		{
			case JplEphemeris.Body.SolarSysBary: return new double[3];
			case JplEphemeris.Body.EarthMoonBary: return Linear(2, t, velocity);
			case JplEphemeris.Body.Earth: return Sum(Linear(2, t, velocity), Linear(9, t, velocity), -1 / (1 + Emrat));
			case JplEphemeris.Body.Moon: return Sum(Barycentric(JplEphemeris.Body.Earth, t, velocity), Linear(9, t, velocity), 1);
			case JplEphemeris.Body.Nutation: return Linear(11, t, velocity);
			default: return Linear((int)body, t, velocity);
		}
	}

	public static double[] Relative(JplEphemeris.Body target, JplEphemeris.Body origin, double t, bool velocity = false)
	{
		return Sum(Barycentric(target, t, velocity), Barycentric(origin, t, velocity), -1);
	}

	static string D(double x)
	{
		return x.ToString("E17", CultureInfo.InvariantCulture).Replace('E', 'D');
	}

	/// <summary>Writes header and data of records [first, first + count) into dir and converts them to a binary file.</summary>
	public static string Make(string dir, string name, int denum = 430, int first = 0, int count = Records)
	{
		Directory.CreateDirectory(dir);
		string header = Path.Combine(dir, name + ".header"), ascii = Path.Combine(dir, name + ".asc"), binary = Path.Combine(dir, name + ".bin");
		double begin = T0 + first * DaysPerRecord, end = begin + count * DaysPerRecord;
		var format = new int[3, 13];
		for (int col = 0; col < 13; col++)
			format[0, col] = NCoeff + 1;
		foreach (var c in columns)
			(format[0, c.column], format[1, c.column], format[2, c.column]) = (c.pointer, 3, c.subIntervals);
		var rows = Enumerable.Range(0, 3).Select(r => string.Join(" ", Enumerable.Range(0, 13).Select(col => format[r, col].ToString().PadLeft(5))));
		File.WriteAllText(header, $"KSIZE= {2 * NCoeff}    NCOEFF= {NCoeff}\n\nGROUP   1010\n\nTest ephemeris\nStart Epoch: JED= {begin:F1}\n"
			+ $"\nGROUP   1030\n\n  {begin:F2}  {end:F2}  {DaysPerRecord:F0}.\n\nGROUP   1040\n\n     3\n  DENUM   EMRAT   AU\n"
			+ $"\nGROUP   1041\n\n     3\n  {D(denum)}  {D(Emrat)}  {D(Au)}\n\nGROUP   1050\n\n{string.Join("\n", rows)}\n\nGROUP   1070\n");

		var data = new StringBuilder();
		for (int r = first; r < first + count; r++)
		{
			double start = T0 + r * DaysPerRecord;
			var values = new double[NCoeff + 1];
			(values[0], values[1]) = (start, start + DaysPerRecord);
			foreach (var c in columns)
			{
				double length = DaysPerRecord / c.subIntervals;
				for (int s = 0; s < c.subIntervals; s++)
					for (int k = 0; k < c.components; k++)
					{
						int i = c.pointer - 1 + (s * c.components + k) * 3;
						values[i] = c.a[k] + c.b[k] * (start + (s + 0.5) * length - T0);
						values[i + 1] = c.b[k] * length / 2;
					}
			}
			data.Append($"{r - first + 1,6}{NCoeff,5}\n");
			for (int i = 0; i < values.Length; i += 3)
				data.Append($"  {D(values[i])}  {D(values[i + 1])}  {D(values[i + 2])}\n");
		}
		File.WriteAllText(ascii, data.ToString());
		JplEphemeris.AsciiToBinary(header, ascii, binary);
		return binary;
	}
}
