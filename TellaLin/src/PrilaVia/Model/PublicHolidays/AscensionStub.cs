/*
 * Ascension holiday, which its base dates 39 days after Easter Sunday.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class AscensionStub : EasterHolidayStub, IAscension
	{
		public AscensionStub()
			: base(39)
		{
		}
	}
}
