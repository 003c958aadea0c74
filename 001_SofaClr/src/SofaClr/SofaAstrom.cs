using System.Runtime.InteropServices;

namespace LorleNor
{
	/// <summary>
	/// Star-independent astrometry parameters (SOFA's iauASTROM). Vectors are with respect to BCRS axes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class SofaAstrom
	{
		public double pmt;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public double[] eb = new double[3];
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public double[] eh = new double[3];
		public double em;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public double[] v = new double[3];
		public double bm1;
		// bpn[3][3], row by row
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public double[] bpn = new double[9];
		public double along;
		public double phi;
		public double xpl;
		public double ypl;
		public double sphi;
		public double cphi;
		public double diurab;
		public double eral;
		public double refa;
		public double refb;
	}
}
