// Stand-in for the Boo language runtime that UnityScript-compiled scripts call (Boo.Lang.Runtime):
// only the members that the scripts in src/ use.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right)
		{
			return left + right;
		}

		public static string op_Addition(string left, object right)
		{
			return left + right;
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}

		public static object Coerce(object value, Type type)
		{
			return Convert.ChangeType(value, type);
		}
	}
}
