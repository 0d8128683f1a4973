/*
 * Declares an internal guard whose Initialize method and constructor are empty and never inlined.
 */
using System.Runtime.CompilerServices;

namespace CatchUtil.Startup
{
	internal class StartupGuard
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StartupGuard()
		{
		}

		private static bool initialized;
	}
}
