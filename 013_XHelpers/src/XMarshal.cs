/*
 * Returns the unmanaged size of a value type, or of an object's runtime type, treating char as its
 * two-byte managed size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


using RIMarshal = System.Runtime.InteropServices.Marshal;


namespace XHelpers {

public static class XMarshal {

[MethodImpl(MethodImplOptions.NoInlining)]
public static int SizeOf(System.Type structure) {
	XArgCheck.VerifyTypeIsValueType(structure);

	// Marshal.SizeOf reports char at its one-byte marshaled size, so char is answered with
	// sizeof(char) instead.
	return (structure == typeof(char))? sizeof(char) : RIMarshal.SizeOf(structure);
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static int SizeOf(object structure) {
	XArgCheck.VerifyNotNull(structure);

	// A boxed value reports its own runtime type, so passing 5 measures int.
	return (SizeOf( structure.GetType() ));
}


static XMarshal() {
	Library.Access();
}
} // public static class XMarshal

} // namespace XHelpers
