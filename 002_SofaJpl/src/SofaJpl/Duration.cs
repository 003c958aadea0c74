using System;

namespace LorleNor.SofaJpl {
public class Duration : IComparable<Duration>, IComparable, IEquatable<Duration> {
	const double _hoursPerDay = 24;
	const double _minutesPerDay = 1440;
	const double _secondsPerDay = 86400;
	const double _daysPerJulianCentury = 36525;
    const double _ttMinusTai = 32.184;
    const double _taiMinusGps = 19;
	public static readonly Duration TTMinusTai = new Duration(_ttMinusTai/(double)86400);
    public static readonly Duration TTMinusGps = new Duration((_ttMinusTai+_taiMinusGps)/(double)86400);

	double integer, fraction;

	public Duration() { integer = 0; fraction = 0; }
	public Duration(Duration diff)
		{ integer = diff.integer; fraction = diff.fraction; }
	public Duration(double integerDays, double fractionalDays)
		{ integer = integerDays; fraction = fractionalDays; normalize(); }
	public Duration(double days) : this(days, 0) {}
	public Duration(TimeSpan span) { 
		integer = span.Days;
		fraction = (span.Ticks - (double)TimeSpan.TicksPerDay * (double)integer) / TimeSpan.TicksPerDay;
		normalize();
	}

	public Duration(int days, int hours, int minutes, double seconds) {
		integer = days;
		fraction = Angle.HmsToHours(hours,minutes,seconds)/_hoursPerDay;
		if (integer<0 != fraction<0) {
			if (integer<0) fraction = -fraction; else integer = -integer;
		}
		normalize();
	}
	public Duration(int hours, int minutes, double seconds) : this (0,hours,minutes,seconds) {}

	/// <summary>
	/// Whole number of days.
	/// </summary>
	public double IntegerPart { get { return integer; } }
	/// <summary>
	/// Fractional part of a day.
	/// </summary>
	public double FractionPart { get { return fraction; } }

	/// <summary>
	/// Convert to days.
	/// </summary>
	public double ToDouble() { return integer + fraction; }
	/// <summary>
	/// Convert to days.
	/// </summary>
	public double ToDays() { return ToDouble(); }
	/// <summary>
	/// Convert to hours.
	/// </summary>
	public double ToHours() { return ToDays() * _hoursPerDay; }
	/// <summary>
	/// Convert to minutes.
	/// </summary>
	public double ToMinutes() { return ToDays() * _minutesPerDay; }
	/// <summary>
	/// Convert to seconds.
	/// </summary>
	public double ToSeconds() { return ToDays() * _secondsPerDay; }
	/// <summary>
	/// Convert to radians.
	/// </summary>
	public double ToRadians() { return fraction * 2 * Math.PI; }
	/// <summary>
	/// Convert to centuries (of 36525 days).
	/// </summary>
	public double ToJulianCenturies() { return ToDays()/_daysPerJulianCentury; }

	public override string ToString() 
		{ return String.Format("{0:f1} + {1:f6}", IntegerPart, FractionPart); }
	public TimeSpan ToTimeSpan() {
		return new TimeSpan((long)(integer * (double)TimeSpan.TicksPerDay + fraction * TimeSpan.TicksPerDay));
	}

	/// <summary>
	/// Convert hours to days.
	/// </summary>
	/// <param name="hours">number of hours</param>
	public static Duration FromHours(double hours) { return new Duration(hours/_hoursPerDay); }
	/// <summary>
	/// Convert minutes to days.
	/// </summary>
	/// <param name="minutes">number of minutes</param>
	public static Duration FromMinutes(double minutes) { return new Duration(minutes/_minutesPerDay); }
	/// <summary>
	/// Convert seconds to days.
	/// </summary>
	/// <param name="seconds">number of seconds</param>
	public static Duration FromSeconds(double seconds) { return new Duration(seconds/_secondsPerDay); }
	/// <summary>
	/// Convert radians to days.
	/// </summary>
	/// <param name="radians">angle in radians</param>
	public static Duration FromRadians(double radians) { return new Duration(radians/(2*Math.PI)); }

	public static Duration Abs(Duration d) 
		{ return d.integer<0 ? d.Negate() : new Duration(d); }
	/// <summary>
	/// Return a new instance with the same magnitude and non-negative sign.
	/// </summary>
	public Duration Abs() { return Abs(this); }
	public Duration Negate() { return new Duration(-integer, -fraction); }
	/// <summary>
	/// Return a new instance with the same magnitude but opposite sign.
	/// </summary>
	/// <param name="dur">given instance</param>
	public static Duration operator- (Duration dur) { return dur.Negate(); }

	/// <summary>
	/// Add another Duration instance.
	/// </summary>
	/// <param name="rhs">other Duration instance</param>
	public Duration Add(Duration rhs) 
		{ return new Duration(integer + rhs.integer, fraction + rhs.fraction); }
	/// <summary>
	/// Add two Duration instances.
	/// </summary>
	/// <param name="lhs">left hand side</param>
	/// <param name="rhs">right hand side</param>
	public static Duration operator+ (Duration lhs, Duration rhs) { return lhs.Add(rhs); }
	/// <summary>
	/// Subtract another Duration instance.
	/// </summary>
	/// <param name="rhs">other Duration instance</param>
	public Duration Subtract(Duration rhs) 
		{ return new Duration(integer - rhs.integer, fraction - rhs.fraction); }
	/// <summary>
	/// Subtract one Duration instance from another.
	/// </summary>
	/// <param name="lhs">left hand side</param>
	/// <param name="rhs">right hand side</param>
	public static Duration operator- (Duration lhs, Duration rhs) { return lhs.Subtract(rhs); }

	/// <summary>
	/// Multiply by a scalar.
	/// </summary>
	/// <param name="rhs">scalar factor</param>
	public Duration Multiply(double rhs) 
		{ return new Duration(integer * rhs, fraction * rhs); }
	/// <summary>
	/// Multiply by a scalar.
	/// </summary>
	/// <param name="lhs">left hand side</param>
	/// <param name="rhs">right hand side</param>
	public static Duration operator* (Duration lhs, double rhs) { return lhs.Multiply(rhs); }
	/// <summary>
	/// Multiply by a scalar.
	/// </summary>
	/// <param name="lhs">left hand side</param>
	/// <param name="rhs">right hand side</param>
	public static Duration operator* (double lhs, Duration rhs) { return rhs.Multiply(lhs); }

	/// <summary>
	/// Divide by a scalar.
	/// </summary>
	/// <param name="rhs">scalar divisor</param>
	public Duration Divide(double rhs) 
		{ return new Duration(integer / rhs, fraction / rhs); }
	/// <summary>
	/// Divide by a scalar.
	/// </summary>
	/// <param name="lhs">left hand side</param>
	/// <param name="rhs">right hand side</param>
	public static Duration operator/ (Duration lhs, double rhs) 
		{ return new Duration(lhs.Divide(rhs)); }
	/// <summary>
	/// Quotient of two Duration instances.
	/// </summary>
	/// <param name="rhs">another instance</param>
	public double Divide(Duration rhs) { return ToDouble() / rhs.ToDouble(); }
	/// <summary>
	/// Quotient of two Duration instances.
	/// </summary>
	/// <param name="lhs">left hand side</param>
	/// <param name="rhs">right hand side</param>
	public static double operator/ (Duration lhs, Duration rhs) { return lhs.Divide(rhs); }

	/// <summary>
	/// Compare to Duration instances.
	/// </summary>
	/// <param name="rhs">another instance</param>
	/// <returns>negative if less than, 0 if equal, positive otherwise</returns>
    public int CompareTo(Duration rhs) {
		if ((object)rhs==null) return 1;
		var intComp = integer.CompareTo(rhs.integer);
		if (intComp == 0) return fraction.CompareTo(rhs.fraction);
		return intComp;
    }

	public bool Equals(Duration rhs) { return CompareTo(rhs) == 0; }
    public override bool Equals(object obj) {
        if (obj == null || obj.GetType() != GetType()) return false;
        return CompareTo((Duration)obj) == 0;
    }
    
    public int CompareTo(object obj) {
		if (obj == null) return 1;
		if (GetType()!=obj.GetType()) 
			throw new ArgumentException("CompareTo() expected Duration type.");
		return CompareTo((Duration)obj);
    }

	public static bool operator== (Duration lhs, Duration rhs) {
		if ((object)lhs == null) return (object)rhs == null;
		return lhs.CompareTo(rhs)==0;
	}
    public static bool operator!= (Duration lhs, Duration rhs) { return !(lhs == rhs); }
    public static bool operator< (Duration lhs, Duration rhs) { return lhs.CompareTo(rhs)<0; }
    public static bool operator<= (Duration lhs, Duration rhs) { return lhs.CompareTo(rhs)<=0; }
    public static bool operator>= (Duration lhs, Duration rhs) { return lhs.CompareTo(rhs)>=0; }
    public static bool operator> (Duration lhs, Duration rhs) { return lhs.CompareTo(rhs)>0; }

    public override int GetHashCode() { return integer.GetHashCode() ^ fraction.GetHashCode(); }

    // Helper functions to manage storage of time difference.

	void normalize() {
		var newinteger = integer;
		var newfraction = fraction;
		double integerpart = Math.Floor(newinteger);
		double fractionpart = Math.Floor(newfraction);
		double remainder = newinteger - integerpart;
		newinteger = integerpart;
		newfraction = newfraction - fractionpart;
		integer = newinteger + fractionpart;
		fraction = newfraction + remainder;
		if (fraction >= 1) { fraction--; integer++;	}
	}
}
}
