/*
 * Exposes the native SOFA astronomy routines in the SofaWin32 library to .NET through one static
 * class. A private block declares one P/Invoke entry point per routine, and a public block offers
 * a same-named method without the iau prefix for each of them. Wrappers that take vectors or
 * matrices first hand those arrays to SofaValidate checks. They then forward every argument to the
 * native routine, which writes its results straight into the caller's arrays, out parameters and
 * SofaAstrom objects. Integer status codes come back unexamined. Many calls chain: Ap* calls fill
 * a SofaAstrom context that the At*q calls then read, and matrices built by one routine feed the
 * next.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LorleNor
{
	/// <summary>
	/// Holds no fields, so calls share nothing in managed memory. Any state carried between calls
	/// lives in the arrays and SofaAstrom objects that the caller creates, passes in and reuses.
	/// </summary>
	public static class Sofa
	{
		#region Definitions

		/// <summary>
		/// The runtime binds each import lazily: it loads SofaWin32 and resolves the named entry
		/// point on the first call. A missing library or symbol therefore surfaces as
		/// DllNotFoundException or EntryPointNotFoundException at that call, not at startup. Cdecl
		/// matches the C routines, where the caller pops the arguments. Under the default Ansi char
		/// set, out char sign is a single C char byte holding '+' or '-', and idmsf receives four
		/// ints in place.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauA2af(int ndp, double angle, out char sign, int[] idmsf);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauA2tf(int ndp, double angle, out char sign, int[] ihmsf);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauAf2a(char s, int ideg, int iamin, double asec, out double rad);

		/// <summary>
		/// Plain double in, double out: nothing is pinned or copied, so this and the other
		/// scalar-only imports cost only the native transition.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauAnp(double a);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauAnpm(double a);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauD2tf(int ndp, double days, out char sign, int[] ihmsf);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTf2a(char s, int ihour, int imin, double sec, out double rad);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTf2d(char s, int ihour, int imin, double sec, out double days);

		/// <summary>
		/// A double[] of doubles is blittable, so the marshaller pins it and passes a pointer to
		/// its first element. Native writes to ppr land directly in the managed array with no
		/// copy-back step. The C side takes no length and indexes three elements of each vector.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAb(double[] pnat, double[] v, double s, double bm1, double[] ppr);

		/// <summary>
		/// A rectangular double[,] is stored row by row, so ebpv reaches C as the flat double[2][3]
		/// block it expects: row 0 holds position and row 1 holds velocity. [In, Out] makes the
		/// marshaller copy the fields the routine fills back into the caller's astrom object.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauApcg(double date1, double date2, double[,] ebpv, double[] ehp, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauApcg13(double date1, double date2, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauApci(double date1, double date2, double[,] ebpv, double[] ehp, double x, double y, double s, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauApci13(double date1, double date2, [In, Out]SofaAstrom astrom, out double eo);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauApco(double date1, double date2, double[,] ebpv, double[] ehp, double x, double y, double s, double theta, double elong, double phi, double hm, double xp, double yp, double sp, double refa, double refb, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauApcs(double date1, double date2, double[,] pv, double[,] ebpv, double[] ehp, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauApcs13(double date1, double date2, double[,] pv, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAper(double theta, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAper13(double ut11, double ut12, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauApio(double sp, double theta, double elong, double phi, double hm, double xp, double yp, double refa, double refb, [In, Out]SofaAstrom astrom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAtci13(double rc, double dc, double pr, double pd, double px, double rv, double date1, double date2, out double ri, out double di, out double eo);

		/// <summary>
		/// Here astrom has no [In, Out]. The routine reads it as a context prepared earlier by an
		/// Ap* call, and the caller's object is not updated.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAtciq(double rc, double dc, double pr, double pd, double px, double rv, SofaAstrom astrom, out double ri, out double di);

		/// <summary>
		/// n is the number of SofaLDBody entries the native side reads from b. It comes from the
		/// caller, unlike Ldn, which derives it from the array length.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAtciqn(double rc, double dc, double pr, double pd, double px, double rv, SofaAstrom astrom, int n, SofaLDBody[] b, out double ri, out double di);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAtciqz(double rc, double dc, SofaAstrom astrom, out double ri, out double di);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAtic13(double ri, double di, double date1, double date2, out double rc, out double dc, out double eo);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAticq(double ri, double di, SofaAstrom astrom, out double rc, out double dc);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAticqn(double ri, double di, SofaAstrom astrom, int n, SofaLDBody[] b, out double rc, out double dc);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAtioq(double ri, double di, SofaAstrom astrom, out double aob, out double zob, out double hob, out double dob, out double rob);

		/// <summary>
		/// CharSet.Auto has no effect on a byte[] argument. The array goes across as a pointer to
		/// the raw bytes that the wrapper encoded.
		/// </summary>
		[DllImport("SofaWin32", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauAtoiq(byte[] type, double ob1, double ob2, SofaAstrom astrom, out double ri, out double di);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLd(double bm, double[] p, double[] q, double[] e, double em, double dlim, double[] p1);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLdn(int n, SofaLDBody[] b, double[] ob, double[] sc, double[] sn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLdsun(double[] p, double[] e, double em, double[] p1);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPmpx(double rc, double dc, double pr, double pd, double px, double rv, double pmt, double[] vob, double[] pco);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauPmsafe(double ra1, double dec1, double pmr1, double pmd1, double px1, double rv1, double ep1a, double ep1b, double ep2a, double ep2b, out double ra2, out double dec2, out double pmr2, out double pmd2, out double px2, out double rv2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPvtob(double elong, double phi, double hm, double xp, double yp, double sp, double theta, double[,] pv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRefco(double phpa, double tk, double rh, double wl, out double refa, out double refb);

		/// <summary>
		/// The int result is the routine's status code. The converted date arrives through the two
		/// out doubles.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauCal2jd(int iy, int im, int id, out double djm0, out double djm);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEpb(double dj1, double dj2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauEpb2jd(double epb, out double djm0, out double djm);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEpj(double dj1, double dj2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauEpj2jd(double epj, out double djm0, out double djm);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauJd2cal(double dj1, double dj2, out int iy, out int im, out int id, out double fd);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauJdcalf(int ndp, double dj1, double dj2, int[] iymdf);

		/// <summary>
		/// Both double[,] arguments are outputs of the same 2x3 layout. The native side fills them
		/// row by row in the caller's arrays.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauEpv00(double date1, double date2, double[,] pvh, double[,] pvb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauPlan94(double date1, double date2, int np, double[,] pv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauPvstar(double[,] pv, out double ra, out double dec, out double pmr, out double pmd, out double px, out double rv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauStarpv(double ra, double dec, double pmr, double pmd, double px, double rv, double[,] pv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauFk52h(double r5, double d5, double dr5, double dd5, double px5, double rv5, out double rh, out double dh, out double drh, out double ddh, out double pxh, out double rvh);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauFk5hip(double[,] r5h, double[] s5h);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauFk5hz(double r5, double d5, double date1, double date2, out double rh, out double dh);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauH2fk5(double rh, double dh, double drh, double ddh, double pxh, double rvh, out double r5, out double d5, out double dr5, out double dd5, out double px5, out double rv5);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauHfk5z(double rh, double dh, double date1, double date2, out double r5, out double d5, out double dr5, out double dd5);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauStarpm(double ra1, double dec1, double pmr1, double pmd1, double px1, double rv1, double ep1a, double ep1b, double ep2a, double ep2b, out double ra2, out double dec2, out double pmr2, out double pmd2, out double px2, out double rv2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauEceq06(double date1, double date2, double dl, double db, out double dr, out double dd);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauEcm06(double date1, double date2, double[,] rm);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauEqec06(double date1, double date2, double dr, double dd, out double dl, out double db);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLteceq(double epj, double dl, double db, out double dr, out double dd);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLtecm(double epj, double[,] rm);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLteqec(double epj, double dr, double dd, out double dl, out double db);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFad03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFae03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFaf03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFaju03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFal03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFalp03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFama03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFame03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFane03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFaom03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFapa03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFasa03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFaur03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauFave03(double t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauG2icrs(double dl, double db, out double dr, out double dd);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauIcrs2g(double dr, double dd, out double dl, out double db);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauEform(int n, out double a, out double f);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauGc2gd(int n, double[] xyz, out double elong, out double phi, out double height);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauGc2gde(double a, double f, double[] xyz, out double elong, out double phi, out double height);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauGd2gc(int n, double elong, double phi, double height, double[] xyz);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauGd2gce(double a, double f, double elong, double phi, double height, double[] xyz);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauBi00(out double dpsibi, out double depsbi, out double dra);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauBp00(double date1, double date2, double[,] rb, double[,] rp, double[,] rbp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauBp06(double date1, double date2, double[,] rb, double[,] rp, double[,] rbp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauBpn2xy(double[,] rbpn, out double x, out double y);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2i00a(double date1, double date2, double[,] rc2i);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2i00b(double date1, double date2, double[,] rc2i);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2i06a(double date1, double date2, double[,] rc2i);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2ibpn(double date1, double date2, double[,] rbpn, double[,] rc2i);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2ixy(double date1, double date2, double x, double y, double[,] rc2i);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2ixys(double x, double y, double s, double[,] rc2i);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2t00a(double tta, double ttb, double uta, double utb, double xp, double yp, double[,] rc2t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2t00b(double tta, double ttb, double uta, double utb, double xp, double yp, double[,] rc2t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2t06a(double tta, double ttb, double uta, double utb, double xp, double yp, double[,] rc2t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2tcio(double[,] rc2i, double era, double[,] rpom, double[,] rc2t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2teqx(double[,] rbpn, double gst, double[,] rpom, double[,] rc2t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2tpe(double tta, double ttb, double uta, double utb, double dpsi, double deps, double xp, double yp, double[,] rc2t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2txy(double tta, double ttb, double uta, double utb, double x, double y, double xp, double yp, double[,] rc2t);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEo06a(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEors(double[,] rnpb, double s);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauFw2m(double gamb, double phib, double psi, double eps, double[,] r);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauFw2xy(double gamb, double phib, double psi, double eps, out double x, out double y);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLtp(double epj, double[,] rp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLtpb(double epj, double[,] rpb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLtpecl(double epj, double[] vec);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauLtpequ(double epj, double[] veq);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNum00a(double date1, double date2, double[,] rmatn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNum00b(double date1, double date2, double[,] rmatn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNum06a(double date1, double date2, double[,] rmatn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNumat(double epsa, double dpsi, double deps, double[,] rmatn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNut00a(double date1, double date2, out double dpsi, out double deps);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNut00b(double date1, double date2, out double dpsi, out double deps);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNut06a(double date1, double date2, out double dpsi, out double deps);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNut80(double date1, double date2, out double dpsi, out double deps);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauNutm80(double date1, double date2, double[,] rmatn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauObl06(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauObl80(double date1, double date2);

		/// <summary>
		/// Sixteen out doubles are each marshalled as a pointer to a managed local, so the native
		/// side fills all of them in one call.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauP06e(double date1, double date2, out double eps0, out double psia, out double oma, out double bpa, out double bqa, out double pia, out double bpia, out double epsa, out double chia, out double za, out double zetaa, out double thetaa, out double pa, out double gam, out double phi, out double psi);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPb06(double date1, double date2, out double bzeta, out double bz, out double btheta);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPfw06(double date1, double date2, out double gamb, out double phib, out double psib, out double epsa);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPmat00(double date1, double date2, double[,] rbp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPmat06(double date1, double date2, double[,] rbp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPmat76(double date1, double date2, double[,] rmatp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPn00(double date1, double date2, double dpsi, double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPn00a(double date1, double date2, out double dpsi, out double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPn00b(double date1, double date2, out double dpsi, out double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPn06(double date1, double date2, double dpsi, double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPn06a(double date1, double date2, out double dpsi, out double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPnm00a(double date1, double date2, double[,] rbpn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPnm00b(double date1, double date2, double[,] rbpn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPnm06a(double date1, double date2, double[,] rnpb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPnm80(double date1, double date2, double[,] rmatpn);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPom00(double xp, double yp, double sp, double[,] rpom);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPr00(double date1, double date2, out double dpsipr, out double depspr);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPrec76(double ep01, double ep02, double ep11, double ep12, out double zeta, out double z, out double theta);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauS00(double date1, double date2, double x, double y);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauS00a(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauS00b(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauS06(double date1, double date2, double x, double y);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauS06a(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauSp00(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauXy06(double date1, double date2, out double x, out double y);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauXys00a(double date1, double date2, out double x, out double y, out double s);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauXys00b(double date1, double date2, out double x, out double y, out double s);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauXys06a(double date1, double date2, out double x, out double y, out double s);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEe00(double date1, double date2, double epsa, double dpsi);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEe00a(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEe00b(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEe06a(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEect00(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEqeq94(double date1, double date2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauEra00(double dj1, double dj2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauGmst00(double uta, double utb, double tta, double ttb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauGmst06(double uta, double utb, double tta, double ttb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauGmst82(double dj1, double dj2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauGst00a(double uta, double utb, double tta, double ttb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauGst00b(double uta, double utb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauGst06(double uta, double utb, double tta, double ttb, double[,] rnpb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauGst06a(double uta, double utb, double tta, double ttb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauGst94(double uta, double utb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauDtdb(double date1, double date2, double ut, double elong, double u, double v);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTaitt(double tai1, double tai2, out double tt1, out double tt2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTaiut1(double tai1, double tai2, double dta, out double ut11, out double ut12);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTcbtdb(double tcb1, double tcb2, out double tdb1, out double tdb2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTcgtt(double tcg1, double tcg2, out double tt1, out double tt2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTdbtcb(double tdb1, double tdb2, out double tcb1, out double tcb2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTdbtt(double tdb1, double tdb2, double dtr, out double tt1, out double tt2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTttai(double tt1, double tt2, out double tai1, out double tai2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTttcg(double tt1, double tt2, out double tcg1, out double tcg2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTttdb(double tt1, double tt2, double dtr, out double tdb1, out double tdb2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauTtut1(double tt1, double tt2, double dt, out double ut11, out double ut12);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauUt1tai(double ut11, double ut12, double dta, out double tai1, out double tai2);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern int iauUt1tt(double ut11, double ut12, double dt, out double tt1, out double tt2);

		/// <summary>
		/// r is passed as a pinned pointer and is both read and written. The rotation is applied to
		/// whatever matrix the array already holds.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRx(double phi, double[,] r);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRy(double theta, double[,] r);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRz(double psi, double[,] r);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauCp(double[] p, double[] c);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauCpv(double[,] pv, double[,] c);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauCr(double[,] r, double[,] c);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauP2pv(double[] p, double[,] pv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPv2p(double[,] pv, double[] p);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauIr(double[,] r);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauZp(double[] p);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauZpv(double[,] pv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauZr(double[,] r);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRxr(double[,] a, double[,] b, double[,] atb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauTr(double[,] r, double[,] rt);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRxp(double[,] r, double[] p, double[] rp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRxpv(double[,] r, double[,] pv, double[,] rpv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauTrxp(double[,] r, double[] p, double[] trp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauTrxpv(double[,] r, double[,] pv, double[,] trpv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRm2v(double[,] r, double[] w);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauRv2m(double[] w, double[,] r);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauPap(double[] a, double[] b);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauPas(double al, double ap, double bl, double bp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauSepp(double[] a, double[] b);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauSeps(double al, double ap, double bl, double bp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauC2s(double[] p, out double theta, out double phi);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauP2s(double[] p, out double theta, out double phi, out double r);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPv2s(double[,] pv, out double theta, out double phi, out double r, out double td, out double pd, out double rd);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauS2c(double theta, double phi, double[] c);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauS2p(double theta, double phi, double r, double[] p);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauS2pv(double theta, double phi, double r, double td, double pd, double rd, double[,] pv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauPdp(double[] a, double[] b);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern double iauPm(double[] p);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPmp(double[] a, double[] b, double[] amb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPn(double[] p, out double r, double[] u);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPpp(double[] a, double[] b, double[] apb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPpsp(double[] a, double s, double[] b, double[] apsb);

		/// <summary>
		/// adb is a two-element output rather than a 3-vector, so it is checked differently from
		/// the other arrays.
		/// </summary>
		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPvdpv(double[,] a, double[,] b, double[] adb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPvm(double[,] pv, out double r, out double s);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPvmpv(double[,] a, double[,] b, double[,] amb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPvppv(double[,] a, double[,] b, double[,] apb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPvu(double dt, double[,] pv, double[,] upv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPvup(double dt, double[,] pv, double[] p);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPvxpv(double[,] a, double[,] b, double[,] axb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauPxp(double[] a, double[] b, double[] axb);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauS2xpv(double s1, double s2, double[,] pv, double[,] spv);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauSxp(double s, double[] p, double[] sp);

		[DllImport("SofaWin32", CallingConvention = CallingConvention.Cdecl)]
		private static extern void iauSxpv(double s, double[,] pv, double[,] spv);

		#endregion

		#region Enumerations

		/// <summary>
		/// The values match the integer identifiers that the native geodetic routines take; Eform,
		/// Gc2gd and Gd2gc cast straight to int. C# enums do not limit their values, so a cast such
		/// as (Ellipsoid)7 still compiles and passes through unchanged. Only the native routine's
		/// returned status then reports it.
		/// </summary>
		public enum Ellipsoid
		{
			WGS84 = 1,
			GRS80 = 2,
			WGS72 = 3
		}

		#endregion

		#region High level method calls

		/// <summary>
		/// Splits an angle in radians into sign, degrees, arcminutes, arcseconds and fraction,
		/// rounding to ndp decimal places of arcseconds. For example, ndp 2 and angle 0.1 rad
		/// (5.729578 deg) gives 2062648 hundredths of an arcsecond after rounding. That gives sign
		/// '+' and idmsf {5, 43, 46, 48}, meaning 5 deg 43' 46.48".
		/// </summary>
		public static void A2af(int ndp, double angle, out char sign, int[] idmsf)
		{
			// The array check runs before the native call, so a rejected buffer stops the call
			// before C writes four ints into it.
			SofaValidate.VerifyInt1x4(idmsf);
			iauA2af(ndp, angle, out sign, idmsf);
		}

		/// <summary>
		/// Works like A2af, but in hours, minutes and seconds. For angle 1.0 rad with ndp 1,
		/// 3.8197186 h becomes 137510 tenths of a second after rounding. That gives ihmsf {3, 49,
		/// 11, 0}, meaning 3h 49m 11.0s.
		/// </summary>
		public static void A2tf(int ndp, double angle, out char sign, int[] ihmsf)
		{
			SofaValidate.VerifyInt1x4(ihmsf);
			iauA2tf(ndp, angle, out sign, ihmsf);
		}

		/// <summary>
		/// Builds radians from a sign character and degree, arcminute and arcsecond fields. For
		/// example, ('-', 45, 0, 0.0) yields rad = -0.785398. The status reporting out-of-range
		/// fields is returned as is, with no exception.
		/// </summary>
		public static int Af2a(char s, int ideg, int iamin, double asec, out double rad)
		{
			return iauAf2a(s, ideg, iamin, asec, out rad);
		}

		/// <summary>
		/// Normalizes into the range 0 to 2π. For example, -1.0 becomes 2π - 1 ≈ 5.2832, and 7.0
		/// becomes 7 - 2π ≈ 0.7168.
		/// </summary>
		public static double Anp(double a)
		{
			return iauAnp(a);
		}

		/// <summary>
		/// Normalizes into the range ±π. For example, 4.0 becomes 4 - 2π ≈ -2.2832, while 3.0 stays
		/// 3.0.
		/// </summary>
		public static double Anpm(double a)
		{
			return iauAnpm(a);
		}

		/// <summary>
		/// Converts a day interval into hours, minutes, seconds and fraction. For example, days
		/// 0.25 with ndp 0 gives sign '+' and ihmsf {6, 0, 0, 0}. For -0.25, only the sign changes,
		/// to '-', since the fields hold magnitudes.
		/// </summary>
		public static void D2tf(int ndp, double days, out char sign, int[] ihmsf)
		{
			SofaValidate.VerifyInt1x4(ihmsf);
			iauD2tf(ndp, days, out sign, ihmsf);
		}

		/// <summary>
		/// The inverse of A2tf in radians. For example, ('+', 6, 0, 0.0) gives π/2 ≈ 1.5708,
		/// because 24 h maps to 2π. The status is passed back unchecked.
		/// </summary>
		public static int Tf2a(char s, int ihour, int imin, double sec, out double rad)
		{
			return iauTf2a(s, ihour, imin, sec, out rad);
		}

		/// <summary>
		/// The same fields as Tf2a, but the result is a fraction of a day. For example, ('+', 6, 0,
		/// 0.0) gives 0.25 and ('-', 12, 0, 0.0) gives -0.5.
		/// </summary>
		public static int Tf2d(char s, int ihour, int imin, double sec, out double days)
		{
			return iauTf2d(s, ihour, imin, sec, out days);
		}

		/// <summary>
		/// Applies stellar aberration to the unit direction pnat. v is the observer's velocity in
		/// units of light speed, s is the distance to the Sun and bm1 is sqrt(1 - v·v). Ab reads
		/// pnat and v and writes the aberrated direction into ppr. The Ap* routines store the
		/// values that play the roles of v and bm1 inside a SofaAstrom context.
		/// </summary>
		public static void Ab(double[] pnat, double[] v, double s, double bm1, double[] ppr)
		{
			SofaValidate.VerifyDouble1x3(pnat);
			SofaValidate.VerifyDouble1x3(v);
			SofaValidate.VerifyDouble1x3(ppr);

			iauAb(pnat, v, s, bm1, ppr);
		}

		/// <summary>
		/// Fills astrom for a geocentric observer from Earth's barycentric position and velocity
		/// and its heliocentric position. Epv00 produces these in the same shapes: its pvb matches
		/// ebpv, and row 0 of its pvh matches ehp. The caller's astrom object receives the results,
		/// ready for Atciq and its variants.
		/// </summary>
		public static void Apcg(double date1, double date2, double[,] ebpv, double[] ehp, SofaAstrom astrom)
		{
			SofaValidate.VerifyDouble2x3(ebpv);
			SofaValidate.VerifyDouble1x3(ehp);

			iauApcg(date1, date2, ebpv, ehp, astrom);
		}

		/// <summary>
		/// Fills the same context as Apcg, but computes the Earth ephemeris internally from the
		/// two-part TDB date. No vectors are needed from the caller.
		/// </summary>
		public static void Apcg13(double date1, double date2, SofaAstrom astrom)
		{
			iauApcg13(date1, date2, astrom);
		}

		/// <summary>
		/// Extends Apcg with the celestial intermediate pole x, y and the CIO locator s, such as
		/// those from Xys06a. With these, the context also carries the bias-precession-nutation
		/// matrix that the At*q routines need to reach CIRS.
		/// </summary>
		public static void Apci(double date1, double date2, double[,] ebpv, double[] ehp, double x, double y, double s, SofaAstrom astrom)
		{
			SofaValidate.VerifyDouble2x3(ebpv);
			SofaValidate.VerifyDouble1x3(ehp);

			iauApci(date1, date2, ebpv, ehp, x, y, s, astrom);

		}

		/// <summary>
		/// Computes the ephemeris and x, y, s itself, then fills astrom. It also returns the
		/// equation of origins eo, which converts CIRS right ascension to one measured from the
		/// equinox.
		/// </summary>
		public static void Apci13(double date1, double date2, SofaAstrom astrom, out double eo)
		{
			iauApci13(date1, date2, astrom, out eo);
		}

		/// <summary>
		/// Builds the full observer-specific context in one call from a large set of inputs. These
		/// are the ephemeris, the pole coordinates, the Earth rotation angle theta, the site
		/// longitude, latitude and height, polar motion xp/yp and sp, and the refraction constants
		/// refa/refb as returned by Refco. The result serves both the ICRS-to-CIRS and the
		/// CIRS-to-observed steps.
		/// </summary>
		public static void Apco(double date1, double date2, double[,] ebpv, double[] ehp, double x, double y, double s, double theta, double elong, double phi, double hm, double xp, double yp, double sp, double refa, double refb, SofaAstrom astrom)
		{
			SofaValidate.VerifyDouble2x3(ebpv);
			SofaValidate.VerifyDouble1x3(ehp);

			iauApco(date1, date2, ebpv, ehp, x, y, s, theta, elong, phi, hm, xp, yp, sp, refa, refb, astrom);
		}

		/// <summary>
		/// Prepares the context for an observer anywhere in space. pv is that observer's geocentric
		/// position and velocity, and ebpv/ehp are the Earth vectors. Since all three arrays are
		/// read by C as fixed-size blocks, they are checked first.
		/// </summary>
		public static void Apcs(double date1, double date2, double[,] pv, double[,] ebpv, double[] ehp, SofaAstrom astrom)
		{
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble2x3(ebpv);
			SofaValidate.VerifyDouble1x3(ehp);

			iauApcs(date1, date2, pv, ebpv, ehp, astrom);
		}

		/// <summary>
		/// Like Apcs, but with the Earth ephemeris computed internally. Only the observer pv must
		/// be supplied.
		/// </summary>
		public static void Apcs13(double date1, double date2, double[,] pv, SofaAstrom astrom)
		{
			SofaValidate.VerifyDouble2x3(pv);

			iauApcs13(date1, date2, pv, astrom);
		}

		/// <summary>
		/// Refreshes the Earth rotation angle held in an astrom that an earlier Apco or Apio call
		/// prepared, leaving the rest untouched. This makes it a cheap way to move the same site to
		/// a new time. Without the earlier setup, the context lacks the site longitude it combines
		/// with theta.
		/// </summary>
		public static void Aper(double theta, SofaAstrom astrom)
		{
			iauAper(theta, astrom);
		}

		/// <summary>
		/// Does the same as Aper, but derives the rotation angle from a two-part UT1 date instead
		/// of taking theta directly.
		/// </summary>
		public static void Aper13(double ut11, double ut12, SofaAstrom astrom)
		{
			iauAper13(ut11, ut12, astrom);
		}

		/// <summary>
		/// Fills only the terrestrial part of astrom: site, polar motion, refraction and rotation
		/// angle. The context then suits Atioq/Atoiq between CIRS and observed coordinates, without
		/// the star-independent ICRS terms.
		/// </summary>
		public static void Apio(double sp, double theta, double elong, double phi, double hm, double xp, double yp, double refa, double refb, SofaAstrom astrom)
		{
			iauApio(sp, theta, elong, phi, hm, xp, yp, refa, refb, astrom);
		}

		/// <summary>
		/// A one-shot ICRS-to-CIRS transform that builds its own context on every call. For many
		/// stars at one date, calling Apci13 once and then Atciq per star avoids rebuilding it each
		/// time. rc and dc are in radians, pr and pd are proper motions, px is parallax and rv is
		/// radial velocity.
		/// </summary>
		public static void Atci13(double rc, double dc, double pr, double pd, double px, double rv, double date1, double date2, out double ri, out double di, out double eo)
		{
			iauAtci13(rc, dc, pr, pd, px, rv, date1, date2, out ri, out di, out eo);
		}

		/// <summary>
		/// Applies a context prepared earlier to a single star. Only the catalog values change
		/// between calls, so astrom can be shared across a loop as long as it is not refilled
		/// meanwhile.
		/// </summary>
		public static void Atciq(double rc, double dc, double pr, double pd, double px, double rv, SofaAstrom astrom, out double ri, out double di)
		{
			iauAtciq(rc, dc, pr, pd, px, rv, astrom, out ri, out di);
		}

		/// <summary>
		/// Adds light deflection by the bodies in b to Atciq. n is forwarded as given and must not
		/// exceed b.Length, because the native loop reads n entries from b.
		/// </summary>
		public static void Atciqn(double rc, double dc, double pr, double pd, double px, double rv, SofaAstrom astrom, int n, SofaLDBody[] b, out double ri, out double di)
		{
			iauAtciqn(rc, dc, pr, pd, px, rv, astrom, n, b, out ri, out di);
		}

		/// <summary>
		/// A cut-down Atciq for a star with no proper motion, parallax or radial velocity. Only the
		/// direction rc, dc is used.
		/// </summary>
		public static void Atciqz(double rc, double dc, SofaAstrom astrom, out double ri, out double di)
		{
			iauAtciqz(rc, dc, astrom, out ri, out di);
		}

		/// <summary>
		/// The inverse of Atci13: CIRS back to ICRS. It builds its context internally and returns
		/// eo like its forward counterpart.
		/// </summary>
		public static void Atic13(double ri, double di, double date1, double date2, out double rc, out double dc, out double eo)
		{
			iauAtic13(ri, di, date1, date2, out rc, out dc, out eo);
		}

		/// <summary>
		/// The inverse of Atciq using a context prepared earlier. Inverting the deflection and
		/// aberration steps is iterative inside the native routine, so the round trip is close but
		/// not bit-exact.
		/// </summary>
		public static void Aticq(double ri, double di, SofaAstrom astrom, out double rc, out double dc)
		{
			iauAticq(ri, di, astrom, out rc, out dc);
		}

		/// <summary>
		/// The inverse of Atciqn. As there, n is taken from the caller, not from b.
		/// </summary>
		public static void Aticqn(double ri, double di, SofaAstrom astrom, int n, SofaLDBody[] b, out double rc, out double dc)
		{
			iauAticqn(ri, di, astrom, n, b, out rc, out dc);
		}

		/// <summary>
		/// Turns CIRS ri, di into observed coordinates using the terrestrial part of astrom. It
		/// returns azimuth aob, zenith distance zob, hour angle hob, declination dob and right
		/// ascension rob, all in radians.
		/// </summary>
		public static void Atioq(double ri, double di, SofaAstrom astrom, out double aob, out double zob, out double hob, out double dob, out double rob)
		{
			iauAtioq(ri, di, astrom, out aob, out zob, out hob, out dob, out rob);
		}

		/// <summary>
		/// The inverse of Atioq. The string selects what ob1 and ob2 mean: "R" for right ascension
		/// and declination, "H" for hour angle and declination, anything else for azimuth and
		/// zenith distance. The native side reads only the leading letter, in either case.
		/// </summary>
		public static void Atoiq(string type, double ob1, double ob2, SofaAstrom astrom, out double ri, out double di)
		{
			// A new ASCIIEncoding is created per call. Non-ASCII characters encode as '?', and a
			// null type throws ArgumentNullException from GetBytes before any native call.
			ASCIIEncoding encoding = new ASCIIEncoding();
			byte[] type_b = encoding.GetBytes(type);
			iauAtoiq(type_b, ob1, ob2, astrom, out ri, out di);
		}

		/// <summary>
		/// Deflects direction p by one body of mass bm in solar masses. q points from the body to
		/// the source and e from the body to the observer, and em is the body-observer distance.
		/// dlim limits the correction near the body's limb, and the result goes into p1.
		/// </summary>
		public static void Ld(double bm, double[] p, double[] q, double[] e, double em, double dlim, double[] p1)
		{
			SofaValidate.VerifyDouble1x3(p);
			SofaValidate.VerifyDouble1x3(q);
			SofaValidate.VerifyDouble1x3(e);
			SofaValidate.VerifyDouble1x3(p1);

			iauLd(bm, p, q, e, em, dlim, p1);

		}

		/// <summary>
		/// n is derived from b.Length here, so the count always matches the array. The vector
		/// checks run first; after them a null b throws NullReferenceException at b.Length before
		/// reaching C. sc is the star direction in, and sn is the deflected direction out.
		/// </summary>
		public static void Ldn(SofaLDBody[] b, double[] ob, double[] sc, double[] sn)
		{
			SofaValidate.VerifyDouble1x3(ob);
			SofaValidate.VerifyDouble1x3(sc);
			SofaValidate.VerifyDouble1x3(sn);

			iauLdn(b.Length, b, ob, sc, sn);

		}

		/// <summary>
		/// A special case of Ld for the Sun. e and em describe the Sun-to-observer geometry, and p1
		/// receives the deflected p.
		/// </summary>
		public static void Ldsun(double[] p, double[] e, double em, double[] p1)
		{
			SofaValidate.VerifyDouble1x3(p);
			SofaValidate.VerifyDouble1x3(e);
			SofaValidate.VerifyDouble1x3(p1);

			iauLdsun(p, e, em, p1);

		}

		/// <summary>
		/// Moves a catalog position to epoch pmt years later and applies parallax for the observer
		/// at vob. The result is the coordinate direction pco. Both vectors are read or written as
		/// three doubles, so both are checked.
		/// </summary>
		public static void Pmpx(double rc, double dc, double pr, double pd, double px, double rv, double pmt, double[] vob, double[] pco)
		{
			SofaValidate.VerifyDouble1x3(vob);
			SofaValidate.VerifyDouble1x3(pco);

			iauPmpx(rc, dc, pr, pd, px, rv, pmt, vob, pco);
		}

		/// <summary>
		/// Propagates a star between two epochs given as two-part dates. It guards against zero or
		/// tiny parallax before delegating to the same model as Starpm. Its status, which can
		/// report corrected inputs or failures, is returned without inspection.
		/// </summary>
		public static int Pmsafe(double ra1, double dec1, double pmr1, double pmd1, double px1, double rv1, double ep1a, double ep1b, double ep2a, double ep2b, out double ra2, out double dec2, out double pmr2, out double pmd2, out double px2, out double rv2)
		{
			return iauPmsafe(ra1, dec1, pmr1, pmd1, px1, rv1, ep1a, ep1b, ep2a, ep2b, out ra2, out dec2, out pmr2, out pmd2, out px2, out rv2);
		}

		/// <summary>
		/// Writes the terrestrial observer's position and velocity into pv. It takes site
		/// longitude, latitude and height, polar motion, the TIO locator sp and the Earth rotation
		/// angle theta. pv is checked first because C fills it as a 2x3 block.
		/// </summary>
		public static void Pvtob(double elong, double phi, double hm, double xp, double yp, double sp, double theta, double[,] pv)
		{
			SofaValidate.VerifyDouble2x3(pv);

			iauPvtob(elong, phi, hm, xp, yp, sp, theta, pv);
		}

		/// <summary>
		/// Derives the refraction constants from pressure phpa in hPa, temperature tk in kelvin,
		/// relative humidity rh from 0 to 1 and wavelength wl in micrometres. The resulting refa
		/// and refb are the values Apco and Apio take as their last scalar inputs.
		/// </summary>
		public static void Refco(double phpa, double tk, double rh, double wl, out double refa, out double refb)
		{
			iauRefco(phpa, tk, rh, wl, out refa, out refb);
		}

		/// <summary>
		/// Converts a Gregorian calendar date to a two-part Julian date. For example, (2000, 1, 1)
		/// gives djm0 = 2400000.5 and djm = 51544, so djm0 + djm is the Julian date at 0h. The
		/// status reports a bad year, month or day and is passed back unchanged.
		/// </summary>
		public static int Cal2jd(int iy, int im, int id, out double djm0, out double djm)
		{
			return iauCal2jd(iy, im, id, out djm0, out djm);
		}

		/// <summary>
		/// Returns the Besselian epoch for a two-part Julian date. The parts may be split anywhere:
		/// (2415020.31352, 0) and (2400000.5, 15019.81352) both give 1900.0.
		/// </summary>
		public static double Epb(double dj1, double dj2)
		{
			return iauEpb(dj1, dj2);
		}

		/// <summary>
		/// The inverse of Epb. It returns the date as djm0 = 2400000.5 plus a modified Julian date
		/// in djm.
		/// </summary>
		public static void Epb2jd(double epb, out double djm0, out double djm)
		{
			iauEpb2jd(epb, out djm0, out djm);
		}

		/// <summary>
		/// Returns the Julian epoch for a two-part Julian date. For example, (2451545.0, 0) gives
		/// 2000.0 and (2451545.0, 365.25) gives 2001.0, one Julian year being 365.25 days.
		/// </summary>
		public static double Epj(double dj1, double dj2)
		{
			return iauEpj(dj1, dj2);
		}

		/// <summary>
		/// The inverse of Epj. For example, 2000.0 gives djm0 = 2400000.5 and djm = 51544.5.
		/// </summary>
		public static void Epj2jd(double epj, out double djm0, out double djm)
		{
			iauEpj2jd(epj, out djm0, out djm);
		}

		/// <summary>
		/// Converts a two-part Julian date to a calendar date plus day fraction. For example,
		/// (2451545.0, 0) gives 2000, 1, 1 with fd = 0.5, since Julian days start at noon. The
		/// status is returned unchanged.
		/// </summary>
		public static int Jd2cal(double dj1, double dj2, out int iy, out int im, out int id, out double fd)
		{
			return iauJd2cal(dj1, dj2, out iy, out im, out id, out fd);
		}

		/// <summary>
		/// Like Jd2cal, but the fraction is rounded to ndp decimal places and stored as an integer
		/// in iymdf[3]. For example, ndp 4 at (2451545.0, 0) fills iymdf with {2000, 1, 1, 5000}.
		/// </summary>
		public static int Jdcalf(int ndp, double dj1, double dj2, int[] iymdf)
		{
			SofaValidate.VerifyInt1x4(iymdf);

			return iauJdcalf(ndp, dj1, dj2, iymdf);
		}

		/// <summary>
		/// Fills pvh with Earth's heliocentric and pvb with its barycentric position and velocity,
		/// in the 2x3 layout the Apcg, Apci, Apco and Apcs wrappers accept. A nonzero status flags
		/// a date outside the model's intended span while the arrays are still filled.
		/// </summary>
		public static int Epv00(double date1, double date2, double[,] pvh, double[,] pvb)
		{
			SofaValidate.VerifyDouble2x3(pvh);
			SofaValidate.VerifyDouble2x3(pvb);

			return iauEpv00(date1, date2, pvh, pvb);
		}

		/// <summary>
		/// Writes the heliocentric position and velocity of planet number np into pv. Values of np
		/// outside the supported range and dates far from the present show up only in the returned
		/// status.
		/// </summary>
		public static int Plan94(double date1, double date2, int np, double[,] pv)
		{
			SofaValidate.VerifyDouble2x3(pv);

			return iauPlan94(date1, date2, np, pv);
		}

		/// <summary>
		/// Converts a position-velocity array back to catalog parameters: right ascension,
		/// declination, proper motions, parallax and radial velocity. It is the inverse of Starpv
		/// and returns its status unchanged.
		/// </summary>
		public static int Pvstar(double[,] pv, out double ra, out double dec, out double pmr, out double pmd, out double px, out double rv)
		{
			SofaValidate.VerifyDouble2x3(pv);

			return iauPvstar(pv, out ra, out dec, out pmr, out pmd, out px, out rv);
		}

		/// <summary>
		/// Builds a position-velocity array from catalog parameters. When parallax is zero or very
		/// small, the native routine substitutes a minimum and reports it through the returned
		/// status.
		/// </summary>
		public static int Starpv(double ra, double dec, double pmr, double pmd, double px, double rv, double[,] pv)
		{
			SofaValidate.VerifyDouble2x3(pv);

			return iauStarpv(ra, dec, pmr, pmd, px, rv, pv);
		}

		/// <summary>
		/// Transforms FK5 catalog parameters to the Hipparcos system, carrying position, proper
		/// motion, parallax and radial velocity across together.
		/// </summary>
		public static void Fk52h(double r5, double d5, double dr5, double dd5, double px5, double rv5, out double rh, out double dh, out double drh, out double ddh, out double pxh, out double rvh)
		{
			iauFk52h(r5, d5, dr5, dd5, px5, rv5, out rh, out dh, out drh, out ddh, out pxh, out rvh);
		}

		/// <summary>
		/// Outputs the fixed FK5-to-Hipparcos rotation matrix into r5h and the spin vector into
		/// s5h. Both arrays are overwritten and no date is involved.
		/// </summary>
		public static void Fk5hip(double[,] r5h, double[] s5h)
		{
			SofaValidate.VerifyDouble3x3(r5h);
			SofaValidate.VerifyDouble1x3(s5h);

			iauFk5hip(r5h, s5h);
		}

		/// <summary>
		/// Converts an FK5 position assumed to have zero Hipparcos proper motion into a Hipparcos
		/// position at the two-part TDB date given.
		/// </summary>
		public static void Fk5hz(double r5, double d5, double date1, double date2, out double rh, out double dh)
		{
			iauFk5hz(r5, d5, date1, date2, out rh, out dh);
		}

		/// <summary>
		/// The inverse of Fk52h, from Hipparcos to FK5 with all six parameters.
		/// </summary>
		public static void H2fk5(double rh, double dh, double drh, double ddh, double pxh, double rvh, out double r5, out double d5, out double dr5, out double dd5, out double px5, out double rv5)
		{
			iauH2fk5(rh, dh, drh, ddh, pxh, rvh, out r5, out d5, out dr5, out dd5, out px5, out rv5);
		}

		/// <summary>
		/// The inverse of Fk5hz. It also returns the FK5 proper motions dr5 and dd5 that correspond
		/// to zero Hipparcos proper motion.
		/// </summary>
		public static void Hfk5z(double rh, double dh, double date1, double date2, out double r5, out double d5, out double dr5, out double dd5)
		{
			iauHfk5z(rh, dh, date1, date2, out r5, out d5, out dr5, out dd5);
		}

		/// <summary>
		/// Propagates catalog parameters from epoch ep1a + ep1b to ep2a + ep2b. Unlike Pmsafe, it
		/// passes small parallaxes through without adjustment. The status is returned unchanged.
		/// </summary>
		public static int Starpm(double ra1, double dec1, double pmr1, double pmd1, double px1, double rv1, double ep1a, double ep1b, double ep2a, double ep2b, out double ra2, out double dec2, out double pmr2, out double pmd2, out double px2, out double rv2)
		{
			return iauStarpm(ra1, dec1, pmr1, pmd1, px1, rv1, ep1a, ep1b, ep2a, ep2b, out ra2, out dec2, out pmr2, out pmd2, out px2, out rv2);
		}

		/// <summary>
		/// Converts ecliptic longitude dl and latitude db to ICRS right ascension dr and
		/// declination dd at the two-part TT date, using the 2006 precession model.
		/// </summary>
		public static void Eceq06(double date1, double date2, double dl, double db, out double dr, out double dd)
		{
			iauEceq06(date1, date2, dl, db, out dr, out dd);
		}

		/// <summary>
		/// Writes the ICRS-to-ecliptic rotation matrix for the date into rm. Eceq06 and Eqec06
		/// apply this same rotation internally.
		/// </summary>
		public static void Ecm06(double date1, double date2, double[,] rm)
		{
			SofaValidate.VerifyDouble3x3(rm);
			iauEcm06(date1, date2, rm);
		}

		/// <summary>
		/// The inverse of Eceq06.
		/// </summary>
		public static void Eqec06(double date1, double date2, double dr, double dd, out double dl, out double db)
		{
			iauEqec06(date1, date2, dr, dd, out dl, out db);
		}

		/// <summary>
		/// Like Eceq06, but based on long-term precession and taking a Julian epoch epj (for
		/// example 2000.0) instead of a two-part date.
		/// </summary>
		public static void Lteceq(double epj, double dl, double db, out double dr, out double dd)
		{
			iauLteceq(epj, dl, db, out dr, out dd);
		}

		/// <summary>
		/// Writes the long-term equatorial-to-ecliptic matrix for Julian epoch epj into rm.
		/// </summary>
		public static void Ltecm(double epj, double[,] rm)
		{
			SofaValidate.VerifyDouble3x3(rm);

			iauLtecm(epj, rm);
		}

		/// <summary>
		/// The inverse of Lteceq.
		/// </summary>
		public static void Lteqec(double epj, double dr, double dd, out double dl, out double db)
		{
			iauLteqec(epj, dr, dd, out dl, out db);
		}

		/// <summary>
		/// This and the following Fa*03 wrappers return one fundamental argument each, in radians.
		/// t is measured in Julian centuries of TDB since J2000.0, so JD 2455197.5 gives t =
		/// (2455197.5 - 2451545.0) / 36525 = 0.1.
		/// </summary>
		public static double Fad03(double t)
		{
			return iauFad03(t);
		}

		public static double Fae03(double t)
		{
			return iauFae03(t);
		}

		public static double Faf03(double t)
		{
			return iauFaf03(t);
		}

		public static double Faju03(double t)
		{
			return iauFaju03(t);
		}

		public static double Fal03(double t)
		{
			return iauFal03(t);
		}

		public static double Falp03(double t)
		{
			return iauFalp03(t);
		}

		public static double Fama03(double t)
		{
			return iauFama03(t);
		}

		public static double Fame03(double t)
		{
			return iauFame03(t);
		}

		public static double Fane03(double t)
		{
			return iauFane03(t);
		}

		public static double Faom03(double t)
		{
			return iauFaom03(t);
		}

		public static double Fapa03(double t)
		{
			return iauFapa03(t);
		}

		public static double Fasa03(double t)
		{
			return iauFasa03(t);
		}

		public static double Faur03(double t)
		{
			return iauFaur03(t);
		}

		public static double Fave03(double t)
		{
			return iauFave03(t);
		}

		/// <summary>
		/// Converts galactic longitude dl and latitude db to ICRS right ascension dr and
		/// declination dd, in radians. No date is involved.
		/// </summary>
		public static void G2icrs(double dl, double db, out double dr, out double dd)
		{
			iauG2icrs(dl, db, out dr, out dd);
		}

		/// <summary>
		/// The inverse of G2icrs.
		/// </summary>
		public static void Icrs2g(double dr, double dd, out double dl, out double db)
		{
			iauIcrs2g(dr, dd, out dl, out db);
		}

		/// <summary>
		/// Looks up the equatorial radius a in metres and the flattening f of the chosen ellipsoid.
		/// For example, WGS84 gives a = 6378137 and f = 1 / 298.257223563. The int cast forwards
		/// the enum's number, and the status reports an unknown identifier.
		/// </summary>
		public static int Eform(Ellipsoid ellipsoid, out double a, out double f)
		{
			return iauEform((int)ellipsoid, out a, out f);
		}

		/// <summary>
		/// Converts a geocentric xyz in metres into longitude, latitude and height on the chosen
		/// ellipsoid. xyz is read as three doubles, so it is checked first.
		/// </summary>
		public static int Gc2gd(Ellipsoid ellipsoid, double[] xyz, out double elong, out double phi, out double height)
		{
			SofaValidate.VerifyDouble1x3(xyz);

			return iauGc2gd((int)ellipsoid, xyz, out elong, out phi, out height);
		}

		/// <summary>
		/// Does the same as Gc2gd, but for an ellipsoid given directly by a and f, such as the pair
		/// Eform returns. The status reports an invalid a or f.
		/// </summary>
		public static int Gc2gde(double a, double f, double[] xyz, out double elong, out double phi, out double height)
		{
			SofaValidate.VerifyDouble1x3(xyz);

			return iauGc2gde(a, f, xyz, out elong, out phi, out height);
		}

		/// <summary>
		/// The inverse of Gc2gd. It writes the geocentric position into xyz.
		/// </summary>
		public static int Gd2gc(Ellipsoid ellipsoid, double elong, double phi, double height, double[] xyz)
		{
			SofaValidate.VerifyDouble1x3(xyz);

			return iauGd2gc((int)ellipsoid, elong, phi, height, xyz);
		}

		/// <summary>
		/// The inverse of Gc2gde with an explicit a and f.
		/// </summary>
		public static int Gd2gce(double a, double f, double elong, double phi, double height, double[] xyz)
		{
			SofaValidate.VerifyDouble1x3(xyz);

			return iauGd2gce(a, f, elong, phi, height, xyz);
		}

		/// <summary>
		/// Returns the fixed frame-bias corrections. They take no date, so repeated calls give the
		/// same three values.
		/// </summary>
		public static void Bi00(out double dpsibi, out double depsbi, out double dra)
		{
			iauBi00(out dpsibi, out depsbi, out dra);
		}

		/// <summary>
		/// Fills three matrices for the two-part TT date: the frame bias rb, the precession rp, and
		/// their product rbp. All three are overwritten.
		/// </summary>
		public static void Bp00(double date1, double date2, double[,] rb, double[,] rp, double[,] rbp)
		{
			SofaValidate.VerifyDouble3x3(rb);
			SofaValidate.VerifyDouble3x3(rp);
			SofaValidate.VerifyDouble3x3(rbp);

			iauBp00(date1, date2, rb, rp, rbp);
		}

		/// <summary>
		/// Does the same as Bp00, but using the 2006 precession model.
		/// </summary>
		public static void Bp06(double date1, double date2, double[,] rb, double[,] rp, double[,] rbp)
		{
			SofaValidate.VerifyDouble3x3(rb);
			SofaValidate.VerifyDouble3x3(rp);
			SofaValidate.VerifyDouble3x3(rbp);

			iauBp06(date1, date2, rb, rp, rbp);
		}

		/// <summary>
		/// Reads the celestial intermediate pole coordinates x and y from the third row of a
		/// bias-precession-nutation matrix, such as the rbpn from Pn00a or Pnm06a.
		/// </summary>
		public static void Bpn2xy(double[,] rbpn, out double x, out double y)
		{
			SofaValidate.VerifyDouble3x3(rbpn);

			iauBpn2xy(rbpn, out x, out y);
		}

		/// <summary>
		/// Writes the celestial-to-intermediate matrix for the two-part TT date into rc2i. This is
		/// the first factor C2tcio combines with the Earth rotation angle and polar motion.
		/// </summary>
		public static void C2i00a(double date1, double date2, double[,] rc2i)
		{
			SofaValidate.VerifyDouble3x3(rc2i);
			iauC2i00a(date1, date2, rc2i);
		}

		public static void C2i00b(double date1, double date2, double[,] rc2i)
		{
			SofaValidate.VerifyDouble3x3(rc2i);
			iauC2i00b(date1, date2, rc2i);
		}

		public static void C2i06a(double date1, double date2, double[,] rc2i)
		{
			SofaValidate.VerifyDouble3x3(rc2i);
			iauC2i06a(date1, date2, rc2i);
		}

		/// <summary>
		/// Builds rc2i from a bias-precession-nutation matrix that the caller already has, instead
		/// of computing one internally.
		/// </summary>
		public static void C2ibpn(double date1, double date2, double[,] rbpn, double[,] rc2i)
		{
			SofaValidate.VerifyDouble3x3(rbpn);
			SofaValidate.VerifyDouble3x3(rc2i);
			iauC2ibpn(date1, date2, rbpn, rc2i);
		}

		/// <summary>
		/// Builds rc2i from x and y alone. The CIO locator s is computed internally for the date.
		/// </summary>
		public static void C2ixy(double date1, double date2, double x, double y, double[,] rc2i)
		{
			SofaValidate.VerifyDouble3x3(rc2i);
			iauC2ixy(date1, date2, x, y, rc2i);
		}

		/// <summary>
		/// Builds rc2i from x, y and s as given, with no date. This makes it the lowest-level of
		/// the C2i routines.
		/// </summary>
		public static void C2ixys(double x, double y, double s, double[,] rc2i)
		{
			SofaValidate.VerifyDouble3x3(rc2i);
			iauC2ixys(x, y, s, rc2i);
		}

		/// <summary>
		/// Writes the full celestial-to-terrestrial matrix into rc2t. tta + ttb is a two-part TT
		/// date, uta + utb a two-part UT1 date, and xp, yp the polar motion in radians. The two
		/// dates must describe the same instant in the two time scales.
		/// </summary>
		public static void C2t00a(double tta, double ttb, double uta, double utb, double xp, double yp, double[,] rc2t)
		{
			SofaValidate.VerifyDouble3x3(rc2t);

			iauC2t00a(tta, ttb, uta, utb, xp, yp, rc2t);
		}

		public static void C2t00b(double tta, double ttb, double uta, double utb, double xp, double yp, double[,] rc2t)
		{
			SofaValidate.VerifyDouble3x3(rc2t);

			iauC2t00b(tta, ttb, uta, utb, xp, yp, rc2t);
		}

		public static void C2t06a(double tta, double ttb, double uta, double utb, double xp, double yp, double[,] rc2t)
		{
			SofaValidate.VerifyDouble3x3(rc2t);

			iauC2t06a(tta, ttb, uta, utb, xp, yp, rc2t);
		}

		/// <summary>
		/// Assembles rc2t from parts computed separately: rc2i from a C2i routine, era from Era00
		/// and rpom from Pom00. No date is needed, because all time dependence is already in the
		/// inputs.
		/// </summary>
		public static void C2tcio(double[,] rc2i, double era, double[,] rpom, double[,] rc2t)
		{
			SofaValidate.VerifyDouble3x3(rc2i);
			SofaValidate.VerifyDouble3x3(rpom);
			SofaValidate.VerifyDouble3x3(rc2t);

			iauC2tcio(rc2i, era, rpom, rc2t);
		}

		/// <summary>
		/// The equinox-based counterpart of C2tcio. It takes rbpn and the Greenwich sidereal time
		/// gst in place of rc2i and the Earth rotation angle.
		/// </summary>
		public static void C2teqx(double[,] rbpn, double gst, double[,] rpom, double[,] rc2t)
		{
			SofaValidate.VerifyDouble3x3(rbpn);
			SofaValidate.VerifyDouble3x3(rpom);
			SofaValidate.VerifyDouble3x3(rc2t);

			iauC2teqx(rbpn, gst, rpom, rc2t);
		}

		/// <summary>
		/// Builds rc2t from nutation components dpsi and deps that the caller supplies, rather than
		/// from a nutation model.
		/// </summary>
		public static void C2tpe(double tta, double ttb, double uta, double utb, double dpsi, double deps, double xp, double yp, double[,] rc2t)
		{
			SofaValidate.VerifyDouble3x3(rc2t);

			iauC2tpe(tta, ttb, uta, utb, dpsi, deps, xp, yp, rc2t);
		}

		/// <summary>
		/// Builds rc2t from caller-supplied x and y.
		/// </summary>
		public static void C2txy(double tta, double ttb, double uta, double utb, double x, double y, double xp, double yp, double[,] rc2t)
		{
			SofaValidate.VerifyDouble3x3(rc2t);

			iauC2txy(tta, ttb, uta, utb, x, y, xp, yp, rc2t);
		}

		/// <summary>
		/// Returns the equation of origins for the date, in radians. It is the difference the
		/// Apci13 and Atci13 wrappers return as eo.
		/// </summary>
		public static double Eo06a(double date1, double date2)
		{
			return iauEo06a(date1, date2);
		}

		/// <summary>
		/// Computes the equation of origins from a given npb matrix and CIO locator s, for example
		/// the rnpb from Pnm06a and the value from S06.
		/// </summary>
		public static double Eors(double[,] rnpb, double s)
		{
			SofaValidate.VerifyDouble3x3(rnpb);

			return iauEors(rnpb, s);
		}

		/// <summary>
		/// Builds a rotation matrix from four Fukushima-Williams angles. To include nutation, take
		/// gamb, phib, psib and epsa from Pfw06, then add dpsi to psib and deps to epsa from Nut06a
		/// before calling.
		/// </summary>
		public static void Fw2m(double gamb, double phib, double psi, double eps, double[,] r)
		{
			SofaValidate.VerifyDouble3x3(r);

			iauFw2m(gamb, phib, psi, eps, r);
		}

		/// <summary>
		/// Takes the same four angles as Fw2m, but returns only the pole coordinates x and y.
		/// </summary>
		public static void Fw2xy(double gamb, double phib, double psi, double eps, out double x, out double y)
		{
			iauFw2xy(gamb, phib, psi, eps, out x, out y);
		}

		/// <summary>
		/// Writes the long-term precession matrix for Julian epoch epj into rp.
		/// </summary>
		public static void Ltp(double epj, double[,] rp)
		{
			SofaValidate.VerifyDouble3x3(rp);
			iauLtp(epj, rp);
		}

		/// <summary>
		/// Does the same as Ltp, but with the frame bias included, writing into rpb.
		/// </summary>
		public static void Ltpb(double epj, double[,] rpb)
		{
			SofaValidate.VerifyDouble3x3(rpb);
			iauLtpb(epj, rpb);
		}

		/// <summary>
		/// Writes the long-term ecliptic pole unit vector for epj into vec.
		/// </summary>
		public static void Ltpecl(double epj, double[] vec)
		{
			SofaValidate.VerifyDouble1x3(vec);

			iauLtpecl(epj, vec);
		}

		/// <summary>
		/// Writes the long-term equator pole unit vector for epj into veq.
		/// </summary>
		public static void Ltpequ(double epj, double[] veq)
		{
			SofaValidate.VerifyDouble1x3(veq);

			iauLtpequ(epj, veq);
		}

		/// <summary>
		/// Writes the nutation matrix for the two-part TT date into rmatn.
		/// </summary>
		public static void Num00a(double date1, double date2, double[,] rmatn)
		{
			SofaValidate.VerifyDouble3x3(rmatn);

			iauNum00a(date1, date2, rmatn);
		}

		public static void Num00b(double date1, double date2, double[,] rmatn)
		{
			SofaValidate.VerifyDouble3x3(rmatn);

			iauNum00b(date1, date2, rmatn);
		}

		public static void Num06a(double date1, double date2, double[,] rmatn)
		{
			SofaValidate.VerifyDouble3x3(rmatn);

			iauNum06a(date1, date2, rmatn);
		}

		/// <summary>
		/// Builds a nutation matrix from the mean obliquity epsa, such as from Obl06 or Obl80, and
		/// the nutation components dpsi and deps from one of the Nut* routines.
		/// </summary>
		public static void Numat(double epsa, double dpsi, double deps, double[,] rmatn)
		{
			SofaValidate.VerifyDouble3x3(rmatn);

			iauNumat(epsa, dpsi, deps, rmatn);
		}

		/// <summary>
		/// Returns the nutation in longitude dpsi and in obliquity deps for the two-part TT date,
		/// in radians.
		/// </summary>
		public static void Nut00a(double date1, double date2, out double dpsi, out double deps)
		{
			iauNut00a(date1, date2, out dpsi, out deps);
		}

		public static void Nut00b(double date1, double date2, out double dpsi, out double deps)
		{
			iauNut00b(date1, date2, out dpsi, out deps);
		}

		public static void Nut06a(double date1, double date2, out double dpsi, out double deps)
		{
			iauNut06a(date1, date2, out dpsi, out deps);
		}

		public static void Nut80(double date1, double date2, out double dpsi, out double deps)
		{
			iauNut80(date1, date2, out dpsi, out deps);
		}

		/// <summary>
		/// Writes the nutation matrix for the date into rmatn, using the same older model as Nut80.
		/// </summary>
		public static void Nutm80(double date1, double date2, double[,] rmatn)
		{
			SofaValidate.VerifyDouble3x3(rmatn);

			iauNutm80(date1, date2, rmatn);
		}

		/// <summary>
		/// Returns the mean obliquity of the ecliptic in radians. This is a value Numat takes as
		/// epsa.
		/// </summary>
		public static double Obl06(double date1, double date2)
		{
			return iauObl06(date1, date2);
		}

		public static double Obl80(double date1, double date2)
		{
			return iauObl80(date1, date2);
		}

		/// <summary>
		/// Fills sixteen precession angles for the date in one call. The gam, phi and psi outputs
		/// are Fukushima-Williams angles of the kind Fw2m takes.
		/// </summary>
		public static void P06e(double date1, double date2, out double eps0, out double psia, out double oma, out double bpa, out double bqa, out double pia, out double bpia, out double epsa, out double chia, out double za, out double zetaa, out double thetaa, out double pa, out double gam, out double phi, out double psi)
		{
			iauP06e(date1, date2, out eps0, out psia, out oma, out bpa, out bqa, out pia, out bpia, out epsa, out chia, out za, out zetaa, out thetaa, out pa, out gam, out phi, out psi);
		}

		/// <summary>
		/// Returns the three precession angles bzeta, bz and btheta for the date, in radians.
		/// </summary>
		public static void Pb06(double date1, double date2, out double bzeta, out double bz, out double btheta)
		{
			iauPb06(date1, date2, out bzeta, out bz, out btheta);
		}

		/// <summary>
		/// Returns the four Fukushima-Williams angles for bias plus precession. These are the
		/// values Fw2m takes, optionally with nutation added first.
		/// </summary>
		public static void Pfw06(double date1, double date2, out double gamb, out double phib, out double psib, out double epsa)
		{
			iauPfw06(date1, date2, out gamb, out phib, out psib, out epsa);
		}

		/// <summary>
		/// Writes the bias-precession matrix for the date into rbp.
		/// </summary>
		public static void Pmat00(double date1, double date2, double[,] rbp)
		{
			SofaValidate.VerifyDouble3x3(rbp);

			iauPmat00(date1, date2, rbp);
		}

		public static void Pmat06(double date1, double date2, double[,] rbp)
		{
			SofaValidate.VerifyDouble3x3(rbp);

			iauPmat06(date1, date2, rbp);
		}

		/// <summary>
		/// Writes the precession matrix for the date into rmatp.
		/// </summary>
		public static void Pmat76(double date1, double date2, double[,] rmatp)
		{
			SofaValidate.VerifyDouble3x3(rmatp);

			iauPmat76(date1, date2, rmatp);
		}

		/// <summary>
		/// Takes nutation dpsi and deps from the caller and fills five matrices: bias, precession,
		/// their product, nutation, and the full bias-precession-nutation product. It also returns
		/// the mean obliquity epsa.
		/// </summary>
		public static void Pn00(double date1, double date2, double dpsi, double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn)
		{
			SofaValidate.VerifyDouble3x3(rb);
			SofaValidate.VerifyDouble3x3(rp);
			SofaValidate.VerifyDouble3x3(rbp);
			SofaValidate.VerifyDouble3x3(rn);
			SofaValidate.VerifyDouble3x3(rbpn);

			iauPn00(date1, date2, dpsi, deps, out epsa, rb, rp, rbp, rn, rbpn);
		}

		/// <summary>
		/// Does the same as Pn00, but computes dpsi and deps itself from a nutation model and
		/// returns them as well.
		/// </summary>
		public static void Pn00a(double date1, double date2, out double dpsi, out double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn)
		{
			SofaValidate.VerifyDouble3x3(rb);
			SofaValidate.VerifyDouble3x3(rp);
			SofaValidate.VerifyDouble3x3(rbp);
			SofaValidate.VerifyDouble3x3(rn);
			SofaValidate.VerifyDouble3x3(rbpn);

			iauPn00a(date1, date2, out dpsi, out deps, out epsa, rb, rp, rbp, rn, rbpn);
		}

		public static void Pn00b(double date1, double date2, out double dpsi, out double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn)
		{
			SofaValidate.VerifyDouble3x3(rb);
			SofaValidate.VerifyDouble3x3(rp);
			SofaValidate.VerifyDouble3x3(rbp);
			SofaValidate.VerifyDouble3x3(rn);
			SofaValidate.VerifyDouble3x3(rbpn);

			iauPn00b(date1, date2, out dpsi, out deps, out epsa, rb, rp, rbp, rn, rbpn);
		}

		public static void Pn06(double date1, double date2, double dpsi, double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn)
		{
			SofaValidate.VerifyDouble3x3(rb);
			SofaValidate.VerifyDouble3x3(rp);
			SofaValidate.VerifyDouble3x3(rbp);
			SofaValidate.VerifyDouble3x3(rn);
			SofaValidate.VerifyDouble3x3(rbpn);

			iauPn06(date1, date2, dpsi, deps, out epsa, rb, rp, rbp, rn, rbpn);
		}

		public static void Pn06a(double date1, double date2, out double dpsi, out double deps, out double epsa, double[,] rb, double[,] rp, double[,] rbp, double[,] rn, double[,] rbpn)
		{
			SofaValidate.VerifyDouble3x3(rb);
			SofaValidate.VerifyDouble3x3(rp);
			SofaValidate.VerifyDouble3x3(rbp);
			SofaValidate.VerifyDouble3x3(rn);
			SofaValidate.VerifyDouble3x3(rbpn);

			iauPn06a(date1, date2, out dpsi, out deps, out epsa, rb, rp, rbp, rn, rbpn);
		}

		/// <summary>
		/// Writes only the combined bias-precession-nutation matrix into rbpn, without the
		/// component matrices the Pn* routines return.
		/// </summary>
		public static void Pnm00a(double date1, double date2, double[,] rbpn)
		{
			SofaValidate.VerifyDouble3x3(rbpn);

			iauPnm00a(date1, date2, rbpn);
		}

		public static void Pnm00b(double date1, double date2, double[,] rbpn)
		{
			SofaValidate.VerifyDouble3x3(rbpn);

			iauPnm00b(date1, date2, rbpn);
		}

		/// <summary>
		/// Writes the combined matrix into rnpb. This is a matrix Gst06 and Eors accept.
		/// </summary>
		public static void Pnm06a(double date1, double date2, double[,] rnpb)
		{
			SofaValidate.VerifyDouble3x3(rnpb);

			iauPnm06a(date1, date2, rnpb);
		}

		public static void Pnm80(double date1, double date2, double[,] rmatpn)
		{
			SofaValidate.VerifyDouble3x3(rmatpn);

			iauPnm80(date1, date2, rmatpn);
		}

		/// <summary>
		/// Builds the polar-motion matrix from xp and yp in radians and the TIO locator sp from
		/// Sp00. The result feeds C2tcio and C2teqx as rpom.
		/// </summary>
		public static void Pom00(double xp, double yp, double sp, double[,] rpom)
		{
			SofaValidate.VerifyDouble3x3(rpom);

			iauPom00(xp, yp, sp, rpom);
		}

		/// <summary>
		/// Returns the precession-rate corrections in longitude and obliquity for the date.
		/// </summary>
		public static void Pr00(double date1, double date2, out double dpsipr, out double depspr)
		{
			iauPr00(date1, date2, out dpsipr, out depspr);
		}

		/// <summary>
		/// Returns the three precession angles between two epochs, each given as a two-part date
		/// (ep01 + ep02 and ep11 + ep12).
		/// </summary>
		public static void Prec76(double ep01, double ep02, double ep11, double ep12, out double zeta, out double z, out double theta)
		{
			iauPrec76(ep01, ep02, ep11, ep12, out zeta, out z, out theta);
		}

		/// <summary>
		/// Returns the CIO locator s for the date from pole coordinates x and y that the caller
		/// supplies, for example from Xy06.
		/// </summary>
		public static double S00(double date1, double date2, double x, double y)
		{
			return iauS00(date1, date2, x, y);
		}

		/// <summary>
		/// Returns the CIO locator s, computing the pole coordinates internally.
		/// </summary>
		public static double S00a(double date1, double date2)
		{
			return iauS00a(date1, date2);
		}

		public static double S00b(double date1, double date2)
		{
			return iauS00b(date1, date2);
		}

		public static double S06(double date1, double date2, double x, double y)
		{
			return iauS06(date1, date2, x, y);
		}

		public static double S06a(double date1, double date2)
		{
			return iauS06a(date1, date2);
		}

		/// <summary>
		/// Returns the TIO locator in radians for the two-part TT date. This value Pom00, Apco and
		/// Apio take as sp.
		/// </summary>
		public static double Sp00(double date1, double date2)
		{
			return iauSp00(date1, date2);
		}

		/// <summary>
		/// Returns the pole coordinates x and y for the date. Pass them to S06 to complete the
		/// triple that C2ixys and Apci need.
		/// </summary>
		public static void Xy06(double date1, double date2, out double x, out double y)
		{
			iauXy06(date1, date2, out x, out y);
		}

		/// <summary>
		/// Returns the pole coordinates and the CIO locator together, matching the x, y, s inputs
		/// of C2ixys and Apci.
		/// </summary>
		public static void Xys00a(double date1, double date2, out double x, out double y, out double s)
		{
			iauXys00a(date1, date2, out x, out y, out s);
		}

		public static void Xys00b(double date1, double date2, out double x, out double y, out double s)
		{
			iauXys00b(date1, date2, out x, out y, out s);
		}

		public static void Xys06a(double date1, double date2, out double x, out double y, out double s)
		{
			iauXys06a(date1, date2, out x, out y, out s);
		}

		/// <summary>
		/// Returns the equation of equinoxes from a caller-supplied mean obliquity epsa and
		/// nutation in longitude dpsi.
		/// </summary>
		public static double Ee00(double date1, double date2, double epsa, double dpsi)
		{
			return iauEe00(date1, date2, epsa, dpsi);
		}

		/// <summary>
		/// Returns the equation of equinoxes, computing the nutation internally.
		/// </summary>
		public static double Ee00a(double date1, double date2)
		{
			return iauEe00a(date1, date2);
		}

		public static double Ee00b(double date1, double date2)
		{
			return iauEe00b(date1, date2);
		}

		public static double Ee06a(double date1, double date2)
		{
			return iauEe06a(date1, date2);
		}

		/// <summary>
		/// Returns only the complementary terms of the equation of equinoxes for the date.
		/// </summary>
		public static double Eect00(double date1, double date2)
		{
			return iauEect00(date1, date2);
		}

		public static double Eqeq94(double date1, double date2)
		{
			return iauEqeq94(date1, date2);
		}

		/// <summary>
		/// Returns the Earth rotation angle in radians, within 0 to 2π, for a two-part UT1 date. It
		/// is the era input C2tcio takes and the theta that Aper, Apco and Apio take.
		/// </summary>
		public static double Era00(double dj1, double dj2)
		{
			return iauEra00(dj1, dj2);
		}

		/// <summary>
		/// Returns Greenwich mean sidereal time. It needs both the UT1 and TT forms of the same
		/// instant, since the model depends on both.
		/// </summary>
		public static double Gmst00(double uta, double utb, double tta, double ttb)
		{
			return iauGmst00(uta, utb, tta, ttb);
		}

		public static double Gmst06(double uta, double utb, double tta, double ttb)
		{
			return iauGmst06(uta, utb, tta, ttb);
		}

		/// <summary>
		/// Returns Greenwich mean sidereal time from a two-part UT1 date alone.
		/// </summary>
		public static double Gmst82(double dj1, double dj2)
		{
			return iauGmst82(dj1, dj2);
		}

		/// <summary>
		/// Returns Greenwich apparent sidereal time, the gst input that C2teqx takes.
		/// </summary>
		public static double Gst00a(double uta, double utb, double tta, double ttb)
		{
			return iauGst00a(uta, utb, tta, ttb);
		}

		public static double Gst00b(double uta, double utb)
		{
			return iauGst00b(uta, utb);
		}

		/// <summary>
		/// Returns apparent sidereal time from a caller-supplied npb matrix, such as the rnpb from
		/// Pnm06a. The matrix is read as nine doubles, so it is checked first.
		/// </summary>
		public static double Gst06(double uta, double utb, double tta, double ttb, double[,] rnpb)
		{
			SofaValidate.VerifyDouble3x3(rnpb);

			return iauGst06(uta, utb, tta, ttb, rnpb);
		}

		public static double Gst06a(double uta, double utb, double tta, double ttb)
		{
			return iauGst06a(uta, utb, tta, ttb);
		}

		public static double Gst94(double uta, double utb)
		{
			return iauGst94(uta, utb);
		}

		/// <summary>
		/// Returns TDB minus TT in seconds for the date. It takes UT as a day fraction ut, the
		/// observer's longitude elong, and distances u and v in kilometres from the Earth's spin
		/// axis and north of the equatorial plane. The result is the dtr that Tttdb and Tdbtt take.
		/// </summary>
		public static double Dtdb(double date1, double date2, double ut, double elong, double u, double v)
		{
			return iauDtdb(date1, date2, ut, elong, u, v);
		}

		/// <summary>
		/// Adds the fixed 32.184 s offset to the second part of the date. For example, (2453750.5,
		/// 0.892482639) gives tt1 = 2453750.5 and tt2 = 0.892482639 + 32.184 / 86400 ≈ 0.892855139.
		/// The status is returned unchanged.
		/// </summary>
		public static int Taitt(double tai1, double tai2, out double tt1, out double tt2)
		{
			return iauTaitt(tai1, tai2, out tt1, out tt2);
		}

		/// <summary>
		/// dta is UT1 minus TAI in seconds, supplied by the caller from observed Earth-rotation
		/// data, since UT1 cannot be derived from TAI alone.
		/// </summary>
		public static int Taiut1(double tai1, double tai2, double dta, out double ut11, out double ut12)
		{
			return iauTaiut1(tai1, tai2, dta, out ut11, out ut12);
		}

		/// <summary>
		/// Converts TCB to TDB using the fixed rate relation between them. It is the inverse of
		/// Tdbtcb.
		/// </summary>
		public static int Tcbtdb(double tcb1, double tcb2, out double tdb1, out double tdb2)
		{
			return iauTcbtdb(tcb1, tcb2, out tdb1, out tdb2);
		}

		/// <summary>
		/// Converts TCG to TT. It is the inverse of Tttcg.
		/// </summary>
		public static int Tcgtt(double tcg1, double tcg2, out double tt1, out double tt2)
		{
			return iauTcgtt(tcg1, tcg2, out tt1, out tt2);
		}

		public static int Tdbtcb(double tdb1, double tdb2, out double tcb1, out double tcb2)
		{
			return iauTdbtcb(tdb1, tdb2, out tcb1, out tcb2);
		}

		/// <summary>
		/// dtr is TDB minus TT in seconds, as returned by Dtdb. It is subtracted to move from TDB
		/// to TT.
		/// </summary>
		public static int Tdbtt(double tdb1, double tdb2, double dtr, out double tt1, out double tt2)
		{
			return iauTdbtt(tdb1, tdb2, dtr, out tt1, out tt2);
		}

		/// <summary>
		/// The inverse of Taitt: subtracts 32.184 s from the date.
		/// </summary>
		public static int Tttai(double tt1, double tt2, out double tai1, out double tai2)
		{
			return iauTttai(tt1, tt2, out tai1, out tai2);
		}

		public static int Tttcg(double tt1, double tt2, out double tcg1, out double tcg2)
		{
			return iauTttcg(tt1, tt2, out tcg1, out tcg2);
		}

		/// <summary>
		/// dtr is TDB minus TT in seconds, as returned by Dtdb. It is added to move from TT to TDB.
		/// </summary>
		public static int Tttdb(double tt1, double tt2, double dtr, out double tdb1, out double tdb2)
		{
			return iauTttdb(tt1, tt2, dtr, out tdb1, out tdb2);
		}

		/// <summary>
		/// dt is TT minus UT1 in seconds, supplied by the caller. It is subtracted from the TT date
		/// to give UT1.
		/// </summary>
		public static int Ttut1(double tt1, double tt2, double dt, out double ut11, out double ut12)
		{
			return iauTtut1(tt1, tt2, dt, out ut11, out ut12);
		}

		/// <summary>
		/// The inverse of Taiut1, using the same dta.
		/// </summary>
		public static int Ut1tai(double ut11, double ut12, double dta, out double tai1, out double tai2)
		{
			return iauUt1tai(ut11, ut12, dta, out tai1, out tai2);
		}

		/// <summary>
		/// The inverse of Ttut1, using the same dt.
		/// </summary>
		public static int Ut1tt(double ut11, double ut12, double dt, out double tt1, out double tt2)
		{
			return iauUt1tt(ut11, ut12, dt, out tt1, out tt2);
		}

		/// <summary>
		/// Rotates the matrix already held in r about the x-axis by phi radians, overwriting it. To
		/// get a pure rotation, set r to the identity with Ir first; chained calls then build up a
		/// product.
		/// </summary>
		public static void Rx(double phi, double[,] r)
		{
			SofaValidate.VerifyDouble3x3(r);

			iauRx(phi, r);

		}

		/// <summary>
		/// Works like Rx, but about the y-axis, applied to the current contents of r.
		/// </summary>
		public static void Ry(double theta, double[,] r)
		{
			SofaValidate.VerifyDouble3x3(r);

			iauRy(theta, r);

		}

		/// <summary>
		/// Works like Rx, but about the z-axis. For example, after Ir, Rz(π/2) leaves r ≈ {{0, 1,
		/// 0}, {-1, 0, 0}, {0, 0, 1}}.
		/// </summary>
		public static void Rz(double psi, double[,] r)
		{
			SofaValidate.VerifyDouble3x3(r);

			iauRz(psi, r);

		}

		/// <summary>
		/// Copies the three doubles of p into c. Both arrays are checked because C reads and writes
		/// exactly three elements.
		/// </summary>
		public static void Cp(double[] p, double[] c)
		{
			SofaValidate.VerifyDouble1x3(p);
			SofaValidate.VerifyDouble1x3(c);

			iauCp(p, c);

		}

		/// <summary>
		/// Copies both rows, position and velocity, of pv into c.
		/// </summary>
		public static void Cpv(double[,] pv, double[,] c)
		{
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble2x3(c);

			iauCpv(pv, c);

		}

		/// <summary>
		/// Copies all nine elements of r into c.
		/// </summary>
		public static void Cr(double[,] r, double[,] c)
		{
			SofaValidate.VerifyDouble3x3(r);
			SofaValidate.VerifyDouble3x3(c);

			iauCr(r, c);

		}

		/// <summary>
		/// Puts p into the position row of pv and zeros its velocity row.
		/// </summary>
		public static void P2pv(double[] p, double[,] pv)
		{
			SofaValidate.VerifyDouble1x3(p);
			SofaValidate.VerifyDouble2x3(pv);

			iauP2pv(p, pv);

		}

		/// <summary>
		/// Copies the position row of pv into p and drops the velocity.
		/// </summary>
		public static void Pv2p(double[,] pv, double[] p)
		{
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble1x3(p);

			iauPv2p(pv, p);

		}

		/// <summary>
		/// Overwrites r with the identity matrix. It is the usual starting point before Rx, Ry or
		/// Rz.
		/// </summary>
		public static void Ir(double[,] r)
		{
			SofaValidate.VerifyDouble3x3(r);

			iauIr(r);

		}

		/// <summary>
		/// Sets all three elements of p to zero.
		/// </summary>
		public static void Zp(double[] p)
		{
			SofaValidate.VerifyDouble1x3(p);

			iauZp(p);

		}

		/// <summary>
		/// Sets both rows of pv to zero.
		/// </summary>
		public static void Zpv(double[,] pv)
		{
			SofaValidate.VerifyDouble2x3(pv);

			iauZpv(pv);

		}

		/// <summary>
		/// Sets all nine elements of r to zero.
		/// </summary>
		public static void Zr(double[,] r)
		{
			SofaValidate.VerifyDouble3x3(r);

			iauZr(r);

		}

		/// <summary>
		/// Writes the matrix product a·b into atb. The order matters: it applies b first and then a
		/// to a vector.
		/// </summary>
		public static void Rxr(double[,] a, double[,] b, double[,] atb)
		{
			SofaValidate.VerifyDouble3x3(a);
			SofaValidate.VerifyDouble3x3(b);
			SofaValidate.VerifyDouble3x3(atb);

			iauRxr(a, b, atb);

		}

		/// <summary>
		/// Writes the transpose of r into rt. For a rotation matrix this is its inverse.
		/// </summary>
		public static void Tr(double[,] r, double[,] rt)
		{
			SofaValidate.VerifyDouble3x3(r);
			SofaValidate.VerifyDouble3x3(rt);

			iauTr(r, rt);

		}

		/// <summary>
		/// Writes r·p into rp. It rotates p into the frame that r maps to.
		/// </summary>
		public static void Rxp(double[,] r, double[] p, double[] rp)
		{
			SofaValidate.VerifyDouble3x3(r);
			SofaValidate.VerifyDouble1x3(p);
			SofaValidate.VerifyDouble1x3(rp);

			iauRxp(r, p, rp);

		}

		/// <summary>
		/// Rotates both the position and the velocity rows of pv by r, writing into rpv.
		/// </summary>
		public static void Rxpv(double[,] r, double[,] pv, double[,] rpv)
		{
			SofaValidate.VerifyDouble3x3(r);
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble2x3(rpv);

			iauRxpv(r, pv, rpv);

		}

		/// <summary>
		/// Writes transpose(r)·p into trp, undoing the rotation Rxp applies.
		/// </summary>
		public static void Trxp(double[,] r, double[] p, double[] trp)
		{
			SofaValidate.VerifyDouble3x3(r);
			SofaValidate.VerifyDouble1x3(p);
			SofaValidate.VerifyDouble1x3(trp);

			iauTrxp(r, p, trp);

		}

		/// <summary>
		/// Does the same as Trxp, applied to both rows of pv.
		/// </summary>
		public static void Trxpv(double[,] r, double[,] pv, double[,] trpv)
		{
			SofaValidate.VerifyDouble3x3(r);
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble2x3(trpv);

			iauTrxpv(r, pv, trpv);

		}

		/// <summary>
		/// Extracts the rotation vector: its direction is the axis and its length the angle. For
		/// example, r from Ir followed by Rz(θ) gives w = (0, 0, θ).
		/// </summary>
		public static void Rm2v(double[,] r, double[] w)
		{
			SofaValidate.VerifyDouble3x3(r);
			SofaValidate.VerifyDouble1x3(w);

			iauRm2v(r, w);

		}

		/// <summary>
		/// The inverse of Rm2v. For example, w = (0, 0, θ) rebuilds the same matrix as Ir followed
		/// by Rz(θ).
		/// </summary>
		public static void Rv2m(double[] w, double[,] r)
		{
			SofaValidate.VerifyDouble1x3(w);
			SofaValidate.VerifyDouble3x3(r);

			iauRv2m(w, r);

		}

		/// <summary>
		/// Returns the position angle of direction b as seen from direction a, in radians. The
		/// vectors need not be unit length.
		/// </summary>
		public static double Pap(double[] a, double[] b)
		{
			SofaValidate.VerifyDouble1x3(a);
			SofaValidate.VerifyDouble1x3(b);

			return iauPap(a, b);

		}

		/// <summary>
		/// Returns the position angle of point b from point a, both given as spherical coordinates
		/// in radians.
		/// </summary>
		public static double Pas(double al, double ap, double bl, double bp)
		{
			return iauPas(al, ap, bl, bp);
		}

		/// <summary>
		/// Returns the angle between two vectors, from 0 to π. For example, (1, 0, 0) and (0, 1, 0)
		/// give π/2.
		/// </summary>
		public static double Sepp(double[] a, double[] b)
		{
			SofaValidate.VerifyDouble1x3(a);
			SofaValidate.VerifyDouble1x3(b);

			return iauSepp(a, b);

		}

		/// <summary>
		/// Returns the angle between two points given as longitude and latitude pairs in radians.
		/// </summary>
		public static double Seps(double al, double ap, double bl, double bp)
		{
			return iauSeps(al, ap, bl, bp);
		}

		/// <summary>
		/// Converts a vector to spherical angles, ignoring its length. For example, (0, 0, 1) gives
		/// theta 0 and phi π/2, and (0, 2, 0) gives theta π/2 and phi 0.
		/// </summary>
		public static void C2s(double[] p, out double theta, out double phi)
		{
			SofaValidate.VerifyDouble1x3(p);

			iauC2s(p, out theta, out phi);

		}

		/// <summary>
		/// Like C2s, but also returns the length. For example, (0, 3, 4) gives theta π/2, phi
		/// atan2(4, 3) ≈ 0.9273 and r = 5.
		/// </summary>
		public static void P2s(double[] p, out double theta, out double phi, out double r)
		{
			SofaValidate.VerifyDouble1x3(p);

			iauP2s(p, out theta, out phi, out r);

		}

		/// <summary>
		/// Converts a position-velocity pair into spherical angles, distance and their time
		/// derivatives td, pd and rd.
		/// </summary>
		public static void Pv2s(double[,] pv, out double theta, out double phi, out double r, out double td, out double pd, out double rd)
		{
			SofaValidate.VerifyDouble2x3(pv);

			iauPv2s(pv, out theta, out phi, out r, out td, out pd, out rd);

		}

		/// <summary>
		/// Builds a unit vector from two angles. For example, (0, 0) gives (1, 0, 0).
		/// </summary>
		public static void S2c(double theta, double phi, double[] c)
		{
			SofaValidate.VerifyDouble1x3(c);

			iauS2c(theta, phi, c);

		}

		/// <summary>
		/// Like S2c, scaled by r. For example, (0, 0, 2) gives (2, 0, 0).
		/// </summary>
		public static void S2p(double theta, double phi, double r, double[] p)
		{
			SofaValidate.VerifyDouble1x3(p);

			iauS2p(theta, phi, r, p);

		}

		/// <summary>
		/// The inverse of Pv2s. It fills both rows of pv from the angles, the distance and their
		/// rates.
		/// </summary>
		public static void S2pv(double theta, double phi, double r, double td, double pd, double rd, double[,] pv)
		{
			SofaValidate.VerifyDouble2x3(pv);

			iauS2pv(theta, phi, r, td, pd, rd, pv);

		}

		/// <summary>
		/// Returns the dot product. For example, (1, 2, 3)·(4, 5, 6) = 4 + 10 + 18 = 32.
		/// </summary>
		public static double Pdp(double[] a, double[] b)
		{
			SofaValidate.VerifyDouble1x3(a);
			SofaValidate.VerifyDouble1x3(b);

			return iauPdp(a, b);

		}

		/// <summary>
		/// Returns the length of p. For example, (3, 4, 0) gives 5.
		/// </summary>
		public static double Pm(double[] p)
		{
			SofaValidate.VerifyDouble1x3(p);

			return iauPm(p);

		}

		/// <summary>
		/// Writes a - b into amb, element by element.
		/// </summary>
		public static void Pmp(double[] a, double[] b, double[] amb)
		{
			SofaValidate.VerifyDouble1x3(a);
			SofaValidate.VerifyDouble1x3(b);
			SofaValidate.VerifyDouble1x3(amb);

			iauPmp(a, b, amb);

		}

		/// <summary>
		/// Returns the length in r and the unit vector in u. For example, (3, 4, 0) gives r = 5 and
		/// u = (0.6, 0.8, 0). A zero vector gives r = 0 and a zero u rather than a division by
		/// zero.
		/// </summary>
		public static void Pn(double[] p, out double r, double[] u)
		{
			SofaValidate.VerifyDouble1x3(p);
			SofaValidate.VerifyDouble1x3(u);

			iauPn(p, out r, u);

		}

		/// <summary>
		/// Writes a + b into apb, element by element.
		/// </summary>
		public static void Ppp(double[] a, double[] b, double[] apb)
		{
			SofaValidate.VerifyDouble1x3(a);
			SofaValidate.VerifyDouble1x3(b);
			SofaValidate.VerifyDouble1x3(apb);

			iauPpp(a, b, apb);

		}

		/// <summary>
		/// Writes a + s·b into apsb. For example, a = (1, 1, 1), s = 2 and b = (1, 0, 0) give (3,
		/// 1, 1).
		/// </summary>
		public static void Ppsp(double[] a, double s, double[] b, double[] apsb)
		{
			SofaValidate.VerifyDouble1x3(a);
			SofaValidate.VerifyDouble1x3(b);
			SofaValidate.VerifyDouble1x3(apsb);

			iauPpsp(a, s, b, apsb);

		}

		/// <summary>
		/// Stores the dot product of the two positions in adb[0] and its rate of change in adb[1],
		/// computed as pa·vb + va·pb. For example, a = {(1, 0, 0), (0, 1, 0)} and b = {(1, 0, 0),
		/// (1, 0, 0)} give adb = {1, 1}.
		/// </summary>
		public static void Pvdpv(double[,] a, double[,] b, double[] adb)
		{
			SofaValidate.VerifyDouble2x3(a);
			SofaValidate.VerifyDouble2x3(b);

			// Done inline because the result holds two scalars rather than a 3-vector. A null adb
			// throws NullReferenceException here rather than the ArgumentException.
			if (adb.Length != 2)
				throw new ArgumentException("Array must have dimension [2].");

			iauPvdpv(a, b, adb);
		}

		/// <summary>
		/// Returns the lengths of the position row in r and of the velocity row in s.
		/// </summary>
		public static void Pvm(double[,] pv, out double r, out double s)
		{
			SofaValidate.VerifyDouble2x3(pv);

			iauPvm(pv, out r, out s);

		}

		/// <summary>
		/// Subtracts b from a row by row, for both position and velocity, into amb.
		/// </summary>
		public static void Pvmpv(double[,] a, double[,] b, double[,] amb)
		{
			SofaValidate.VerifyDouble2x3(a);
			SofaValidate.VerifyDouble2x3(b);
			SofaValidate.VerifyDouble2x3(amb);

			iauPvmpv(a, b, amb);

		}

		/// <summary>
		/// Adds a and b row by row into apb.
		/// </summary>
		public static void Pvppv(double[,] a, double[,] b, double[,] apb)
		{
			SofaValidate.VerifyDouble2x3(a);
			SofaValidate.VerifyDouble2x3(b);
			SofaValidate.VerifyDouble2x3(apb);

			iauPvppv(a, b, apb);

		}

		/// <summary>
		/// Moves pv forward by dt at constant velocity: the position becomes p + dt·v and the
		/// velocity is copied unchanged. For example, p = (1, 0, 0), v = (0, 1, 0) and dt = 2 give
		/// position (1, 2, 0).
		/// </summary>
		public static void Pvu(double dt, double[,] pv, double[,] upv)
		{
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble2x3(upv);

			iauPvu(dt, pv, upv);

		}

		/// <summary>
		/// Does the same as Pvu, but writes only the updated position into p.
		/// </summary>
		public static void Pvup(double dt, double[,] pv, double[] p)
		{
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble1x3(p);

			iauPvup(dt, pv, p);

		}

		/// <summary>
		/// Writes the cross product of the positions into axb, and the rate of change of that cross
		/// product into its velocity row.
		/// </summary>
		public static void Pvxpv(double[,] a, double[,] b, double[,] axb)
		{
			SofaValidate.VerifyDouble2x3(a);
			SofaValidate.VerifyDouble2x3(b);
			SofaValidate.VerifyDouble2x3(axb);

			iauPvxpv(a, b, axb);

		}

		/// <summary>
		/// Writes the cross product a × b into axb. For example, (1, 0, 0) × (0, 1, 0) = (0, 0, 1).
		/// </summary>
		public static void Pxp(double[] a, double[] b, double[] axb)
		{
			SofaValidate.VerifyDouble1x3(a);
			SofaValidate.VerifyDouble1x3(b);
			SofaValidate.VerifyDouble1x3(axb);

			iauPxp(a, b, axb);

		}

		/// <summary>
		/// Scales the position row of pv by s1 and the velocity row by s2, writing into spv.
		/// </summary>
		public static void S2xpv(double s1, double s2, double[,] pv, double[,] spv)
		{
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble2x3(spv);

			iauS2xpv(s1, s2, pv, spv);

		}

		/// <summary>
		/// Writes s·p into sp. For example, s = 2 and p = (1, 2, 3) give (2, 4, 6).
		/// </summary>
		public static void Sxp(double s, double[] p, double[] sp)
		{
			SofaValidate.VerifyDouble1x3(p);
			SofaValidate.VerifyDouble1x3(sp);

			iauSxp(s, p, sp);

		}

		/// <summary>
		/// Scales both rows of pv by the same s. It equals S2xpv with s1 = s2 = s.
		/// </summary>
		public static void Sxpv(double s, double[,] pv, double[,] spv)
		{
			SofaValidate.VerifyDouble2x3(pv);
			SofaValidate.VerifyDouble2x3(spv);

			iauSxpv(s, pv, spv);

		}

		#endregion
	}
}
