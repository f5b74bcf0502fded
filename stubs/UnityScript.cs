// Stand-in for the UnityScript runtime (UnityScript.Lang) that converted scripts use: only the members the
// game calls.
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
