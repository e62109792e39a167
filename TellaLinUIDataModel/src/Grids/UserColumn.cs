/*
 * Names the columns of a user grid: eleven base members valued 0 to 10, followed by aliases that
 * reuse those values.
 */
namespace TellaLin.UIDataModel.Grids
{
    public enum UserColumn
    {
        LogonName,
        Md5PassHash,
        UserName,
        Rights,
        IsSelfEmployed,
        IsOvertimeRestricted,
        IsOvertimePaid,
        PreviousOvertime,
        PreviousSickDays,
        DefaultBeginOfWork,
        Contractual,
        LoginName = LogonName,
        Password = Md5PassHash,
        Name = UserName,
        SelfEmployed = IsSelfEmployed,
        CutOvertime = IsOvertimeRestricted,
        PayOvertime = IsOvertimePaid,
        PreviousSickdays = PreviousSickDays,
        BeginOfWork = DefaultBeginOfWork,
        /// <summary>
        /// Shares its value with IsSelfEmployed, as SelfEmployed does.
        /// </summary>
        Employment = IsSelfEmployed
    }
}
