// Stand-in for the runtimes of converted scripts (Boo.Lang.Runtime and UnityScript.Lang): only the members
// the game calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs) { return Equals(lhs, rhs); }

		public static string op_Addition(string lhs, int rhs) { return lhs + rhs; }
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		private readonly object[] items;

		public Array(params object[] items) { this.items = items; }

		public int length { get { return items.Length; } }

		public object this[int index] { get { return items[index]; } }
	}
}
