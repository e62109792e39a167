/*
 * Pentecost holiday, which its base dates 49 days after Easter Sunday.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class PentecostStub : EasterHolidayStub, IPentecost
	{
		public PentecostStub()
			: base(49)
		{
		}
	}
}
