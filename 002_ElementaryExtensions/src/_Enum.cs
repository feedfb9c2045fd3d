using System;
using System.Text;
using System.Collections.Generic;

using ElementaryExtensions.Properties;

namespace ElementaryExtensions
{
	public static class ЄEnum
	{
		static ЄEnum()
		{
			ЄLibrary.Access();
		}

		#region CheckValue() - public API

		public static bool CheckValue(Enum val)
		{
			return CheckValue_Obj(val);
		}

		public static bool CheckValue_Obj(Object obEnumValue)
		{
			ЄArgCheck.VerifyNotNull(obEnumValue);

			Type type = obEnumValue.GetType();
			
			if (!type.IsEnum)
				return false;

			if (!ЄType.IsFlagsEnumeration(type))
				return Enum.IsDefined(type, obEnumValue);

			// Every single bit set in a flags value must be a defined member.

			Type underlyingType = Enum.GetUnderlyingType(type);
			bool isSigned       = ЄType.IsIntegralSignedNumber(underlyingType);

			ЄConvert.ToType(underlyingType, obEnumValue);

			ulong bits = isSigned ? unchecked((ulong)ЄConvert.ToInt64(obEnumValue)) : ЄConvert.ToUInt64(obEnumValue);
			ulong mask = 1;

			for (int i = 0; i < 64; i++, mask <<= 1)
			{
				if ((bits & mask) == 0)
					continue;

				object flag;

				if (isSigned)
				{
					long signedMask;

					switch (Type.GetTypeCode(underlyingType))
					{
						case TypeCode.SByte: signedMask = unchecked((sbyte)mask); break;
						case TypeCode.Int16: signedMask = unchecked((short)mask); break;
						case TypeCode.Int32: signedMask = unchecked((int)mask);   break;
						case TypeCode.Int64: signedMask = unchecked((long)mask);  break;
						default:
							throw new ЄDeadCodeBranchException();
					}

					flag = ЄConvert.ToType(underlyingType, signedMask);
				}
				else
					flag = ЄConvert.ToType(underlyingType, mask);

				if (!Enum.IsDefined(type, flag))
					return false;
			}

			return true;
		}

		public static bool CheckValues(params Enum[] values)
		{
			ЄArgCheck.VerifyNotNull(values);

			foreach(Enum value in values)
				if (!CheckValue(value))
					return false;

			return true;
		}

		#endregion

		#region Parse/TryParse() - public API

		public static EnumType Parse<EnumType>(string src) where EnumType : struct
		{
			return ParseEx<EnumType>(src, ЄEnumParsingOptions.None, null);
		}

		public static EnumType Parse<EnumType>(string src, ЄEnumParsingOptions options) where EnumType : struct
		{
			return ParseEx<EnumType>(src, options, null);
		}

		public static EnumType Parse<EnumType>(string src, EnumType def) where EnumType : struct
		{
			return ParseEx<EnumType>(src, ЄEnumParsingOptions.None, def);
		}

		public static EnumType Parse<EnumType>(string src, ЄEnumParsingOptions options, EnumType def) where EnumType : struct
		{
			return ParseEx<EnumType>(src, options, def);
		}

		public static bool TryParse<EnumType>(string src, out EnumType dst) where EnumType : struct
		{
			return TryParseEx(src, ЄEnumParsingOptions.None, null, out dst);
		}

		public static bool TryParse<EnumType>(string src, ЄEnumParsingOptions options, out EnumType dst) where EnumType : struct
		{
			return TryParseEx(src, options, null, out dst);
		}

		public static bool TryParse<EnumType>(string src, EnumType def, out EnumType dst) where EnumType : struct
		{
			return TryParseEx(src, ЄEnumParsingOptions.None, def, out dst);
		}

		public static bool TryParse<EnumType>(string src, ЄEnumParsingOptions options, EnumType def, out EnumType dst) where EnumType : struct
		{
			return TryParseEx(src, options, def, out dst);
		}

		public static bool TryParse<EnumType>(string src, out EnumType dst, out string err) where EnumType : struct
		{
			return TryParseEx(src, ЄEnumParsingOptions.None, null, out dst, out err);
		}

		public static bool TryParse<EnumType>(string src, ЄEnumParsingOptions options, out EnumType dst, out string err) where EnumType : struct
		{
			return TryParseEx(src, options, null, out dst, out err);
		}

		public static bool TryParse<EnumType>(string src, EnumType def, out EnumType dst, out string err) where EnumType : struct
		{
			return TryParseEx(src, ЄEnumParsingOptions.None, def, out dst, out err);
		}

		public static bool TryParse<EnumType>(string src, ЄEnumParsingOptions options, EnumType def, out EnumType dst, out string err) where EnumType : struct
		{
			return TryParseEx(src, options, def, out dst, out err);
		}

		#endregion

		#region ParseEx() - unified implementation

		private static EnumType ParseEx<EnumType>(string src, ЄEnumParsingOptions options, EnumType? def) where EnumType : struct
		{
			Type type = typeof(EnumType);

			ЄArgCheck.VerifyGenericTypeIsEnum(type);
			ЄArgCheck.VerifyNotNull(src);
			ЄArgCheck.VerifyEnumValue(options);
			if (def != null)
				ЄArgCheck.VerifyEnumValue_Obj(def.Value);

			string[] items = ЄString.Split(src, ',');

			if (items.Length == 0)
			{
				if (def != null)
					return def.Value;

				throw new ЄValueParsingException(REnum.msg_EmptySource);
			}

			if (items.Length > 1)
			{
				if (!ЄType.IsFlagsEnumeration(type))
					throw new ЄValueParsingException(REnum.msg_FlagsAttributeRequiredForMultipleValues);

				if ((options & ЄEnumParsingOptions.SoleValue) != 0)
					throw new ЄValueParsingException(REnum.msg_SoleValueExpected);
			}

			List<string>  usedValues = new List<string>();
			StringBuilder fullValue  = new StringBuilder();

			foreach(string item in items)
			{
				// For checking item validity (non-registered values, etc.).

				try
				{
					if (!CheckValue_Obj(Enum.Parse(type, item, ((options & ЄEnumParsingOptions.IgnoreCase) != 0))))
						throw new ЄValueParsingException(string.Format(REnum.msg_UndefinedValue, item, type));
				}
				catch (ArgumentException e)
				{
					throw new ЄValueParsingException(e.Message);
				}

				// Stage for checking for duplicates.

				if (usedValues.Exists(delegate(string cur) { return ЄString.Equal(cur, item, ((options & ЄEnumParsingOptions.IgnoreCase) != 0)); }))
					throw new ЄValueParsingException(string.Format(REnum.msg_DuplicateValue, item));

				if (usedValues.Count != 0)
					fullValue.Append(',');

				fullValue.Append(item);
				usedValues.Add(item);
			}

			// Actual parsing.

			try
			{
				return (EnumType)Enum.Parse(type, fullValue.ToString(), ((options & ЄEnumParsingOptions.IgnoreCase) != 0));
			}
			catch (ArgumentException e)
			{
				throw new ЄOperationFailureException(e);
			}
		}

		private static bool TryParseEx<EnumType>(string src, ЄEnumParsingOptions options, EnumType? def, out EnumType dst) where EnumType : struct
		{
			string dummy;

			return TryParseEx(src, options, def, out dst, out dummy);
		}

		private static bool TryParseEx<EnumType>(string src, ЄEnumParsingOptions options, EnumType? def, out EnumType dst, out string err) where EnumType : struct
		{
			try
			{
				dst = ParseEx(src, options, def);
			}
			catch (ЄValueParsingException e)
			{
				dst = default(EnumType);
				err = e.Message;

				return false;
			}

			err = null;

			return true;
		}

		#endregion

		public static string FullValueName(Enum val)
		{
			return string.Format("{0}.{1}", val.GetType(), val);
		}
	}
}
