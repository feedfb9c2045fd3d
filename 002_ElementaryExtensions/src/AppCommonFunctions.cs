using System;
using System.Collections.Generic;

namespace ElementaryExtensions
{
	/// <summary>Arrays of any lower bound: indices, elements, subarrays.</summary>
	public static class ЄArray
	{
		static ЄArray() { ЄLibrary.Access(); }

		public static T[] Clone<T>(T[] array)
		{
			return array == null ? null : (T[])array.Clone();
		}

		public static void Append<T>(ref T[] array, T value)
		{
			// Builds a new array each time, so n appends copy O(n²) elements in all.
			array = Concatenate(array, new T[] { value });
		}

		public static T[] Concatenate<T>(T[] array1, T[] array2)
		{
			ЄArgCheck.VerifyNotNull(array1);
			ЄArgCheck.VerifyNotNull(array2);

			// The result is always zero-based. Lengths 2 and 3 give five elements, with the second
			// array starting at 2.
			T[] result = new T[array1.Length + array2.Length];
			Array.Copy(array1, array1.GetLowerBound(0), result, 0, array1.Length);
			Array.Copy(array2, array2.GetLowerBound(0), result, array1.Length, array2.Length);
			return result;
		}

		public static bool Contains<T>(T[] array, T value)
		{
			// Array.IndexOf reports a miss as the lower bound minus one, not -1. With lower bound
			// 1, a miss is 0.
			return Array.IndexOf(array, value) != NotFoundElementIndex(array);
		}

		/// <summary>Gets the element at a zero-based position, whatever the lower bound of the array.</summary>
		public static T GetElement<T>(this T[] array, int nZeroBasedIndex)
		{
			// With lower bound 1, position 0 maps to index 1.
			return (T)array.GetValue(RelativeIndex(array, nZeroBasedIndex));
		}

		/// <summary>Gets a row (<paramref name="bColumn"/> false) or a column of a two-dimensional array.</summary>
		public static T[] ExtractSubarray<T>(T[,] array, bool bColumn, int nIndex)
		{
			ЄArgCheck.VerifyNotNull(array);

			// A column runs along dimension 0. nIndex is an actual index of the other dimension,
			// not a zero-based one.
			int nDimension = bColumn ? 0 : 1;
			T[] result = new T[array.GetLength(nDimension)];
			for (int i = 0; i < result.Length; i++)
			{
				int n = i + array.GetLowerBound(nDimension);
				result[i] = bColumn ? array[n, nIndex] : array[nIndex, n];
			}
			return result;
		}

		/// <summary>
		/// Searches a column (<paramref name="bColumn"/> true) or a row of a two-dimensional array for a value.
		/// </summary>
		/// <returns>The index of the row (or column) that holds the value; null when not found.</returns>
		public static int? IndexOf<T>(T[,] array, bool bColumn, int nIndex, T value)
		{
			T[] subarray = ExtractSubarray(array, bColumn, nIndex);
			int n = Array.IndexOf(subarray, value);
			// Converts back from zero-based: with lower bound 5, a value found at 2 gives 7.
			return n < 0 ? (int?)null : n + array.GetLowerBound(bColumn ? 0 : 1);
		}

		public static bool IsIndexInValidRange(Array array, int nIndex)
		{
			return nIndex >= array.GetLowerBound(0) && nIndex <= array.GetUpperBound(0);
		}

		/// <summary>The index that stands for "not found": one less than the lower bound.</summary>
		public static int NotFoundElementIndex(Array array)
		{
			return array.GetLowerBound(0) - 1;
		}

		/// <summary>The index of the array for a zero-based position.</summary>
		public static int RelativeIndex(Array array, int nZeroBasedIndex)
		{
			return array.GetLowerBound(0) + nZeroBasedIndex;
		}
	}

	/// <summary>Elementary operations on values.</summary>
	public static class ЄOps
	{
		static ЄOps() { ЄLibrary.Access(); }

		/// <summary>The value lies between the bounds (both inclusive).</summary>
		public static bool Between<T>(T value, T lowBound, T highBound) where T : IComparable<T>
		{
			// Both ends are inclusive. Every value gives false when lowBound exceeds highBound.
			return value.CompareTo(lowBound) >= 0 && value.CompareTo(highBound) <= 0;
		}

		public static bool IsOneOf<T>(T value, params T[] values)
		{
			// An empty list gives false.
			foreach (T item in values)
				if (EqualityComparer<T>.Default.Equals(value, item))
					return true;
			return false;
		}

		public static bool CheckNotNulls(params object[] values)
		{
			// An empty list gives true.
			foreach (object value in values)
				if (value == null)
					return false;
			return true;
		}

		public static bool IsZero<T>(T value) where T : struct
		{
			// Compares with default(T): 0, false, or an all-default struct.
			return EqualityComparer<T>.Default.Equals(value, default(T));
		}

		public static bool CheckNotZeros<T>(params T[] values) where T : struct
		{
			foreach (T value in values)
				if (IsZero(value))
					return false;
			return true;
		}

		/// <summary>Assigns the new value and returns the old one.</summary>
		public static bool Exchange(ref bool bTarget, bool bValue)
		{
			bool bOld = bTarget;
			bTarget = bValue;
			return bOld;
		}
	}

	public static class ЄArith
	{
		static ЄArith() { ЄLibrary.Access(); }

		public static bool IsOdd(int n)
		{
			// Works for negatives too: -3 & 1 is 1, whereas -3 % 2 is -1.
			return (n & 1) != 0;
		}

		/// <summary>The value, or zero when it is negative.</summary>
		public static int ConfinePositive(int n)
		{
			return Math.Max(n, 0);
		}
	}

	public static class ЄConvert
	{
		static ЄConvert() { ЄLibrary.Access(); }

		public static object ToType(Type type, object value)
		{
			// A null value throws InvalidCastException when the target is a value type.
			return Convert.ChangeType(value, type);
		}

		public static long ToInt64(object value)
		{
			// A null value gives 0. A string must parse and fit, otherwise FormatException or
			// OverflowException is thrown.
			return Convert.ToInt64(value);
		}

		public static ulong ToUInt64(object value)
		{
			return Convert.ToUInt64(value);
		}
	}

	/// <summary>Binary exponents.</summary>
	public static class ЄBinExpo
	{
		static ЄBinExpo() { ЄLibrary.Access(); }

		/// <summary>The number is a power of two.</summary>
		public static bool IsRegular(int n)
		{
			// n & (n - 1) clears the lowest set bit: 8 & 7 is 0, 12 & 11 is 8. n > 0 rules out 0
			// and int.MinValue.
			return n > 0 && (n & (n - 1)) == 0;
		}
	}

	/// <summary>General values.</summary>
	public static class ЄGenValues
	{
		/// <summary>The duration of a small job, in milliseconds.</summary>
		public const int SmallJobDuration = 100;
	}
}
