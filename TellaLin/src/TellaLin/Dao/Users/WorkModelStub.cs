/*
 * Serializable weekly work model on EntityStub, holding one WorkdayStub for each weekday. Each day
 * has two entry points that share the same field. The explicit IWorkModel property's setter turns
 * any IWorkday into a stub through Clone, while the public WorkdayStub property stores the given
 * stub directly. DisplayName labels the model by its ValidSince date.
 */
using System;
using PrilaVia.Utils;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Users
{
	[Serializable]
	public class WorkModelStub : EntityStub, IWorkModel
	{
		private DateTime validSince;
		private int workdaysPerWeek;
		private double hoursPerWeek;
		private WorkdayStub monday;
		private WorkdayStub tuesday;
		private WorkdayStub wednesday;
		private WorkdayStub thursday;
		private WorkdayStub friday;
		private WorkdayStub saturday;
		private WorkdayStub sunday;

		public string DisplayName
		{
			get { return GetDisplayName(validSince); }
		}

		/// <summary>
		/// DateTime.MinValue, the default of an unset ValidSince, gives the fixed label "Default".
		/// Any other date gives its short date string in the current culture.
		/// </summary>
		public static string GetDisplayName(DateTime validSince)
		{
			if (validSince != DateTime.MinValue)
			{
				return validSince.ToShortDateString();
			}

			return "Default";
		}

		public DateTime ValidSince
		{
			get { return validSince; }
			set { validSince = value; }
		}

		public int WorkdaysPerWeek
		{
			get { return workdaysPerWeek; }
			set { workdaysPerWeek = value; }
		}

		public double HoursPerWeek
		{
			get { return hoursPerWeek; }
			set { hoursPerWeek = value; }
		}

		/// <summary>
		/// The setter stores a converted clone and never the caller's object; the getter returns
		/// the stub as an IWorkday.
		/// </summary>
		IWorkday IWorkModel.Monday
		{
			set { monday = value.Clone<WorkdayStub, IWorkday>(); }
			get { return monday; }
		}

		IWorkday IWorkModel.Tuesday
		{
			set { tuesday = value.Clone<WorkdayStub, IWorkday>(); }
			get { return tuesday; }
		}

		IWorkday IWorkModel.Wednesday
		{
			set { wednesday = value.Clone<WorkdayStub, IWorkday>(); }
			get { return wednesday; }
		}

		IWorkday IWorkModel.Thursday
		{
			set { thursday = value.Clone<WorkdayStub, IWorkday>(); }
			get { return thursday; }
		}

		IWorkday IWorkModel.Friday
		{
			set { friday = value.Clone<WorkdayStub, IWorkday>(); }
			get { return friday; }
		}

		IWorkday IWorkModel.Saturday
		{
			set { saturday = value.Clone<WorkdayStub, IWorkday>(); }
			get { return saturday; }
		}

		IWorkday IWorkModel.Sunday
		{
			set { sunday = value.Clone<WorkdayStub, IWorkday>(); }
			get { return sunday; }
		}

		/// <summary>
		/// The public setters store the passed stub itself, without cloning, so the caller and the
		/// model share one object.
		/// </summary>
		public WorkdayStub Monday
		{
			get { return monday; }
			set { monday = value; }
		}

		public WorkdayStub Tuesday
		{
			get { return tuesday; }
			set { tuesday = value; }
		}

		public WorkdayStub Wednesday
		{
			get { return wednesday; }
			set { wednesday = value; }
		}

		public WorkdayStub Thursday
		{
			get { return thursday; }
			set { thursday = value; }
		}

		public WorkdayStub Friday
		{
			get { return friday; }
			set { friday = value; }
		}

		public WorkdayStub Saturday
		{
			get { return saturday; }
			set { saturday = value; }
		}

		public WorkdayStub Sunday
		{
			get { return sunday; }
			set { sunday = value; }
		}
	}
}
