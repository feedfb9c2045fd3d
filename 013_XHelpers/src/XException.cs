using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace XHelpers
{
	/// <summary>
	/// Argument guards that throw ArgumentNullException for null, ArgumentException or
	/// ArgumentOutOfRangeException for bad values, and XArgumentTypeException for type mismatches.
	/// </summary>
	public static class XArgCheck
	{
		#region Special Exceptions:

		public static ArgumentException ArgumentException_IncorrectArguments
		{
			// Each access builds a new instance, so every throw gets its own stack trace and no
			// state is shared between throws.
			get { return new ArgumentException("Incorrect argument(s)."); }
		}
		public static ArgumentException ArgumentException_DefaultValue
		{
			get { return new ArgumentException("Value must not be equal to default value of its type."); }
		}
		public static ArgumentException ArgumentException_ZeroPointer
		{
			get { return new ArgumentException("Pointer is zero."); }
		}
		public static ArgumentException ArgumentException_InvalidPointer
		{
			get { return new ArgumentException("Invalid pointer."); }
		}
		public static ArgumentException ArgumentException_EmptyString
		{
			get { return new ArgumentException("String is empty."); }
		}
		public static ArgumentException ArgumentException_EmptyArray
		{
			get { return new ArgumentException("Array is empty."); }
		}
		public static ArgumentException ArgumentOutOfRangeException_IncorrectArrayIndex
		{
			// paramName is null, so the exception names no parameter.
			get { return new ArgumentOutOfRangeException(null, "Array index is incorrect."); }
		}
		public static ArgumentException ArgumentOutOfRangeException_IncorrectArrayDimension
		{
			get { return new ArgumentOutOfRangeException(null, "Array dimension is incorrect."); }
		}

		#endregion
		#region XArgCheck.Initializer:

		/// <summary>
		/// Runs once, before the first use of any member of this class.
		/// </summary>
		static XArgCheck()
		{
			Library.Access();
		}

		#endregion
		#region ArgCheckers:

		public static void VerifyNotNull(Object value)
		{
			if (value == null)
				throw new ArgumentNullException();
		}
		public static void VerifyNotNulls(params Object[] values)
		{
			// Throws for a null array as well as when CheckNotNulls reports false. A single null
			// argument is passed by C# as the array itself.
			if (values == null || XOps.CheckNotNulls(values) == false)
				throw new ArgumentNullException();
		}
		public static void VerifyNotDefalutValue<T>(T value) where T : struct, IComparable<T>
		{
			// Compared through CompareTo, so any value ordering equal to default(T) is rejected,
			// such as 0 for Int32 or false for Boolean.
			if (value.CompareTo(default(T)) == 0)
				throw ArgumentException_DefaultValue;
		}
		public static void VerifyNotZeroPointer(IntPtr pointer)
		{
			if (pointer == IntPtr.Zero)
				throw ArgumentException_ZeroPointer;
		}
		public static void VerifyNotInvalidPointer(IntPtr pointer)
		{
			if (pointer == XIntPtr.MinusOneValue)
				throw ArgumentException_InvalidPointer;
		}
		public static void VerifyStringNotEmpty(String str)
		{
			VerifyNotNull(str);
			// Only "" is rejected; a whitespace-only string such as " " passes.
			if (str == "")
				throw ArgumentException_EmptyString;
		}
		public static void VerifyStringsNotEmpty(params String[] strings)
		{
			VerifyNotNull(strings);

			// An empty array passes, and a null element throws ArgumentNullException from
			// VerifyStringNotEmpty.
			foreach (String str in strings)
				VerifyStringNotEmpty(str);
		}
		public static void VerifyArrayNotEmpty(Array array)
		{
			VerifyNotNull(array);
			// For a multidimensional array, Length is the product of all dimensions, so any
			// zero-length dimension makes it empty, as in new int[3, 0].
			if (array.Length == 0)
				throw ArgumentException_EmptyArray;
		}
		public static void VerifyArrayIndex(Array array, Int32 dimension, Int32 index)
		{
			VerifyNotNull(array);
			if (XArray.IsIndexInValidBounds(array, dimension, index) == false)
				throw ArgumentOutOfRangeException_IncorrectArrayIndex;
		}
		public static void VerifyArrayIndex<T>(T[] array, Int32 index)
		{
			VerifyNotNull(array);
			if (XArray.IsIndexInValidBounds(array, index) == false)
				throw ArgumentOutOfRangeException_IncorrectArrayIndex;
		}
		public static void VerifyArrayIndex<T>(T[,] array, Int32 dimension, Int32 index)
		{
			VerifyNotNull(array);
			if (XArray2D.IsIndexInValidBounds(array, dimension, index) == false)
				throw ArgumentOutOfRangeException_IncorrectArrayIndex;
		}
		public static void VerifyArrayDimension(Array array, Int32 dimension)
		{
			VerifyNotNull(array);
			if (XArray.IsValidDimension(array, dimension) == false)
				throw ArgumentOutOfRangeException_IncorrectArrayDimension;
		}
		public static void VerifyArrayDimension<T>(T[,] array, Int32 dimension)
		{
			VerifyNotNull(array);
			if (XArray2D.IsValidDimension(array, dimension) == false)
				throw ArgumentOutOfRangeException_IncorrectArrayDimension;
		}
		public static void VerifyIsTypeOf(Type type, Type comparandType)
		{
			VerifyNotNulls(type, comparandType);
			if (XType.IsTypeOf(type, comparandType) == false)
				throw new XArgumentTypeException(String.Format("Type is not \"{0}\" type.", comparandType));
		}
		public static void VerifyIsValueOf(Object value, Type comparandType)
		{
			VerifyNotNull(value);
			if (XType.IsValueOf(value, comparandType) == false)
				throw new XArgumentTypeException(String.Format("Value is not of \"{0}\" type.", comparandType));
		}
		public static void VerifyTypeIsByRef(Type type)
		{
			VerifyNotNull(type);
			// Any type that is not a value type passes, interfaces and abstract classes included.
			if (type.IsValueType == true)
				throw new XArgumentTypeException(String.Format("Type \"{0}\" is not reference type.", type));
		}
		public static void VerifyTypeIsValueType(Type type)
		{
			VerifyNotNull(type);
			if (type.IsValueType == false)
				throw new XArgumentTypeException(String.Format("Type \"{0}\" is not value type.", type));
		}
		public static void VerifyTypeIsEnum(Type type)
		{
			VerifyNotNull(type);
			if (type.IsEnum == false)
				throw new XArgumentTypeException(String.Format("Type \"{0}\" is not enumeration.", type));
		}
		public static void VerifyTypeIsStdValue(Type type)
		{
			VerifyNotNull(type);
			if (XType.IsStdValue(type) == false)
				throw new XArgumentTypeException(String.Format("Type \"{0}\" is not standard value type.", type));
		}
		public static void VerifyTypeIsIntegralNumber(Type type)
		{
			VerifyNotNull(type);
			if (XType.IsIntegralNumber(type) == false)
				throw new XArgumentTypeException(String.Format("Type \"{0}\" is not integral type.", type));
		}
		public static void VerifyTypeIsIntegralSignedlNumber(Type type)
		{
			VerifyNotNull(type);
			if (XType.IsIntegralSignedNumber(type) == false)
				throw new XArgumentTypeException(String.Format("Type \"{0}\" is not integral signed number type.", type));
		}
		public static void VerifyTypeIsIntegralUnsignedNumber(Type type)
		{
			VerifyNotNull(type);
			if (XType.IsIntegralUnsignedNumber(type) == false)
				throw new XArgumentTypeException(String.Format("Type \"{0}\" is not integral unsigned number type.", type));
		}

		#endregion
	}

	/// <summary>
	/// Base for this library's exceptions, carrying an optional AssociatedData object alongside the
	/// message and inner exception.
	/// </summary>
	public abstract class XException : Exception
	{
		#region Instance Fields:

		private Object _AssociatedData_;

		#endregion
		#region Static Fields:

		private static readonly List<Type> _PackingExceptionTypesList_;

		#endregion
		#region Constructors:

		public XException()
			: base()
		{
		}
		/// <param name="message">A message that describes the exception.</param>
		public XException(String message)
			: base(message)
		{
		}
		/// <param name="message">A message that describes the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, 
		/// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
		public XException(String message, Exception innerException)
			: base(message, innerException)
		{
		}
		/// <param name="associatedData">Any information assotiated with the current exception.</param>
		public XException(Object associatedData)
		{
			// A string argument binds to the String overload instead and becomes the message. Cast
			// it to Object to store it as associated data. The message here stays at the runtime
			// default.
			_AssociatedData_ = associatedData;
		}
		/// <param name="message">A message that describes the exception.</param>
		/// <param name="associatedData">Any information assotiated with the current exception.</param>
		public XException(String message, Object associatedData)
			: base(message)
		{
			_AssociatedData_ = associatedData;
		}
		/// <param name="innerException">The exception that is the cause of the current exception, 
		/// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
		/// <param name="associatedData">Any information assotiated with the current exception.</param>
		public XException(Exception innerException, Object associatedData)
			: base(null, innerException)
		{
			// The null message passed to the base makes Message the runtime's default text for
			// this type.
			_AssociatedData_ = associatedData;
		}
		/// <param name="message">A message that describes the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, 
		/// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
		/// <param name="associatedData">Any information assotiated with the current exception.</param>
		public XException(String message, Exception innerException, Object associatedData)
			: base(message, innerException)
		{
			_AssociatedData_ = associatedData;
		}

		#endregion
		#region Symbols & Properties:

		/// <summary>
		/// Gets or sets any information assotiated with the current exception.
		/// </summary>
		public Object AssociatedData
		{
			get { return _AssociatedData_; }
			set { _AssociatedData_ = value; }
		}

		#endregion
		#region Methods:
		#region Static:

		public static String GetMessage(Exception e)
		{
			XArgCheck.VerifyNotNull(e);

			// A message that is empty or whitespace only is replaced by the full type name, so the
			// text shown is not blank.
			return e.Message.Trim() != "" ? e.Message : e.GetType().ToString();
		}
		/// <summary>
		/// Gets a full error message associated with an exception, where, 
		/// if this is possible, messages, packed inside exceptions of packing types, 
		/// are skipped, and only real messages are gathered and displayed. 
		/// </summary>
		public static String GetErrorMessage(Exception e)
		{
			XArgCheck.VerifyNotNull(e);

			// Uses a snapshot of the registered types, so registrations made during the call do
			// not affect it.
			return GetErrorMessage(e, GetPackingExceptionTypes());
		}
		/// <summary>
		/// Gets a full error message associated with an exception, where, 
		/// if this is possible, messages, packed inside exceptions 
		/// indicated by "packingExceptionTypes", are skipped, and only real messages are gathered and displayed. 
		/// </summary>
		public static String GetErrorMessage(Exception e, params Type[] packingExceptionTypes)
		{
			XArgCheck.VerifyNotNull(e);
			VerifyExceptionArgTypes(packingExceptionTypes);

			List<Exception> realExceptions = new List<Exception>();
			// Walks the whole InnerException chain from the outermost exception inward and keeps
			// those not matched by packingExceptionTypes. For example, a TargetInvocationException
			// wrapping an IOException yields only the IOException message, with no bullet.
			for (Exception exception = e; exception != null; exception = exception.InnerException)
				if (XType.IsValueOneOf(exception, packingExceptionTypes) == false)
					realExceptions.Add(exception);

			// When every exception in the chain is a packing one, the outermost message is used,
			// so the result is not empty.
			if (realExceptions.Count == 0)
				return GetMessage(e);
			else
			{
				StringBuilder strBld = new StringBuilder();
				for (Int32 i = 0; i < realExceptions.Count; i++)
				{
					// Entries are separated by a blank line, and the bullet is added only when
					// there are two or more entries.
					if (i > 0)
					{
						strBld.AppendLine();
						strBld.AppendLine();
					}
					if (realExceptions.Count > 1)
						strBld.Append("• ");
					strBld.Append(GetMessage(realExceptions[i]));
				}
				return strBld.ToString();
			}
		}
		/// <summary>
		/// Gets a composed message of an exception, without/with stack trace. 
		/// Format: "type : message\r\n[\r\nstack trace]".
		/// </summary>
		public static String ComposeMessage(Exception e)
		{
			return ComposeMessage(e, false);
		}
		/// <summary>
		/// Gets a composed message of an exception. 
		/// Format: "type : message\r\n[\r\nstack trace]".
		/// </summary>
		public static String ComposeMessage(Exception e, Boolean withStackTrace)
		{
			// e is not null-checked, so null throws NullReferenceException. The result is "type:
			// message". The stack trace follows on the next line only when requested and not null;
			// it is null for an exception that was never thrown.
			String exceptionString = String.Format("{0}: {1}", e.GetType(), e.Message);
			if (withStackTrace == false)
				return exceptionString;
			else
				return exceptionString + (e.StackTrace != null ? Environment.NewLine + e.StackTrace : "");
		}
		/// <summary>
		/// Gets a composed chained message of an exception, without/with stack traces of all embedded exceptions. 
		/// </summary>
		public static String ComposeChainedMessage(Exception e)
		{
			return ComposeChainedMessage(e, false);
		}
		/// <summary>
		/// Gets a composed chained message of an exception. 
		/// </summary>
		public static String ComposeChainedMessage(Exception e, Boolean withStackTrace)
		{
			StringBuilder chainedMessage = new StringBuilder();

			// A null e skips the loop and yields an empty string.
			for (Exception ex = e; ex != null; ex = ex.InnerException)
			{
				// Entries are separated by a line break, plus a blank line when stack traces are
				// included.
				if (ex != e)
				{
					chainedMessage.AppendLine();
					if (withStackTrace == true)
						chainedMessage.AppendLine();
				}
				// The bullet depends on the outermost exception. Either every entry gets one (a
				// chain of two or more) or none does (a single exception).
				if (e.InnerException != null)
					chainedMessage.Append("• ");
				chainedMessage.Append(ComposeMessage(ex, withStackTrace));
			}
			return chainedMessage.ToString();
		}
		public static Boolean IsPackingException(Exception e)
		{
			XArgCheck.VerifyNotNull(e);

			// Matches the exact runtime type only, so a subclass of a registered type does not
			// count here. Every access to the list takes this same lock.
			lock (typeof(XException))
				return _PackingExceptionTypesList_.Contains(e.GetType());
		}
		/// <summary>
		/// Skips packing exceptions of an exception to be handled. 
		/// </summary>
		public static Exception SkipPackingExceptions(Exception e)
		{
			XArgCheck.VerifyNotNull(e);

			return SkipPackingExceptions(e, GetPackingExceptionTypes());
		}
		/// <summary>
		/// Skips exceptions of packingExceptionTypes of an exception to be handled. 
		/// </summary>
		public static Exception SkipPackingExceptions(Exception e, params Type[] packingExceptionTypes)
		{
			XArgCheck.VerifyNotNull(e);
			VerifyExceptionArgTypes(packingExceptionTypes);

			for (Exception ex = e; ex != null; ex = ex.InnerException)
				if (XType.IsValueOneOf(ex, packingExceptionTypes) == false)
					return ex;
			// If every exception in the chain is a packing one, the outermost is returned
			// unchanged.
			return e;
		}
		public static Type[] GetPackingExceptionTypes()
		{
			lock (typeof(XException))
				return _PackingExceptionTypesList_.ToArray();
		}
		public static void RegisterPackingException(Type exceptionType)
		{
			VerifyExceptionArgType(exceptionType);

			// Duplicates are ignored, so registering the same type twice keeps one entry.
			lock (typeof(XException))
				if (_PackingExceptionTypesList_.Contains(exceptionType) == false)
					_PackingExceptionTypesList_.Add(exceptionType);
		}
		public static void RegisterPackingExceptions(params Type[] exceptionTypes)
		{
			// All types are validated before any is registered, so one null or non-exception entry
			// leaves the list unchanged.
			VerifyExceptionArgTypes(exceptionTypes);

			foreach (Type exceptionType in exceptionTypes)
				RegisterPackingException(exceptionType);
		}
		public static void UnregisterPackingException(Type exceptionType)
		{
			VerifyExceptionArgType(exceptionType);

			// Removing a type that is not registered does nothing.
			lock (typeof(XException))
				_PackingExceptionTypesList_.Remove(exceptionType);
		}
		public static void UnregisterPackingExceptions(params Type[] exceptionTypes)
		{
			VerifyExceptionArgTypes(exceptionTypes);

			foreach (Type exceptionType in exceptionTypes)
				UnregisterPackingException(exceptionType);
		}

		#endregion
		#region Special:

		private static void VerifyExceptionArgType(Type exceptionType)
		{
			XArgCheck.VerifyNotNull(exceptionType);
			XArgCheck.VerifyIsTypeOf(exceptionType, typeof(Exception));
		}
		private static void VerifyExceptionArgTypes(Type[] exceptionTypes)
		{
			XArgCheck.VerifyNotNulls(exceptionTypes);

			// An empty array passes, while a null array or null element throws
			// ArgumentNullException before any type check.
			foreach (Type exceptionType in exceptionTypes)
				VerifyExceptionArgType(exceptionType);
		}

		#endregion
		#endregion
		#region @Initializer:

		static XException()
		{
			// The list must exist before the registration below, because RegisterPackingException
			// reads and writes it under the lock.
			_PackingExceptionTypesList_ = new List<Type>();
			// These default types are skipped wherever they occur in an InnerException chain by
			// GetErrorMessage and SkipPackingExceptions.
			RegisterPackingExceptions(typeof(TargetInvocationException),
									  typeof(TypeInitializationException));
		}

		#endregion
	}

	public class XArgumentTypeException : XException
	{
		#region Constructors:

		public XArgumentTypeException()
			: base("Incorrect argument type.")
		{ }
		/// <param name="message">A message that describes the exception.</param>
		public XArgumentTypeException(String message)
			: base(message)
		{ }
		/// <param name="message">A message that describes the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, 
		/// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
		public XArgumentTypeException(String message, Exception innerException)
			: base(message, innerException)
		{ }
		/// <param name="type">A type of an object.</param>
		public XArgumentTypeException(Type type)
			: base(DefaultMessage(type))
		{ }
		/// <param name="type">A type of an object.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, 
		/// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
		public XArgumentTypeException(Type type, Exception innerException)
			: base(DefaultMessage(type), innerException)
		{ }

		#endregion
		#region @Initializer:

		static XArgumentTypeException()
		{
			Library.Access();
		}

		#endregion
		#region Utilities:

		/// <summary>
		/// String.Format writes a null type as an empty string, leaving empty quotes in the
		/// message.
		/// </summary>
		private static String DefaultMessage(Type type)
		{
			return String.Format("Incorrect argument type: \"{0}\".", type);
		}

		#endregion
	}

	#region XGenerics:
	#region Types:

	/// <summary>
	/// Same type checks as XArgCheck, but these throw XGenericTypeException, for use on type
	/// arguments.
	/// </summary>
	public static class XGenericTypeCheck
	{
		#region Methods:
		#region Static:

		public static void VerifyIsTypeOf(Type type, Type comparandType)
		{
			XArgCheck.VerifyNotNulls(type, comparandType);
			if (XType.IsTypeOf(type, comparandType) == false)
				throw new XGenericTypeException(String.Format("Generic type is not \"{0}\" type.", comparandType));
		}
		public static void VerifyIsTypeOf<T>(Type comparandType)
		{
			VerifyIsTypeOf(typeof(T), comparandType);
		}
		public static void VerifyIsByRef(Type type)
		{
			XArgCheck.VerifyNotNull(type);
			if (type.IsValueType == true)
				throw new XGenericTypeException(String.Format("Generic type is not reference type.", type));
		}
		public static void VerifyIsValueType(Type type)
		{
			XArgCheck.VerifyNotNull(type);
			if (type.IsValueType == false)
				throw new XGenericTypeException(String.Format("Generic type is not value type.", type));
		}
		public static void VerifyIsEnum(Type type)
		{
			XArgCheck.VerifyNotNull(type);
			if (type.IsEnum == false)
				throw new XGenericTypeException(String.Format("Generic type is not enumeration.", type));
		}
		public static void VerifyIsStdValueType(Type type)
		{
			XArgCheck.VerifyNotNull(type);
			if (XType.IsStdValue(type) == false)
				throw new XGenericTypeException(String.Format("Generic type is not standerd value type.", type));
		}
		public static void VerifyIsIntegralNumber(Type type)
		{
			XArgCheck.VerifyNotNull(type);
			if (XType.IsIntegralNumber(type) == false)
				throw new XGenericTypeException(String.Format("Generic type is not integral number type.", type));
		}
		public static void VerifyIsIntegralSignedlNumber(Type type)
		{
			XArgCheck.VerifyNotNull(type);
			if (XType.IsIntegralSignedNumber(type) == false)
				throw new XGenericTypeException(String.Format("Generic type is not integral signed number type.", type));
		}
		public static void VerifyIsIntegralUnsignedNumber(Type type)
		{
			XArgCheck.VerifyNotNull(type);
			if (XType.IsIntegralUnsignedNumber(type) == false)
				throw new XGenericTypeException(String.Format("Generic type is not integral unsigned number type.", type));
		}

		#endregion
		#endregion
		#region @Initializer:

		static XGenericTypeCheck()
		{
			Library.Access();
		}

		#endregion
	}

	public class XGenericTypeException : XException
	{
		#region Constructors:

		public XGenericTypeException()
			: base("Incorrect generic type.")
		{ }
		/// <param name="message">A message that describes the exception.</param>
		public XGenericTypeException(String message)
			: base(message)
		{ }
		/// <param name="message">A message that describes the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, 
		/// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
		public XGenericTypeException(String message, Exception innerException)
			: base(message, innerException)
		{ }
		/// <param name="type">A type of an object.</param>
		public XGenericTypeException(Type type)
			: base(DefaultMessage(type))
		{ }
		/// <param name="type">A type of an object.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, 
		/// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
		public XGenericTypeException(Type type, Exception innerException)
			: base(DefaultMessage(type), innerException)
		{ }

		#endregion
		#region Utilities:

		private static String DefaultMessage(Type type)
		{
			return String.Format("Incorrect argument type: \"{0}\".", type);
		}

		#endregion
	}

	/// <summary>
	/// Every enumerator opened here is disposed, including on early return.
	/// </summary>
	public static class XCollection
	{
		#region Methods:
		#region Static:

		public static Boolean IsEmpty<T>(IEnumerable<T> collection)
		{
			XArgCheck.VerifyNotNull(collection);
			// Only the first element is requested, so a large or lazy sequence is not enumerated
			// further.
			using (var e = collection.GetEnumerator())
				return e.MoveNext() == false;
		}
		public static Int32 Count<T>(IEnumerable<T> collection)
		{
			XArgCheck.VerifyNotNull(collection);
			// Always enumerates the whole sequence, even when its count is known, so an endless
			// sequence never returns.
			using (var e = collection.GetEnumerator())
			{
				Int32 count = 0;
				while (e.MoveNext())
					count++;
				return count;
			}
		}
		public static Boolean Contains<T>(IEnumerable<T> collection, Object obj)
		{
			return IndexOf(collection, obj) >= 0;
		}
		public static Int32 IndexOf<T>(IEnumerable<T> collection, Object obj)
		{
			Int32 index;
			GetIndexOf(collection, obj, out index);
			return index;
		}
		public static Int32 StrictIndexOf<T>(IEnumerable<T> collection, Object obj)
		{
			Int32 index;
			if (GetIndexOf(collection, obj, out index))
				return index;
			else
				throw new XElementNotFoundException();
		}
		public static Boolean GetIndexOf<T>(IEnumerable<T> collection, Object obj, out Int32 index)
		{
			Int32 i = -1;
			// collection is not null-checked here, so a null collection throws
			// NullReferenceException from foreach.
			foreach (T item in collection)
			{
				i++;
				// Object.Equals also compares the boxed types, so 5L is not found among Int32
				// items equal to 5. A null obj matches the first null item. The first match wins,
				// zero-based, and -1 means not found.
				if (Object.Equals(item, obj))
				{
					index = i;
					return true;
				}
			}
			index = -1;
			return false;
		}
		public static Boolean ConventEquals<T>([Optional] IEnumerable<T> collection_1,
											   [Optional] IEnumerable<T> collection_2)
		{
			// Two nulls or the same instance are equal without enumerating, while exactly one null
			// is unequal.
			if (ReferenceEquals(collection_1, collection_2))
				return true;
			else if (collection_1 == null && collection_2 != null ||
					 collection_1 != null && collection_2 == null)
				return false;
			else
			{
				using (var e = collection_1.GetEnumerator())
					using (var f = collection_2.GetEnumerator())
						for (; ; )
						{
							// Both enumerators advance on every step, so sequences of different
							// lengths are unequal as soon as one ends first.
							Boolean eIsEnd = e.MoveNext() == false;
							Boolean fIsEnd = f.MoveNext() == false;

							if (eIsEnd && fIsEnd)
								return true;
							else if (eIsEnd != fIsEnd)
								return false;
							else
							{
								T eItem = e.Current;
								T fItem = f.Current;

								// Elements are compared by position, so {1, 2} and {2, 1} differ.
								if (Object.Equals(eItem, fItem) == false)
									return false;
							}
						}
			}
		}
		public static T Min<T>(IEnumerable<T> collection) where T : IComparable
		{
			Int32 index;
			T min = GetMin(collection, out index);
			// default(T) is returned for an empty or all-null collection and also for a real
			// minimum equal to default(T), such as 0 in {0, 5}. Use StrictMin or IndexOfMin to
			// tell these cases apart.
			return index < 0 ? default(T) : min;
		}
		public static T Max<T>(IEnumerable<T> collection) where T : IComparable
		{
			Int32 index;
			T max = GetMax(collection, out index);
			// As with Min, default(T) here can mean an empty or all-null collection or a real
			// maximum equal to default(T).
			return index < 0 ? default(T) : max;
		}
		public static T StrictMin<T>(IEnumerable<T> collection) where T : IComparable
		{
			Int32 index;
			T min = GetMin(collection, out index);
			if (index < 0)
				throw new XEmptySetException();
			return min;
		}
		public static T StrictMax<T>(IEnumerable<T> collection) where T : IComparable
		{
			Int32 index;
			T max = GetMax(collection, out index);
			if (index < 0)
				throw new XEmptySetException();
			return max;
		}
		public static Int32 IndexOfMin<T>(IEnumerable<T> collection) where T : IComparable
		{
			Int32 index;
			GetMin(collection, out index);
			return index;
		}
		public static Int32 IndexOfMax<T>(IEnumerable<T> collection) where T : IComparable
		{
			Int32 index;
			GetMax(collection, out index);
			return index;
		}
		public static Int32 StrictIndexOfMin<T>(IEnumerable<T> collection) where T : IComparable
		{
			// Throws for an empty collection and also for one holding only nulls.
			Int32 index = IndexOfMin(collection);
			if (index < 0)
				throw new XEmptySetException();
			return index;
		}
		public static Int32 StrictIndexOfMax<T>(IEnumerable<T> collection) where T : IComparable
		{
			Int32 index = IndexOfMax(collection);
			if (index < 0)
				throw new XEmptySetException();
			return index;
		}
		public static T GetMin<T>(IEnumerable<T> collection, out Int32 index) where T : IComparable
		{
			return GetMinOrMax(collection, XMinOrMax.Min, out index);
		}
		public static T GetMax<T>(IEnumerable<T> collection, out Int32 index) where T : IComparable
		{
			return GetMinOrMax(collection, XMinOrMax.Max, out index);
		}

		#endregion
		#region Special:

		private static T GetMinOrMax<T>(IEnumerable<T> collection, XMinOrMax minmax, out Int32 index) where T : IComparable
		{
			XArgCheck.VerifyNotNull(collection);

			T result = default(T);
			index = -1;
			using (var e = collection.GetEnumerator())
			{
				if (e.MoveNext() == false)
					return result;

				// i counts every item, nulls included, so index is a position in the full
				// sequence. For example, {null, 4, 2} gives the minimum 2 at index 2.
				Int32 i = 0;
				do
				{
					T item = e.Current;
					// Null items are skipped, and the index < 0 test lets the first non-null item
					// seed the result without comparing it to default(T). The comparisons are
					// strict, so ties keep the earlier item: {3, 1, 1} gives index 1 for the
					// minimum.
					if (item != null && (index < 0 ||
										 minmax == XMinOrMax.Min && item.CompareTo(result) < 0 ||
										 minmax == XMinOrMax.Max && item.CompareTo(result) > 0))
					{
						result = item;
						index = i;
					}
					i++;
				}
				while (e.MoveNext());
			}
			return result;
		}

		#endregion
		#endregion
		#region @Initializer:

		static XCollection()
		{
			Library.Access();
		}

		#endregion
	}

	public class XElementNotFoundException : XException
	{
		#region Constructors:

		public XElementNotFoundException()
			: base("Element was not found in collection.")
		{ }
		/// <param name="message">A message that describes the exception.</param>
		public XElementNotFoundException(String message)
			: base(message)
		{ }

		#endregion
		#region @Initializer:

		static XElementNotFoundException()
		{
			Library.Access();
		}

		#endregion
	}

	public class XEmptySetException : XException
	{
		#region Constructors:

		public XEmptySetException()
			: base("Set is empty.")
		{ }
		/// <param name="message">A message that describes the exception.</param>
		public XEmptySetException(String message)
			: base(message)
		{ }

		#endregion
		#region @Initializer:

		static XEmptySetException()
		{
			Library.Access();
		}

		#endregion
	}
	#endregion
	#endregion
}
