/*
 * SofaWin32 stand-in: the native library that LorleNor.Sofa (Sofa.cs) calls through [DllImport("SofaWin32")].
 * The IAU SOFA C library is served by no registry; ERFA (Debian's liberfa-dev) holds the same routines
 * with the same arguments under the prefix "era". Each iau routine that Sofa.cs declares, and only those,
 * hands its arguments on to its era twin. Built by SofaClr.csproj:
 *   gcc -shared -fPIC -O2 -o libSofaWin32.so SofaWin32.c -lerfa -lm
 */
#include <erfa.h>

void iauA2af(int ndp, double angle, char *sign, int idmsf[4])
{
	eraA2af(ndp, angle, sign, idmsf);
}

void iauA2tf(int ndp, double angle, char *sign, int ihmsf[4])
{
	eraA2tf(ndp, angle, sign, ihmsf);
}

int iauAf2a(char s, int ideg, int iamin, double asec, double *rad)
{
	return eraAf2a(s, ideg, iamin, asec, rad);
}

double iauAnp(double a)
{
	return eraAnp(a);
}

double iauAnpm(double a)
{
	return eraAnpm(a);
}

void iauD2tf(int ndp, double days, char *sign, int ihmsf[4])
{
	eraD2tf(ndp, days, sign, ihmsf);
}

int iauTf2a(char s, int ihour, int imin, double sec, double *rad)
{
	return eraTf2a(s, ihour, imin, sec, rad);
}

int iauTf2d(char s, int ihour, int imin, double sec, double *days)
{
	return eraTf2d(s, ihour, imin, sec, days);
}

void iauAb(double pnat[3], double v[3], double s, double bm1, double ppr[3])
{
	eraAb(pnat, v, s, bm1, ppr);
}

void iauApcg(double date1, double date2, double ebpv[2][3], double ehp[3], eraASTROM *astrom)
{
	eraApcg(date1, date2, ebpv, ehp, astrom);
}

void iauApcg13(double date1, double date2, eraASTROM *astrom)
{
	eraApcg13(date1, date2, astrom);
}

void iauApci(double date1, double date2, double ebpv[2][3], double ehp[3], double x, double y, double s, eraASTROM *astrom)
{
	eraApci(date1, date2, ebpv, ehp, x, y, s, astrom);
}

void iauApci13(double date1, double date2, eraASTROM *astrom, double *eo)
{
	eraApci13(date1, date2, astrom, eo);
}

void iauApco(double date1, double date2, double ebpv[2][3], double ehp[3], double x, double y, double s, double theta, double elong, double phi, double hm, double xp, double yp, double sp, double refa, double refb, eraASTROM *astrom)
{
	eraApco(date1, date2, ebpv, ehp, x, y, s, theta, elong, phi, hm, xp, yp, sp, refa, refb, astrom);
}

void iauApcs(double date1, double date2, double pv[2][3], double ebpv[2][3], double ehp[3], eraASTROM *astrom)
{
	eraApcs(date1, date2, pv, ebpv, ehp, astrom);
}

void iauApcs13(double date1, double date2, double pv[2][3], eraASTROM *astrom)
{
	eraApcs13(date1, date2, pv, astrom);
}

void iauAper(double theta, eraASTROM *astrom)
{
	eraAper(theta, astrom);
}

void iauAper13(double ut11, double ut12, eraASTROM *astrom)
{
	eraAper13(ut11, ut12, astrom);
}

void iauApio(double sp, double theta, double elong, double phi, double hm, double xp, double yp, double refa, double refb, eraASTROM *astrom)
{
	eraApio(sp, theta, elong, phi, hm, xp, yp, refa, refb, astrom);
}

void iauAtci13(double rc, double dc, double pr, double pd, double px, double rv, double date1, double date2, double *ri, double *di, double *eo)
{
	eraAtci13(rc, dc, pr, pd, px, rv, date1, date2, ri, di, eo);
}

void iauAtciq(double rc, double dc, double pr, double pd, double px, double rv, eraASTROM *astrom, double *ri, double *di)
{
	eraAtciq(rc, dc, pr, pd, px, rv, astrom, ri, di);
}

void iauAtciqn(double rc, double dc, double pr, double pd, double px, double rv, eraASTROM *astrom, int n, eraLDBODY b[], double *ri, double *di)
{
	eraAtciqn(rc, dc, pr, pd, px, rv, astrom, n, b, ri, di);
}

void iauAtciqz(double rc, double dc, eraASTROM *astrom, double *ri, double *di)
{
	eraAtciqz(rc, dc, astrom, ri, di);
}

void iauAtic13(double ri, double di, double date1, double date2, double *rc, double *dc, double *eo)
{
	eraAtic13(ri, di, date1, date2, rc, dc, eo);
}

void iauAticq(double ri, double di, eraASTROM *astrom, double *rc, double *dc)
{
	eraAticq(ri, di, astrom, rc, dc);
}

void iauAticqn(double ri, double di, eraASTROM *astrom, int n, eraLDBODY b[], double *rc, double *dc)
{
	eraAticqn(ri, di, astrom, n, b, rc, dc);
}

void iauAtioq(double ri, double di, eraASTROM *astrom, double *aob, double *zob, double *hob, double *dob, double *rob)
{
	eraAtioq(ri, di, astrom, aob, zob, hob, dob, rob);
}

void iauAtoiq(const char *type, double ob1, double ob2, eraASTROM *astrom, double *ri, double *di)
{
	eraAtoiq(type, ob1, ob2, astrom, ri, di);
}

void iauLd(double bm, double p[3], double q[3], double e[3], double em, double dlim, double p1[3])
{
	eraLd(bm, p, q, e, em, dlim, p1);
}

void iauLdn(int n, eraLDBODY b[], double ob[3], double sc[3], double sn[3])
{
	eraLdn(n, b, ob, sc, sn);
}

void iauLdsun(double p[3], double e[3], double em, double p1[3])
{
	eraLdsun(p, e, em, p1);
}

void iauPmpx(double rc, double dc, double pr, double pd, double px, double rv, double pmt, double pob[3], double pco[3])
{
	eraPmpx(rc, dc, pr, pd, px, rv, pmt, pob, pco);
}

int iauPmsafe(double ra1, double dec1, double pmr1, double pmd1, double px1, double rv1, double ep1a, double ep1b, double ep2a, double ep2b, double *ra2, double *dec2, double *pmr2, double *pmd2, double *px2, double *rv2)
{
	return eraPmsafe(ra1, dec1, pmr1, pmd1, px1, rv1, ep1a, ep1b, ep2a, ep2b, ra2, dec2, pmr2, pmd2, px2, rv2);
}

void iauPvtob(double elong, double phi, double height, double xp, double yp, double sp, double theta, double pv[2][3])
{
	eraPvtob(elong, phi, height, xp, yp, sp, theta, pv);
}

void iauRefco(double phpa, double tc, double rh, double wl, double *refa, double *refb)
{
	eraRefco(phpa, tc, rh, wl, refa, refb);
}

int iauCal2jd(int iy, int im, int id, double *djm0, double *djm)
{
	return eraCal2jd(iy, im, id, djm0, djm);
}

double iauEpb(double dj1, double dj2)
{
	return eraEpb(dj1, dj2);
}

void iauEpb2jd(double epb, double *djm0, double *djm)
{
	eraEpb2jd(epb, djm0, djm);
}

double iauEpj(double dj1, double dj2)
{
	return eraEpj(dj1, dj2);
}

void iauEpj2jd(double epj, double *djm0, double *djm)
{
	eraEpj2jd(epj, djm0, djm);
}

int iauJd2cal(double dj1, double dj2, int *iy, int *im, int *id, double *fd)
{
	return eraJd2cal(dj1, dj2, iy, im, id, fd);
}

int iauJdcalf(int ndp, double dj1, double dj2, int iymdf[4])
{
	return eraJdcalf(ndp, dj1, dj2, iymdf);
}

int iauEpv00(double date1, double date2, double pvh[2][3], double pvb[2][3])
{
	return eraEpv00(date1, date2, pvh, pvb);
}

int iauPlan94(double date1, double date2, int np, double pv[2][3])
{
	return eraPlan94(date1, date2, np, pv);
}

int iauPvstar(double pv[2][3], double *ra, double *dec, double *pmr, double *pmd, double *px, double *rv)
{
	return eraPvstar(pv, ra, dec, pmr, pmd, px, rv);
}

int iauStarpv(double ra, double dec, double pmr, double pmd, double px, double rv, double pv[2][3])
{
	return eraStarpv(ra, dec, pmr, pmd, px, rv, pv);
}

void iauFk52h(double r5, double d5, double dr5, double dd5, double px5, double rv5, double *rh, double *dh, double *drh, double *ddh, double *pxh, double *rvh)
{
	eraFk52h(r5, d5, dr5, dd5, px5, rv5, rh, dh, drh, ddh, pxh, rvh);
}

void iauFk5hip(double r5h[3][3], double s5h[3])
{
	eraFk5hip(r5h, s5h);
}

void iauFk5hz(double r5, double d5, double date1, double date2, double *rh, double *dh)
{
	eraFk5hz(r5, d5, date1, date2, rh, dh);
}

void iauH2fk5(double rh, double dh, double drh, double ddh, double pxh, double rvh, double *r5, double *d5, double *dr5, double *dd5, double *px5, double *rv5)
{
	eraH2fk5(rh, dh, drh, ddh, pxh, rvh, r5, d5, dr5, dd5, px5, rv5);
}

void iauHfk5z(double rh, double dh, double date1, double date2, double *r5, double *d5, double *dr5, double *dd5)
{
	eraHfk5z(rh, dh, date1, date2, r5, d5, dr5, dd5);
}

int iauStarpm(double ra1, double dec1, double pmr1, double pmd1, double px1, double rv1, double ep1a, double ep1b, double ep2a, double ep2b, double *ra2, double *dec2, double *pmr2, double *pmd2, double *px2, double *rv2)
{
	return eraStarpm(ra1, dec1, pmr1, pmd1, px1, rv1, ep1a, ep1b, ep2a, ep2b, ra2, dec2, pmr2, pmd2, px2, rv2);
}

void iauEceq06(double date1, double date2, double dl, double db, double *dr, double *dd)
{
	eraEceq06(date1, date2, dl, db, dr, dd);
}

void iauEcm06(double date1, double date2, double rm[3][3])
{
	eraEcm06(date1, date2, rm);
}

void iauEqec06(double date1, double date2, double dr, double dd, double *dl, double *db)
{
	eraEqec06(date1, date2, dr, dd, dl, db);
}

void iauLteceq(double epj, double dl, double db, double *dr, double *dd)
{
	eraLteceq(epj, dl, db, dr, dd);
}

void iauLtecm(double epj, double rm[3][3])
{
	eraLtecm(epj, rm);
}

void iauLteqec(double epj, double dr, double dd, double *dl, double *db)
{
	eraLteqec(epj, dr, dd, dl, db);
}

double iauFad03(double t)
{
	return eraFad03(t);
}

double iauFae03(double t)
{
	return eraFae03(t);
}

double iauFaf03(double t)
{
	return eraFaf03(t);
}

double iauFaju03(double t)
{
	return eraFaju03(t);
}

double iauFal03(double t)
{
	return eraFal03(t);
}

double iauFalp03(double t)
{
	return eraFalp03(t);
}

double iauFama03(double t)
{
	return eraFama03(t);
}

double iauFame03(double t)
{
	return eraFame03(t);
}

double iauFane03(double t)
{
	return eraFane03(t);
}

double iauFaom03(double t)
{
	return eraFaom03(t);
}

double iauFapa03(double t)
{
	return eraFapa03(t);
}

double iauFasa03(double t)
{
	return eraFasa03(t);
}

double iauFaur03(double t)
{
	return eraFaur03(t);
}

double iauFave03(double t)
{
	return eraFave03(t);
}

void iauG2icrs(double dl, double db, double *dr, double *dd)
{
	eraG2icrs(dl, db, dr, dd);
}

void iauIcrs2g(double dr, double dd, double *dl, double *db)
{
	eraIcrs2g(dr, dd, dl, db);
}

int iauEform(int n, double *a, double *f)
{
	return eraEform(n, a, f);
}

int iauGc2gd(int n, double xyz[3], double *elong, double *phi, double *height)
{
	return eraGc2gd(n, xyz, elong, phi, height);
}

int iauGc2gde(double a, double f, double xyz[3], double *elong, double *phi, double *height)
{
	return eraGc2gde(a, f, xyz, elong, phi, height);
}

int iauGd2gc(int n, double elong, double phi, double height, double xyz[3])
{
	return eraGd2gc(n, elong, phi, height, xyz);
}

int iauGd2gce(double a, double f, double elong, double phi, double height, double xyz[3])
{
	return eraGd2gce(a, f, elong, phi, height, xyz);
}

void iauBi00(double *dpsibi, double *depsbi, double *dra)
{
	eraBi00(dpsibi, depsbi, dra);
}

void iauBp00(double date1, double date2, double rb[3][3], double rp[3][3], double rbp[3][3])
{
	eraBp00(date1, date2, rb, rp, rbp);
}

void iauBp06(double date1, double date2, double rb[3][3], double rp[3][3], double rbp[3][3])
{
	eraBp06(date1, date2, rb, rp, rbp);
}

void iauBpn2xy(double rbpn[3][3], double *x, double *y)
{
	eraBpn2xy(rbpn, x, y);
}

void iauC2i00a(double date1, double date2, double rc2i[3][3])
{
	eraC2i00a(date1, date2, rc2i);
}

void iauC2i00b(double date1, double date2, double rc2i[3][3])
{
	eraC2i00b(date1, date2, rc2i);
}

void iauC2i06a(double date1, double date2, double rc2i[3][3])
{
	eraC2i06a(date1, date2, rc2i);
}

void iauC2ibpn(double date1, double date2, double rbpn[3][3], double rc2i[3][3])
{
	eraC2ibpn(date1, date2, rbpn, rc2i);
}

void iauC2ixy(double date1, double date2, double x, double y, double rc2i[3][3])
{
	eraC2ixy(date1, date2, x, y, rc2i);
}

void iauC2ixys(double x, double y, double s, double rc2i[3][3])
{
	eraC2ixys(x, y, s, rc2i);
}

void iauC2t00a(double tta, double ttb, double uta, double utb, double xp, double yp, double rc2t[3][3])
{
	eraC2t00a(tta, ttb, uta, utb, xp, yp, rc2t);
}

void iauC2t00b(double tta, double ttb, double uta, double utb, double xp, double yp, double rc2t[3][3])
{
	eraC2t00b(tta, ttb, uta, utb, xp, yp, rc2t);
}

void iauC2t06a(double tta, double ttb, double uta, double utb, double xp, double yp, double rc2t[3][3])
{
	eraC2t06a(tta, ttb, uta, utb, xp, yp, rc2t);
}

void iauC2tcio(double rc2i[3][3], double era, double rpom[3][3], double rc2t[3][3])
{
	eraC2tcio(rc2i, era, rpom, rc2t);
}

void iauC2teqx(double rbpn[3][3], double gst, double rpom[3][3], double rc2t[3][3])
{
	eraC2teqx(rbpn, gst, rpom, rc2t);
}

void iauC2tpe(double tta, double ttb, double uta, double utb, double dpsi, double deps, double xp, double yp, double rc2t[3][3])
{
	eraC2tpe(tta, ttb, uta, utb, dpsi, deps, xp, yp, rc2t);
}

void iauC2txy(double tta, double ttb, double uta, double utb, double x, double y, double xp, double yp, double rc2t[3][3])
{
	eraC2txy(tta, ttb, uta, utb, x, y, xp, yp, rc2t);
}

double iauEo06a(double date1, double date2)
{
	return eraEo06a(date1, date2);
}

double iauEors(double rnpb[3][3], double s)
{
	return eraEors(rnpb, s);
}

void iauFw2m(double gamb, double phib, double psi, double eps, double r[3][3])
{
	eraFw2m(gamb, phib, psi, eps, r);
}

void iauFw2xy(double gamb, double phib, double psi, double eps, double *x, double *y)
{
	eraFw2xy(gamb, phib, psi, eps, x, y);
}

void iauLtp(double epj, double rp[3][3])
{
	eraLtp(epj, rp);
}

void iauLtpb(double epj, double rpb[3][3])
{
	eraLtpb(epj, rpb);
}

void iauLtpecl(double epj, double vec[3])
{
	eraLtpecl(epj, vec);
}

void iauLtpequ(double epj, double veq[3])
{
	eraLtpequ(epj, veq);
}

void iauNum00a(double date1, double date2, double rmatn[3][3])
{
	eraNum00a(date1, date2, rmatn);
}

void iauNum00b(double date1, double date2, double rmatn[3][3])
{
	eraNum00b(date1, date2, rmatn);
}

void iauNum06a(double date1, double date2, double rmatn[3][3])
{
	eraNum06a(date1, date2, rmatn);
}

void iauNumat(double epsa, double dpsi, double deps, double rmatn[3][3])
{
	eraNumat(epsa, dpsi, deps, rmatn);
}

void iauNut00a(double date1, double date2, double *dpsi, double *deps)
{
	eraNut00a(date1, date2, dpsi, deps);
}

void iauNut00b(double date1, double date2, double *dpsi, double *deps)
{
	eraNut00b(date1, date2, dpsi, deps);
}

void iauNut06a(double date1, double date2, double *dpsi, double *deps)
{
	eraNut06a(date1, date2, dpsi, deps);
}

void iauNut80(double date1, double date2, double *dpsi, double *deps)
{
	eraNut80(date1, date2, dpsi, deps);
}

void iauNutm80(double date1, double date2, double rmatn[3][3])
{
	eraNutm80(date1, date2, rmatn);
}

double iauObl06(double date1, double date2)
{
	return eraObl06(date1, date2);
}

double iauObl80(double date1, double date2)
{
	return eraObl80(date1, date2);
}

void iauP06e(double date1, double date2, double *eps0, double *psia, double *oma, double *bpa, double *bqa, double *pia, double *bpia, double *epsa, double *chia, double *za, double *zetaa, double *thetaa, double *pa, double *gam, double *phi, double *psi)
{
	eraP06e(date1, date2, eps0, psia, oma, bpa, bqa, pia, bpia, epsa, chia, za, zetaa, thetaa, pa, gam, phi, psi);
}

void iauPb06(double date1, double date2, double *bzeta, double *bz, double *btheta)
{
	eraPb06(date1, date2, bzeta, bz, btheta);
}

void iauPfw06(double date1, double date2, double *gamb, double *phib, double *psib, double *epsa)
{
	eraPfw06(date1, date2, gamb, phib, psib, epsa);
}

void iauPmat00(double date1, double date2, double rbp[3][3])
{
	eraPmat00(date1, date2, rbp);
}

void iauPmat06(double date1, double date2, double rbp[3][3])
{
	eraPmat06(date1, date2, rbp);
}

void iauPmat76(double date1, double date2, double rmatp[3][3])
{
	eraPmat76(date1, date2, rmatp);
}

void iauPn00(double date1, double date2, double dpsi, double deps, double *epsa, double rb[3][3], double rp[3][3], double rbp[3][3], double rn[3][3], double rbpn[3][3])
{
	eraPn00(date1, date2, dpsi, deps, epsa, rb, rp, rbp, rn, rbpn);
}

void iauPn00a(double date1, double date2, double *dpsi, double *deps, double *epsa, double rb[3][3], double rp[3][3], double rbp[3][3], double rn[3][3], double rbpn[3][3])
{
	eraPn00a(date1, date2, dpsi, deps, epsa, rb, rp, rbp, rn, rbpn);
}

void iauPn00b(double date1, double date2, double *dpsi, double *deps, double *epsa, double rb[3][3], double rp[3][3], double rbp[3][3], double rn[3][3], double rbpn[3][3])
{
	eraPn00b(date1, date2, dpsi, deps, epsa, rb, rp, rbp, rn, rbpn);
}

void iauPn06(double date1, double date2, double dpsi, double deps, double *epsa, double rb[3][3], double rp[3][3], double rbp[3][3], double rn[3][3], double rbpn[3][3])
{
	eraPn06(date1, date2, dpsi, deps, epsa, rb, rp, rbp, rn, rbpn);
}

void iauPn06a(double date1, double date2, double *dpsi, double *deps, double *epsa, double rb[3][3], double rp[3][3], double rbp[3][3], double rn[3][3], double rbpn[3][3])
{
	eraPn06a(date1, date2, dpsi, deps, epsa, rb, rp, rbp, rn, rbpn);
}

void iauPnm00a(double date1, double date2, double rbpn[3][3])
{
	eraPnm00a(date1, date2, rbpn);
}

void iauPnm00b(double date1, double date2, double rbpn[3][3])
{
	eraPnm00b(date1, date2, rbpn);
}

void iauPnm06a(double date1, double date2, double rnpb[3][3])
{
	eraPnm06a(date1, date2, rnpb);
}

void iauPnm80(double date1, double date2, double rmatpn[3][3])
{
	eraPnm80(date1, date2, rmatpn);
}

void iauPom00(double xp, double yp, double sp, double rpom[3][3])
{
	eraPom00(xp, yp, sp, rpom);
}

void iauPr00(double date1, double date2, double *dpsipr, double *depspr)
{
	eraPr00(date1, date2, dpsipr, depspr);
}

void iauPrec76(double date01, double date02, double date11, double date12, double *zeta, double *z, double *theta)
{
	eraPrec76(date01, date02, date11, date12, zeta, z, theta);
}

double iauS00(double date1, double date2, double x, double y)
{
	return eraS00(date1, date2, x, y);
}

double iauS00a(double date1, double date2)
{
	return eraS00a(date1, date2);
}

double iauS00b(double date1, double date2)
{
	return eraS00b(date1, date2);
}

double iauS06(double date1, double date2, double x, double y)
{
	return eraS06(date1, date2, x, y);
}

double iauS06a(double date1, double date2)
{
	return eraS06a(date1, date2);
}

double iauSp00(double date1, double date2)
{
	return eraSp00(date1, date2);
}

void iauXy06(double date1, double date2, double *x, double *y)
{
	eraXy06(date1, date2, x, y);
}

void iauXys00a(double date1, double date2, double *x, double *y, double *s)
{
	eraXys00a(date1, date2, x, y, s);
}

void iauXys00b(double date1, double date2, double *x, double *y, double *s)
{
	eraXys00b(date1, date2, x, y, s);
}

void iauXys06a(double date1, double date2, double *x, double *y, double *s)
{
	eraXys06a(date1, date2, x, y, s);
}

double iauEe00(double date1, double date2, double epsa, double dpsi)
{
	return eraEe00(date1, date2, epsa, dpsi);
}

double iauEe00a(double date1, double date2)
{
	return eraEe00a(date1, date2);
}

double iauEe00b(double date1, double date2)
{
	return eraEe00b(date1, date2);
}

double iauEe06a(double date1, double date2)
{
	return eraEe06a(date1, date2);
}

double iauEect00(double date1, double date2)
{
	return eraEect00(date1, date2);
}

double iauEqeq94(double date1, double date2)
{
	return eraEqeq94(date1, date2);
}

double iauEra00(double dj1, double dj2)
{
	return eraEra00(dj1, dj2);
}

double iauGmst00(double uta, double utb, double tta, double ttb)
{
	return eraGmst00(uta, utb, tta, ttb);
}

double iauGmst06(double uta, double utb, double tta, double ttb)
{
	return eraGmst06(uta, utb, tta, ttb);
}

double iauGmst82(double dj1, double dj2)
{
	return eraGmst82(dj1, dj2);
}

double iauGst00a(double uta, double utb, double tta, double ttb)
{
	return eraGst00a(uta, utb, tta, ttb);
}

double iauGst00b(double uta, double utb)
{
	return eraGst00b(uta, utb);
}

double iauGst06(double uta, double utb, double tta, double ttb, double rnpb[3][3])
{
	return eraGst06(uta, utb, tta, ttb, rnpb);
}

double iauGst06a(double uta, double utb, double tta, double ttb)
{
	return eraGst06a(uta, utb, tta, ttb);
}

double iauGst94(double uta, double utb)
{
	return eraGst94(uta, utb);
}

double iauDtdb(double date1, double date2, double ut, double elong, double u, double v)
{
	return eraDtdb(date1, date2, ut, elong, u, v);
}

int iauTaitt(double tai1, double tai2, double *tt1, double *tt2)
{
	return eraTaitt(tai1, tai2, tt1, tt2);
}

int iauTaiut1(double tai1, double tai2, double dta, double *ut11, double *ut12)
{
	return eraTaiut1(tai1, tai2, dta, ut11, ut12);
}

int iauTcbtdb(double tcb1, double tcb2, double *tdb1, double *tdb2)
{
	return eraTcbtdb(tcb1, tcb2, tdb1, tdb2);
}

int iauTcgtt(double tcg1, double tcg2, double *tt1, double *tt2)
{
	return eraTcgtt(tcg1, tcg2, tt1, tt2);
}

int iauTdbtcb(double tdb1, double tdb2, double *tcb1, double *tcb2)
{
	return eraTdbtcb(tdb1, tdb2, tcb1, tcb2);
}

int iauTdbtt(double tdb1, double tdb2, double dtr, double *tt1, double *tt2)
{
	return eraTdbtt(tdb1, tdb2, dtr, tt1, tt2);
}

int iauTttai(double tt1, double tt2, double *tai1, double *tai2)
{
	return eraTttai(tt1, tt2, tai1, tai2);
}

int iauTttcg(double tt1, double tt2, double *tcg1, double *tcg2)
{
	return eraTttcg(tt1, tt2, tcg1, tcg2);
}

int iauTttdb(double tt1, double tt2, double dtr, double *tdb1, double *tdb2)
{
	return eraTttdb(tt1, tt2, dtr, tdb1, tdb2);
}

int iauTtut1(double tt1, double tt2, double dt, double *ut11, double *ut12)
{
	return eraTtut1(tt1, tt2, dt, ut11, ut12);
}

int iauUt1tai(double ut11, double ut12, double dta, double *tai1, double *tai2)
{
	return eraUt1tai(ut11, ut12, dta, tai1, tai2);
}

int iauUt1tt(double ut11, double ut12, double dt, double *tt1, double *tt2)
{
	return eraUt1tt(ut11, ut12, dt, tt1, tt2);
}

void iauRx(double phi, double r[3][3])
{
	eraRx(phi, r);
}

void iauRy(double theta, double r[3][3])
{
	eraRy(theta, r);
}

void iauRz(double psi, double r[3][3])
{
	eraRz(psi, r);
}

void iauCp(double p[3], double c[3])
{
	eraCp(p, c);
}

void iauCpv(double pv[2][3], double c[2][3])
{
	eraCpv(pv, c);
}

void iauCr(double r[3][3], double c[3][3])
{
	eraCr(r, c);
}

void iauP2pv(double p[3], double pv[2][3])
{
	eraP2pv(p, pv);
}

void iauPv2p(double pv[2][3], double p[3])
{
	eraPv2p(pv, p);
}

void iauIr(double r[3][3])
{
	eraIr(r);
}

void iauZp(double p[3])
{
	eraZp(p);
}

void iauZpv(double pv[2][3])
{
	eraZpv(pv);
}

void iauZr(double r[3][3])
{
	eraZr(r);
}

void iauRxr(double a[3][3], double b[3][3], double atb[3][3])
{
	eraRxr(a, b, atb);
}

void iauTr(double r[3][3], double rt[3][3])
{
	eraTr(r, rt);
}

void iauRxp(double r[3][3], double p[3], double rp[3])
{
	eraRxp(r, p, rp);
}

void iauRxpv(double r[3][3], double pv[2][3], double rpv[2][3])
{
	eraRxpv(r, pv, rpv);
}

void iauTrxp(double r[3][3], double p[3], double trp[3])
{
	eraTrxp(r, p, trp);
}

void iauTrxpv(double r[3][3], double pv[2][3], double trpv[2][3])
{
	eraTrxpv(r, pv, trpv);
}

void iauRm2v(double r[3][3], double w[3])
{
	eraRm2v(r, w);
}

void iauRv2m(double w[3], double r[3][3])
{
	eraRv2m(w, r);
}

double iauPap(double a[3], double b[3])
{
	return eraPap(a, b);
}

double iauPas(double al, double ap, double bl, double bp)
{
	return eraPas(al, ap, bl, bp);
}

double iauSepp(double a[3], double b[3])
{
	return eraSepp(a, b);
}

double iauSeps(double al, double ap, double bl, double bp)
{
	return eraSeps(al, ap, bl, bp);
}

void iauC2s(double p[3], double *theta, double *phi)
{
	eraC2s(p, theta, phi);
}

void iauP2s(double p[3], double *theta, double *phi, double *r)
{
	eraP2s(p, theta, phi, r);
}

void iauPv2s(double pv[2][3], double *theta, double *phi, double *r, double *td, double *pd, double *rd)
{
	eraPv2s(pv, theta, phi, r, td, pd, rd);
}

void iauS2c(double theta, double phi, double c[3])
{
	eraS2c(theta, phi, c);
}

void iauS2p(double theta, double phi, double r, double p[3])
{
	eraS2p(theta, phi, r, p);
}

void iauS2pv(double theta, double phi, double r, double td, double pd, double rd, double pv[2][3])
{
	eraS2pv(theta, phi, r, td, pd, rd, pv);
}

double iauPdp(double a[3], double b[3])
{
	return eraPdp(a, b);
}

double iauPm(double p[3])
{
	return eraPm(p);
}

void iauPmp(double a[3], double b[3], double amb[3])
{
	eraPmp(a, b, amb);
}

void iauPn(double p[3], double *r, double u[3])
{
	eraPn(p, r, u);
}

void iauPpp(double a[3], double b[3], double apb[3])
{
	eraPpp(a, b, apb);
}

void iauPpsp(double a[3], double s, double b[3], double apsb[3])
{
	eraPpsp(a, s, b, apsb);
}

void iauPvdpv(double a[2][3], double b[2][3], double adb[2])
{
	eraPvdpv(a, b, adb);
}

void iauPvm(double pv[2][3], double *r, double *s)
{
	eraPvm(pv, r, s);
}

void iauPvmpv(double a[2][3], double b[2][3], double amb[2][3])
{
	eraPvmpv(a, b, amb);
}

void iauPvppv(double a[2][3], double b[2][3], double apb[2][3])
{
	eraPvppv(a, b, apb);
}

void iauPvu(double dt, double pv[2][3], double upv[2][3])
{
	eraPvu(dt, pv, upv);
}

void iauPvup(double dt, double pv[2][3], double p[3])
{
	eraPvup(dt, pv, p);
}

void iauPvxpv(double a[2][3], double b[2][3], double axb[2][3])
{
	eraPvxpv(a, b, axb);
}

void iauPxp(double a[3], double b[3], double axb[3])
{
	eraPxp(a, b, axb);
}

void iauS2xpv(double s1, double s2, double pv[2][3], double spv[2][3])
{
	eraS2xpv(s1, s2, pv, spv);
}

void iauSxp(double s, double p[3], double sp[3])
{
	eraSxp(s, p, sp);
}

void iauSxpv(double s, double pv[2][3], double spv[2][3])
{
	eraSxpv(s, pv, spv);
}
