namespace ElementaryExtensions
{
	/// <summary> callback for \e unbreakable region (see #UnbreakableRegion class) </summary>
	public delegate void ЄUnbreakableRegionCallback( ЄUnbreakableRegion ur );

	/// <summary> basic callback </summary>
	public delegate void ЄSimpleCallback();

	/// <summary> any entry type, return value type and number of parameters callback </summary>
	public delegate object ЄUniversalCallback( params object[] aobParams );

	/// <summary> 0-parameters callback </summary>
	public delegate object ЄSimpleCallback_0();

	/// <summary> 1-parameter callback </summary>
	public delegate object ЄSimpleCallback_1( object arg_1 );

	/// <summary> 2-parameters callback </summary>
	public delegate object ЄSimpleCallback_2( object arg_1, object arg_2 );

	/// <summary> 3-parameters callback </summary>
	public delegate object ЄSimpleCallback_3( object arg_1, object arg_2, object arg_3 );

	/// <summary> 4-parameters callback </summary>
	public delegate object ЄSimpleCallback_4(
		object arg_1, object arg_2, object arg_3, object arg_4 );

	/// <summary> 5-parameters callback </summary>
	public delegate object ЄSimpleCallback_5(
		object arg_1, object arg_2, object arg_3, object arg_4, object arg_5 );

	/// <summary> 6-parameters callback </summary>
	public delegate object ЄSimpleCallback_6(
		object arg_1, object arg_2, object arg_3, object arg_4, object arg_5, object arg_6 );

	/// <summary> 7-parameters callback </summary>
	public delegate object ЄSimpleCallback_7(
		object arg_1, object arg_2, object arg_3, object arg_4, object arg_5, object arg_6,
		object arg_7 );

	/// <summary> 8-parameters callback </summary>
	public delegate object ЄSimpleCallback_8(
		object arg_1, object arg_2, object arg_3, object arg_4, object arg_5, object arg_6,
		object arg_7, object arg_8 );

	/// <summary> 9-parameters callback </summary>
	public delegate object ЄSimpleCallback_9(
		object arg_1, object arg_2, object arg_3, object arg_4, object arg_5, object arg_6,
		object arg_7, object arg_8, object arg_9 );

	/// <summary> 10-parameters callback </summary>
	public delegate object ЄSimpleCallback_10(
		object arg_1, object arg_2, object arg_3, object arg_4, object arg_5, object arg_6,
		object arg_7, object arg_8, object arg_9, object arg_10 );
}
