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
        DefaultBeginOfWork
    }
}
