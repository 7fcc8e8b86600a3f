// Replacement for Boo.Lang's RuntimeServices (Boo.Lang is not served by any registry): the four
// helpers that the converted scripts call, written from those calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static bool IsNumber(object o) => o is sbyte || o is byte || o is short || o is ushort || o is int || o is uint
			|| o is long || o is ulong || o is float || o is double || o is decimal;

		/// <summary>Null-safe equality; numbers of any type compare by value.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		/// <summary>Null, false and numeric zero are false; anything else is true.</summary>
		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool b) return b;
			if (IsNumber(value)) return Convert.ToDouble(value) != 0;
			return true;
		}

		public static float UnboxSingle(object value) => Convert.ToSingle(value);

		/// <summary>A string and a value joined as text, as the scripts build labels and names.</summary>
		public static string op_Addition(object lhs, object rhs) => string.Concat(lhs, rhs);
	}
}

namespace Boo.Lang
{
	// The scripts import this namespace; nothing in it is called.
	static class Namespace { }
}
