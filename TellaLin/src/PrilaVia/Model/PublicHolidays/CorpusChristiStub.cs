/*
 * Corpus Christi holiday, which its base dates 60 days after Easter Sunday.
 */
using System;

namespace PrilaVia.Model.PublicHolidays
{
	[Serializable]
	public class CorpusChristiStub : EasterHolidayStub, ICorpusChristi
	{
		public CorpusChristiStub()
			: base(60)
		{
		}
	}
}
