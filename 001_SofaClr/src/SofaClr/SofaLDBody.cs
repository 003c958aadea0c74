using System.Runtime.InteropServices;

namespace LorleNor
{
	/// <summary>
	/// Body parameters for light deflection (SOFA's iauLDBODY).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SofaLDBody
	{
		public double bm;
		public double dl;
		// pv[2][3]: barycentric position (au) and velocity (au/day)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public double[] pv;
	}
}
