/*
 * xUnit tests of Duration. They cover construction from day-hour-minute-second parts, day
 * fractions and TimeSpan, plus arithmetic, comparison, unit conversions and two fixed offsets.
 * They also cover the normalisation that keeps the stored fraction of a day in 0..1.
 */
using System;
using LorleNor.SofaJpl;
using Xunit;

public class DurationTests
{
	[Fact]
	public void J1_TimeDifferences()
	{
		// With a negative day part, 6 hours gives -1.25 days, and so do -6 hours, as in the last
		// case below.
		var d = new Duration(-1, 6, 0, 0);
		Assert.Equal(-1.25, d.ToDays(), 12);
		Assert.Equal(-30.0, d.ToHours(), 12);
		Assert.Equal(1.25, d.Abs().ToDays(), 12);
		Assert.Equal(1.25, (-d).ToDays(), 12);
		// Zero days, -1 hour and 30 minutes give -30 minutes.
		Assert.Equal(0.0, new Duration(0, -1, 30, 0).ToMinutes() + 30, 9);
		Assert.Equal(new TimeSpan(1, 12, 0, 0), new Duration(new TimeSpan(1, 12, 0, 0)).ToTimeSpan());
		Assert.Equal(-1.5, new Duration(new TimeSpan(-1, -12, 0, 0)).ToDays(), 12);

		var sum = new Duration(2.75) + Duration.FromHours(12);
		Assert.Equal(3.25, sum.ToDays(), 12);
		Assert.Equal(1.0, (sum - new Duration(2, 6, 0, 0)).ToDays(), 12);
		Assert.Equal(6.5, (sum * 2).ToDays(), 12);
		Assert.Equal(6.5, (2 * sum).ToDays(), 12);
		Assert.Equal(1.625, (sum / 2).ToDays(), 12);
		// Dividing a Duration by a Duration gives a plain ratio: 3.25 / 1.625 = 2.
		Assert.Equal(2.0, sum / new Duration(1.625), 12);
		Assert.Equal(86400.0, Duration.FromSeconds(86400).ToSeconds(), 6);
		Assert.Equal(Math.PI, Duration.FromRadians(Math.PI).ToRadians(), 12);

		// Two parts 1 and 0.25 make 1.25 days, below the sum of 3.25.
		Assert.True(new Duration(1, 0.25) < sum && sum > new Duration(3) && sum >= new Duration(3.25));
		Assert.Equal(new Duration(3.25), sum);
		Assert.True(new Duration(-0.5) < new Duration(0));
		Assert.Equal(32.184, Duration.TTMinusTai.ToSeconds(), 9);
		Assert.Equal(51.184, Duration.TTMinusGps.ToSeconds(), 9);
	}

	[Fact]
	public void NormalizeKeepsTheFractionInZeroToOne()
	{
		// A negative fraction borrows a day; whole-day remainders move into the fraction; a fraction of one or more carries.
		var d = new Duration(2, -0.25);
		Assert.Equal((1.0, 0.75), (d.IntegerPart, d.FractionPart));
		// -0.5 + -0.75 = -1.25, stored as -2 whole days plus 0.75.
		d = new Duration(-0.5, -0.75);
		Assert.Equal((-2.0, 0.75), (d.IntegerPart, d.FractionPart));
		// 0.75 + 0.5 = 1.25, so one day carries into the integer part.
		d = new Duration(0.75, 0.5);
		Assert.Equal((1.0, 0.25), (d.IntegerPart, d.FractionPart));
		// A whole negative number keeps a zero fraction rather than borrowing a day.
		d = new Duration(-3);
		Assert.Equal((-3.0, 0.0), (d.IntegerPart, d.FractionPart));
		d = new Duration(-1, -6, 0, 0);
		Assert.Equal(-1.25, d.ToDays(), 12);
	}
}
