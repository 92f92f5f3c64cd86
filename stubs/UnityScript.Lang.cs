// Stand-in for UnityScript's runtime library (UnityScript.Lang): the dynamic Array that the scripts
// in src/ use, with only the members that they call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		private readonly List<object> items = new List<object>();

		public int push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public object this[int index]
		{
			get { return items[index]; }
		}
	}
}
