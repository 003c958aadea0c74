using System;

namespace LorleNor.SofaJpl {
/// <summary>
/// Conversions between sexagesimal parts, hours, degrees and radians.
/// Each part keeps its own sign, so a negative part subtracts.
/// </summary>
public static class Angle {
    const double radiansPerDegree = Math.PI/180;
    const double radiansPerHour = Math.PI/12;

    /// <summary>
    /// Convert hours, minutes and seconds to hours.
    /// </summary>
    public static double HmsToHours(int hours, int minutes, double seconds)
        { return hours + minutes/60.0 + seconds/3600.0; }
    /// <summary>
    /// Convert degrees, arcminutes and arcseconds to radians.
    /// </summary>
    public static double DmsToRad(int degrees, int arcMinutes, double arcSeconds)
        { return DegreesToRadians(degrees + arcMinutes/60.0 + arcSeconds/3600.0); }
    /// <summary>
    /// Convert hours to radians.
    /// </summary>
    public static double HoursToRadians(double hours) { return hours * radiansPerHour; }
    /// <summary>
    /// Convert degrees to radians.
    /// </summary>
    public static double DegreesToRadians(double degrees) { return degrees * radiansPerDegree; }
}
}
