/*
 * Ash Wednesday holiday, which its base dates 46 days before Easter Sunday.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class AshWednesdayStub : EasterHolidayStub, IAshWednesday
	{
		public AshWednesdayStub()
			: base(-46)
		{
		}
	}
}
