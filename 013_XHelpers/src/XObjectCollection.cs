/*
 * Helpers for non-generic sequences that enumerate them by hand and compare items with
 * object.Equals; enumerators are disposed when they implement IDisposable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

namespace XHelpers
{
	public static class XObjectCollection
	{
		static XObjectCollection()
		{
			Library.Access();
		}

		public static bool IsEmpty( IEnumerable collection )
		{
			XArgCheck.VerifyNotNull( collection );

			IEnumerator e = collection.GetEnumerator();
			// A non-disposable enumerator hands null to using, which C# allows, so plain
			// enumerators work too.
			using( e as IDisposable ) return !e.MoveNext();
		}

		public static int Count( IEnumerable collection )
		{
			XArgCheck.VerifyNotNull( collection );

			IEnumerator e = collection.GetEnumerator();
			using( e as IDisposable ) {
				int count = 0;
				while( e.MoveNext() ) count = checked( count + 1 );
				return count;
			}
		}

		public static bool Contains( IEnumerable collection, object obj )
		{
			return IndexOf( collection, obj ) >= 0;
		}

		/// <summary>
		/// Returns -1 when no item equals obj.
		/// </summary>
		public static int IndexOf( IEnumerable collection, [Optional] object obj )
		{
			int enumerationIndex;
			GetIndexOf( collection, obj, out enumerationIndex );
			return enumerationIndex;
		}

		public static int StrictIndexOf( IEnumerable collection, [Optional] object obj )
		{
			int index;
			if( GetIndexOf( collection, obj, out index ) ) return index;
			throw new XElementNotFoundException();
		}

		/// <summary>
		/// Counts from zero in enumeration order: for {"a","b","c"} and "b" the index is 1, and a
		/// null obj matches the first null item.
		/// </summary>
		public static bool GetIndexOf( IEnumerable collection, [Optional] object obj, out int index )
		{
			int currentIndex = -1;
			foreach( object item in collection )
			{
				currentIndex = checked( currentIndex + 1 );
				if( object.Equals( item, obj ) ) {
					index = currentIndex;
					return true;
				}
			}
			index = -1;
			return false;
		}

		/// <summary>
		/// Compares items pairwise in order; two nulls or one shared reference are equal, a single
		/// null is not, and {1,2} against {1,2,3} fails on the third step, when only the first has
		/// ended.
		/// </summary>
		public static bool ConventEquals( [Optional] IEnumerable collection_1, [Optional] IEnumerable collection_2 )
		{
			if( collection_1 == collection_2 ) return true;
			if( collection_1 != null && collection_2 == null || collection_1 == null && collection_2 != null ) return false;

			IEnumerator e1 = collection_1.GetEnumerator();
			using( e1 as IDisposable ) {
				IEnumerator e2 = collection_2.GetEnumerator();
				using( e2 as IDisposable )
					while( true ) {
						bool isEnd1 = !e1.MoveNext();
						bool isEnd2 = !e2.MoveNext();
						if( isEnd1 && isEnd2 ) return true; // Loop is finished. Collections are equal.
						if( isEnd1 != isEnd2 ) return false; // Number of items doesn't coincide. Collections are unequal.
						if( !object.Equals( e1.Current, e2.Current ) ) return false; // One is not equal item. Collections are unequal.
					}
			}
		}
	}
}
