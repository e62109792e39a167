/*
 * Easter Monday holiday, which its base dates 1 day after Easter Sunday.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class EasterMondayStub : EasterHolidayStub, IEasterMonday
	{
		public EasterMondayStub()
			: base(1)
		{
		}
	}
}
