/*
 * Integer and double arithmetic helpers: parity, sign, clamping to one side of zero,
 * half-away-from-zero division, checked integer powers and minimum or maximum over argument lists.
 */
using System;


namespace XHelpers {

public static class XArith {

public static bool IsOdd(int n) {
	return (! IsEven(n));
}


public static bool IsEven(int n) {
	// n % 2 is -1 for negative odd n, so comparing with 0 rather than 1 keeps negative numbers
	// correct.
	return ( ( n % 2 ) == 0 );
}


public static int Sign(int n) {
	if ( n > 0 )		return 1;
	else if ( n < 0 )	return -1;
	else				return 0;
}


public static double Sign(double x) {
	if ( x > 0.0 )		return 1.0;
	else if ( x < 0.0 )	return -1.0;
	else				return 0.0;
}


public static bool AreSameSignValues(int m, int n) {
	// Zero matches any sign because the product is then 0, e.g. (0, -5) gives true while (3, -5)
	// gives -1 and false.
	return Sign(m)*Sign(n) >= 0;
}


public static bool AreSameSignValues(double x, double y) {
	return Sign(x)*Sign(y) >= 0.0;
}


public static int ConfinePositive(int n) {
	return Math.Max(n, 0);
}


public static int ConfineNegative(int n) {
	return Math.Min(n, 0);
}


public static double ConfinePositive(double x) {
	return Math.Max(x, 0.0);
}


public static double ConfineNegative(double x) {
	return Math.Min(x, 0.0);
}


/// <summary>
/// Rounds half away from zero: 7/2 gives e=3 and remainder 1, doubled 2 reaches |n|, so
/// (3+1)*1*1=4; -7/2 gives -4; 5/3 gives 2 (2*2&gt;=3) while 4/3 stays 1. A zero n throws
/// DivideByZeroException.
/// </summary>
public static int RoundDiv(int m, int n) {
	int e = m / n;
	return ( (Math.Abs(m%n)*2 >= Math.Abs(n)) ? ( (Math.Abs(e) + 1) * Sign(m) * Sign(n) ) : e );
}


/// <summary>
/// Multiplies m into z n times under checked arithmetic, so an overflowing result throws
/// OverflowException; n of 0 gives 1, and IntPower(3,4) gives 81.
/// </summary>
public static int IntPower(int m, int n) {
	if ( n < 0 )	throw new ArgumentOutOfRangeException();

	int z = 1;
	for ( int i = 0; i < n; ++i )	z = checked( z * m );

	return z;
}


public static int Min(params int[] values) {
	// The loop relies on this check rejecting an empty array, since result.Value on an unset
	// nullable would throw.
	XArgCheck.VerifyArrayNotEmpty(values);

	// The nullable marks that nothing has been taken yet, so the first element seeds the result
	// and later ones replace it only when strictly smaller.
	int? result = null;
	foreach ( int i in values ) {
		if ( ( ! result.HasValue ) || ( i < result.GetValueOrDefault() ) )
			result = i;
	}

	return result.Value;
}


public static int Max(params int[] values) {
	XArgCheck.VerifyArrayNotEmpty(values);

	int? result = null;
	foreach ( int i in values ) {
		if ( ( ! result.HasValue ) || ( i > result.GetValueOrDefault() ) )
			result = i;
	}

	return result.Value;
}


public static double Min(params double[] values) {
	XArgCheck.VerifyArrayNotEmpty(values);

	double? result = null;
	foreach ( double i in values ) {
		if ( ( ! result.HasValue ) || ( i < result.GetValueOrDefault() ) )
			result = i;
	}

	return result.Value;
}


public static double Max(params double[] values) {
	XArgCheck.VerifyArrayNotEmpty(values);

	double? result = null;
	foreach ( double i in values ) {
		if ( ( ! result.HasValue ) || ( i > result.GetValueOrDefault() ) )
			result = i;
	}

	return result.Value;
}


static XArith() {
	Library.Access();
}
} // public static class XArith

} // namespace XHelpers
