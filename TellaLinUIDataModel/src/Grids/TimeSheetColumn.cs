/*
 * Names the columns of a time-sheet grid, numbered 0 to 20 in declaration order.
 */
namespace TellaLin.UIDataModel.Grids
{
    public enum TimeSheetColumn
    {
        Date,
        Day,
        Paid,
        Description,
        Project,
        Task,
        Start,
        End,
        Worktime,
        Break,
        Leave,
        Overtime,
        Sick,
        Journey,
        In,
        Out,
        /// <summary>
        /// This is a separate member from Worktime (value 8) and has its own value, 16.
        /// </summary>
        WorkTime,
        BreakTime,
        OvertimeTaken,
        DriveTime,
        Irc
    }
}
