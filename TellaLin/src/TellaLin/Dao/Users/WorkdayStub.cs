/*
 * Serializable, field-backed plan for one working day on EntityStub. Plain properties store the
 * settings. EstimatedWorkTime and EstimatedBreakTime call static helpers that take any IWorkday,
 * so the same arithmetic serves other implementations too.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	[Serializable]
	public class WorkdayStub : EntityStub, IWorkday
	{
		private bool hasToWork;
		private bool isTimeFrameDefined;
		private DateTime beginOfWork;
		private DateTime endOfWork;
		private bool isBreakDefined;
		private double forceBreakAbove;
		private bool isExtendedBreakDefined;
		private double forceExtendedBreakAbove;
		private double breakTime;
		private double extendedBreakTime;
		private double workTime;

		public bool HasToWork
		{
			get { return hasToWork; }
			set { hasToWork = value; }
		}

		public double WorkTime
		{
			get { return workTime; }
			set { workTime = value; }
		}

		public bool IsTimeFrameDefined
		{
			get { return isTimeFrameDefined; }
			set { isTimeFrameDefined = value; }
		}

		public DateTime BeginOfWork
		{
			get { return beginOfWork; }
			set { beginOfWork = value; }
		}

		public DateTime EndOfWork
		{
			get { return endOfWork; }
			set { endOfWork = value; }
		}

		public bool IsBreakDefined
		{
			get { return isBreakDefined; }
			set { isBreakDefined = value; }
		}

		public double BreakTime
		{
			get { return breakTime; }
			set { breakTime = value; }
		}
		public double ForceBreakAbove
		{
			get { return forceBreakAbove; }
			set { forceBreakAbove = value; }
		}

		public bool IsExtendedBreakDefined
		{
			get { return isExtendedBreakDefined; }
			set { isExtendedBreakDefined = value; }
		}

		public double ExtendedBreakTime
		{
			get { return extendedBreakTime; }
			set { extendedBreakTime = value; }
		}
		public double ForceExtendedBreakAbove
		{
			get { return forceExtendedBreakAbove; }
			set { forceExtendedBreakAbove = value; }
		}

		public double EstimatedWorkTime
		{
			get { return GetEstimatedWorkTime(this); }
		}

		public double EstimatedBreakTime
		{
			get { return GetEstimatedBreakTime(this); }
		}

		/// <summary>
		/// A break counts only when one is defined and the day is a workday; otherwise the result
		/// is 0.
		/// </summary>
		public static double GetEstimatedBreakTime(IWorkday workday)
		{
			if (!workday.IsBreakDefined || !workday.HasToWork) { return 0; }

			return workday.BreakTime;
		}

		public static double GetEstimatedWorkTime(IWorkday workday)
		{
			double estimatedWorkTime = 0;

			if (workday.HasToWork)
			{
				// With a time frame, the hours are EndOfWork minus BeginOfWork in ticks, e.g.
				// 08:00 to 16:30 gives 8.5. Without one, the stored WorkTime is used. An end
				// before the begin gives a negative span.
				estimatedWorkTime = workday.IsTimeFrameDefined ? new TimeSpan(workday.EndOfWork.Ticks - workday.BeginOfWork.Ticks).TotalHours : workday.WorkTime;
			}

			// This applies whether or not HasToWork is set, so on a free day the value goes below
			// zero before the clamp.
			if (workday.IsBreakDefined)
			{
				estimatedWorkTime -= workday.BreakTime;
			}

			// Clamps at 0. For example, 8.5 hours minus a 0.5 hour break gives 8, while 0.25 hours
			// minus 0.5 gives 0.
			return Math.Max(estimatedWorkTime, 0);
		}
	}
}
