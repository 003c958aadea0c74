/*
 * Shape checks for arrays handed to the SOFA wrappers. Each method compares an array's length, or
 * both of its dimensions, with one fixed shape and throws ArgumentException when they differ. A
 * null array fails on the Length or GetLength call instead.
 */
using System;

namespace LorleNor
{
	internal static class SofaValidate
	{
		public static void VerifyInt1x4(int[] array)
		{
			if (array.Length != 4)
				throw new ArgumentException("Array must have dimension [4].");
		}

		public static void VerifyDouble1x3(double[] array)
		{
			if (array.Length != 3)
				throw new ArgumentException("Array must have dimension [3].");
		}

		public static void VerifyDouble2x3(double[,] array)
		{
			// Both dimensions are checked. A [3,2] array fails here even though it holds six
			// elements, just like a [2,3] array.
			if (array.GetLength(0) != 2 || array.GetLength(1) != 3)
				throw new ArgumentException("Array must have dimension [2,3].");
		}

		public static void VerifyDouble3x3(double[,] array)
		{
			if (array.GetLength(0) != 3 || array.GetLength(1) != 3)
				throw new ArgumentException("Array must have dimension [3,3].");
		}
	}
}
