namespace LorleNor.SofaJpl {
/// <summary>
/// Represents a Julian date, kept as whole days and a fraction of a day (as Duration keeps them)
/// so that small differences between nearby dates keep their precision.
/// </summary>
public class JulianDate {
    Duration _days;

    JulianDate(Duration days) { _days = days; }
    /// <summary>
    /// Initialize from a date given in two parts, whose sum is the Julian date.
    /// </summary>
    public JulianDate(double part1, double part2) : this(new Duration(part1, part2)) {}
    public JulianDate(JulianDate jd) : this(new Duration(jd._days)) {}

    /// <summary>
    /// Convert a Julian epoch (e.g. 2000.0) to a Julian date.
    /// </summary>
    public static JulianDate FromJulianEpoch(double epoch) {
        double djm0, djm;
        Sofa.Epj2jd(epoch, out djm0, out djm);
        return new JulianDate(djm0, djm);
    }

    /// <summary>
    /// Whole days of the Julian date.
    /// </summary>
    public double DatePart { get { return _days.IntegerPart; } }
    /// <summary>
    /// Convert to a single Julian date.
    /// </summary>
    public double ToDouble() { return _days.ToDouble(); }

    public static Duration operator- (JulianDate lhs, JulianDate rhs) { return lhs._days - rhs._days; }
    public static JulianDate operator- (JulianDate lhs, Duration rhs) { return new JulianDate(lhs._days - rhs); }
    public static bool operator< (JulianDate lhs, JulianDate rhs) { return lhs._days < rhs._days; }
    public static bool operator> (JulianDate lhs, JulianDate rhs) { return lhs._days > rhs._days; }
    public static bool operator<= (JulianDate lhs, JulianDate rhs) { return lhs._days <= rhs._days; }
    public static bool operator>= (JulianDate lhs, JulianDate rhs) { return lhs._days >= rhs._days; }
}
}
