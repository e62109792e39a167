/*
 * Easter Sunday itself, at offset zero from the Easter date.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class EasterDayStub : EasterHolidayStub, IEasterDay
	{
		public EasterDayStub()
			: base(0)
		{
		}
	}
}
