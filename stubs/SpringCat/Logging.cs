// Replacement for SpringCat.NET.Logging: the one call the game makes, writing to standard error.
using System;

namespace SpringCat.NET.Logging
{
	public static class Log
	{
		public static void Debug(string format, params object[] args)
		{
			Console.Error.WriteLine(format, args);
		}
	}
}
