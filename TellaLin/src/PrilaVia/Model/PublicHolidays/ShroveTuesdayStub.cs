/*
 * Shrove Tuesday holiday, which its base dates 47 days before Easter Sunday.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class ShroveTuesdayStub : EasterHolidayStub, IShroveTuesday
	{
		public ShroveTuesdayStub()
			: base(-47)
		{
		}
	}
}
