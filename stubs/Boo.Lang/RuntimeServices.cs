// Stand-in for Boo.Lang's runtime, which NuGet does not serve: the one call the scripts converted
// from UnityScript make. It is compiled into Assembly-CSharp itself, so that the scripts'
// `using Boo.Lang.Runtime.DynamicDispatching;` finds its (empty) namespace.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Equality by value, as Boo's == is: numbers of any type compare by their value.</summary>
		public static bool EqualityOperator (object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (Numero(lhs) && Numero(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		static bool Numero (object o)
		{
			TypeCode t = Type.GetTypeCode(o.GetType());
			return t >= TypeCode.SByte && t <= TypeCode.Decimal;
		}
	}
}

namespace Boo.Lang.Runtime.DynamicDispatching
{
}
