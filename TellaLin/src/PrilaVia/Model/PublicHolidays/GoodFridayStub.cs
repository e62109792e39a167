/*
 * Good Friday holiday, which its base dates 2 days before Easter Sunday.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class GoodFridayStub : EasterHolidayStub, IGoodFriday
	{
		public GoodFridayStub()
			: base(-2)
		{
		}
	}
}
