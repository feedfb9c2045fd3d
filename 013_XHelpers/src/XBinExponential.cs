/*
 * Binary size multiples from 2^10 to 2^40, and checks that repeatedly halve a value and fail on
 * any odd step above 1.
 */
using System;

namespace XHelpers {

public static class XBinExponential {

public const int Kilo = 1 <<  10;

public const int   Mega = 1 <<  20;
public const int   Giga = 1 <<  30;
/// <summary>
/// 2^40 exceeds the int range, so Tera is a long built from 1L.
/// </summary>
public const long  Tera = 1L << 40;


public static bool IsRegular(int value) {
	if ( value < 0 )	return false;
	// Halves while above 1 and fails on an odd quotient: 12 goes 6, 3 and fails; 8 goes 4, 2, 1
	// and passes. Values 0 and 1 pass without looping; negatives are rejected first.
	for ( int j = value; j > 1; j /= 2 ) {
		if ( ( j % 2 ) != 0 )	return false;
	}
	return true;
}


public static bool IsRegular(long value) {
	if ( value < 0L )	return false;
	for ( long j = value; j > 1L; j /= 2 ) {
		if ( ( j % 2 ) != 0L )	return false;
	}
	return true;
}


[CLSCompliant(false)]
public static bool IsRegular(uint value) {
	for ( uint j = value; j > 1; j /= 2 ) {
		if ( ( j % 2 ) != 0 )	return false;
	}
	return true;
}


[CLSCompliant(false)]
public static bool IsRegular(ulong value) {
	for ( ulong j = value; j > 1L; j /= 2 ) {
		if ( ( j % 2L ) != 0L )	return false;
	}
	return true;
}


static XBinExponential() {
	Library.Access();
}
} // public static class XBinExponential

} // namespace XHelpers
