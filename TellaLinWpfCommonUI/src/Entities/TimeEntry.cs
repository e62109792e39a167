/*
 * Checkable list row for a time entry, built from either a finished entry or the one still
 * running. Both constructors copy project, task and time values from the DTO, make the content
 * visible with the date title hidden, and convert packed RGB integers into brushes. The running
 * form has no logoff time and computes working hours up to the moment of construction. The
 * visibility properties are plain setters, so later changes to them raise no notification.
 */
using System;
using System.Windows;
using System.Windows.Media;
using TellaLin.Common.Wpf.Controls.CheckedList;
using TellaLin.Core.Services.Core.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;

namespace TellaLin.Wpf.Common.UI.Entities
{
    public class TimeEntry : CheckableListItem<AuditEntityDto>
    {
        #region Construction

        public TimeEntry(TimeEntryDto entry)
            : base(entry)
        {
            LogonTitleVisibility = Visibility.Collapsed;
            ContentVisibility = Visibility.Visible;
            LogonTime = entry.LogonTime;
            LogoffTime = entry.LogoffTime;
            ProjectName = entry.ProjectName;
            ProjectId = entry.ProjectId;
            TaskName = entry.TaskName;
            TaskId = entry.TaskId;
            WorkingTime = entry.WorkTime;
            BreakTime = entry.BreakTime;
            // The break time is shown only when the break is positive; a zero break collapses it.
            BreakTimeVisibility = BreakTime > 0 ? Visibility.Visible : Visibility.Collapsed;
            // A finished entry starts as the only member of its aggregate list.
            AggregatedEntries = new System.Collections.Generic.List<TimeEntryDto>(new [] { entry });
            Id = entry.Id;

            // Unpacks 0xRRGGBB. For example, 0x3366CC gives red 0x33 (mask, then shift by 16),
            // green 0x66 (shift by 8) and blue 0xCC. The masks drop any bits above the low 24, and
            // FromRgb makes the color fully opaque.
            Background = new SolidColorBrush(Color.FromRgb(
                (byte)((entry.BackgroundColor & 0xFF0000) >> 16), 
                (byte)((entry.BackgroundColor & 0x00FF00) >> 8),
                (byte)((entry.BackgroundColor & 0x0000FF))));
            
            TextBrush = new SolidColorBrush(Color.FromRgb(
                (byte)((entry.TextColor & 0xFF0000) >> 16),
                (byte)((entry.TextColor & 0x00FF00) >> 8),
                (byte)((entry.TextColor & 0x0000FF))));
        }
        
        public TimeEntry(ActiveTimeEntryDto entry)
            : base(entry)
        {
            LogonTitleVisibility = Visibility.Collapsed;
            ContentVisibility = Visibility.Visible;
            LogonTime = entry.LogonTime;
            // MinValue stands for a logoff time that does not exist yet.
            LogoffTime = DateTime.MinValue;
            ProjectName = entry.ProjectName;
            ProjectId = entry.ProjectId;
            TaskName = entry.TaskName;
            TaskId = entry.TaskId;
            // Hours elapsed since logon minus the break hours; for example, a logon 2.5 hours ago
            // with a 0.5 break gives 2.0. The value is fixed at construction and does not keep
            // counting.
            WorkingTime = (DateTime.Now - LogonTime).TotalHours - entry.BreakTime;
            BreakTime = entry.BreakTime;
            BreakTimeVisibility = BreakTime > 0 ? Visibility.Visible : Visibility.Collapsed;
            // A running entry starts with an empty aggregate list, because its DTO is not a
            // TimeEntryDto.
            AggregatedEntries = new System.Collections.Generic.List<TimeEntryDto>();
            Id = entry.Id;

            Background = new SolidColorBrush(Color.FromRgb(
                (byte)((entry.BackgroundColor & 0xFF0000) >> 16), 
                (byte)((entry.BackgroundColor & 0x00FF00) >> 8),
                (byte)((entry.BackgroundColor & 0x0000FF))));

            TextBrush = new SolidColorBrush(Color.FromRgb(
                (byte)((entry.TextColor & 0xFF0000) >> 16),
                (byte)((entry.TextColor & 0x00FF00) >> 8),
                (byte)((entry.TextColor & 0x0000FF))));
        }
        #endregion
        
        #region Properties
        
        public Guid Id { get; set; }
        
        /// <summary>
        /// Long date of the logon day, formatted with the current culture.
        /// </summary>
        public string LogonTitle
        {
            get { return LogonTime.Date.ToLongDateString(); }
        }
        
        public Visibility LogonTitleVisibility { get; set; }
        
        public Visibility ContentVisibility { get; set; }

        public Visibility BreakTimeVisibility { get; set; }

        public DateTime LogonTime { get; set; }

        public DateTime LogoffTime { get; set; }

        public string ProjectName { get; set; }

        public string TaskName { get; set; }

        public double WorkingTime { get; set; }

        public double BreakTime { get; set; }

        public System.Collections.Generic.List<TimeEntryDto> AggregatedEntries { get; set; }

        public Guid TaskId { get; set; }

        public Guid ProjectId { get; set; }
        
        /// <summary>Overrides the base behaviour where this property uses the tooltip of the content.</summary>
        public override Visibility TipVisibility
        {
            // A collapsed row also hides its tooltip; otherwise the base class decides.
            get
            {
                if (ContentVisibility == Visibility.Collapsed)
                {
                    return Visibility.Collapsed;
                }
                return base.TipVisibility;
            }
        }

        public Brush Background { get; set; }

        public Brush TextBrush { get; set; }
        #endregion
    }
}
