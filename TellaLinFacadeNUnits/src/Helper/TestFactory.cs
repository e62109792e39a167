/*
 * Builds random lowercase identifiers for tests from one shared static Random.
 */
using System;
using System.Text;

namespace TellaLin.Facade.NUnits.Helper
{
	public class TestFactory
	{
		private static readonly Random sharedRandom = new Random();

		public static string CreateIdentifier(int length)
		{
			StringBuilder builder = new StringBuilder(length);
			// ein uhrzeitabhängiger Random-Generierung
			Random random = sharedRandom;

			for (int i = 0; i < length; i++)
			{
				// a-z == char 97-122
				builder.Append(Convert.ToChar(random.Next(97, 123)));
			}

			return builder.ToString();
		}
	}
}
