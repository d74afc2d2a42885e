// Stand-in for the UnityScript runtime that Unity's converted scripts call: only what they use.
// Left out: the rest of it (duck typing, UnityScript's built-in functions but parseInt).

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt (string value) => int.Parse(value);
	}
}
