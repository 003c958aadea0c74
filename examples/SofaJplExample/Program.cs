/*
 * Takes four arguments: a header path, an ASCII ephemeris path, a binary output path and a TDB
 * Julian date. The binary written by AsciiToBinary is the same file opened right after, so args[2]
 * serves as both output and input. One JulianDate then feeds the calendar printout and both Print
 * calls. Print turns each Cartesian place into right ascension and declination and splits them
 * into sexagesimal parts.
 */
using System;
using System.Globalization;
using System.IO;
using LorleNor;
using LorleNor.SofaJpl;

// Converts a JPL ASCII ephemeris to this library's binary file, then prints the geocentric apparent
// places of Mars and Sirius at a TDB Julian date.
if (args.Length != 4)
{
	Console.Error.WriteLine("usage: SofaJplExample HEADER ASCII BINARY JD");
	return 1;
}
JplEphemeris.AsciiToBinary(args[0], args[1], args[2]);
var eph = new JplEphemeris(args[2]);
// The invariant culture makes a dot the decimal separator whatever the current culture is.
double jd = double.Parse(args[3], CultureInfo.InvariantCulture);
// The whole date goes in the first part and zero in the second.
var tdb = new JulianDate(jd, 0);

Sofa.Jd2cal(jd, 0, out int year, out int month, out int day, out double fraction);
Console.WriteLine($"TDB {year:D4}-{month:D2}-{day:D2} + {fraction:F6} d");

string folder = AppContext.BaseDirectory;
// Both catalogue files are looked up next to the executable, with the class's default dictionary
// capacities.
var catalog = new HipparcosCatalog(Path.Combine(folder, "star_names.vot"), Path.Combine(folder, "star_cat.vot"),
	HipparcosCatalog.DefaultNameDictionaryCapacity, HipparcosCatalog.DefaultDataDictionaryCapacity);
Print("Mars", new JplBody(JplEphemeris.Body.Mars, eph, 1e-12).GeocentricApparent(tdb));
Print("Sirius", catalog.GetStar("Sirius", eph).GeocentricApparent(tdb));
return 0;

static void Print(string name, Vector place)
{
	Sofa.C2s(place.ToArray(), out double ra, out double dec);
	int[] hmsf = new int[4], dmsf = new int[4];
	// Anp brings the right ascension into 0..2π before splitting, so a negative angle from C2s
	// still prints as a positive time. The sign output is discarded because it is then always
	// positive.
	Sofa.A2tf(3, Sofa.Anp(ra), out _, hmsf);
	// Declination keeps its sign, which is printed from the returned character. It uses 2 decimals
	// of arcseconds, while right ascension uses 3 decimals of seconds.
	Sofa.A2af(2, dec, out char sign, dmsf);
	Console.WriteLine($"{name,-7} RA {hmsf[0]:D2}h {hmsf[1]:D2}m {hmsf[2]:D2}.{hmsf[3]:D3}s  Dec {sign}{dmsf[0]:D2}d {dmsf[1]:D2}' {dmsf[2]:D2}.{dmsf[3]:D2}\"");
}
