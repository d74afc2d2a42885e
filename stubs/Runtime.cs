// Stand-in for the UnityScript and Boo runtimes that Unity's converted scripts call: only what they use, on plain .NET reflection.
// Left out: the rest of both runtimes (duck typing, UnityScript's built-in functions but parseInt).
using System;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt (string value) => int.Parse(value);
	}

	public static class UnityRuntimeServices
	{
		public static object Invoke (object target, string name, object[] args, Type scriptBaseType) => target.GetType().GetMethod(name, Type.GetTypeArray(args)).Invoke(target, args);
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool (object value) => value is bool b ? b : value != null;
	}
}
