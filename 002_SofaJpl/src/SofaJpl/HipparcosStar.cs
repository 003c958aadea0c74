/*
 * Builds a Star from catalog values at the fixed epoch Julian 1991.25, converting right ascension
 * from degrees to hours by dividing by 15 and taking radial velocity from a static table keyed by
 * catalog number.
 */
using System.Collections.Generic;

namespace LorleNor.SofaJpl {
public class HipparcosStar : Star {
    const double degreesPerHour = 15.0;
    /// <summary>
    /// Radial velocities for a short list of catalog numbers, filled once by the static constructor
    /// before any instance is built.
    /// </summary>
    static SortedList<int,double> radVelList = new SortedList<int,double>(25);
    static JulianDate _baseEpoch = new JulianDate(JulianDate.FromJulianEpoch(1991.25));
    static HipparcosStar() {
        radVelList.Add(439,22.9);
        radVelList.Add(3829,-38.0);
        radVelList.Add(5336,-98.1);
        radVelList.Add(15510,86.7);
        radVelList.Add(19849,-42.7);
        radVelList.Add(24186,245.5);
        radVelList.Add(26857,105.6);
        radVelList.Add(54035,-84.3);
        radVelList.Add(54211,68.8);
        radVelList.Add(57939,-99.1);
        radVelList.Add(70890,-16.0);
        radVelList.Add(71681,-18.1);
        radVelList.Add(71683,-26.2);
        radVelList.Add(74234,308.0);
        radVelList.Add(74235,294.3);
        radVelList.Add(86990,-115.0);
        radVelList.Add(87937,-111.0);
        radVelList.Add(99461,-129.8);
        radVelList.Add(104214,-64.8);
        radVelList.Add(104217,-64.3);
        radVelList.Add(108870,-40.4);
    }
    public HipparcosStar(double ra, double dec,
        double parallax, double raPM, double decPM,
        Ephemeris eph, string name, int catalogNumber)
        : base(_baseEpoch,ra/degreesPerHour,dec,parallax,raPM,decPM,
        lookUpRadialVel(catalogNumber),eph,name) {
    }
    static double lookUpRadialVel(int catalogNumber) {
        double radVel;
        // TryGetValue leaves radVel at zero when the number is absent, so every unlisted star gets
        // zero radial velocity.
        radVelList.TryGetValue(catalogNumber,out radVel);
        return radVel;
    }
}
}
