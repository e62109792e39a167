/*
 * Turns one user record into a row of export strings, one for each requested column, for the base
 * export service. Boolean and rights values become display text through Reader's registered-string
 * lookup, and numbers are formatted with two decimals.
 */
using TellaLin.ClientInterfaces.ExportService;
using TellaLin.Dao.Users;
using TellaLin.UIDataModel.Grids;
using System.Collections.Generic;
using TellaLin.Dao.Settings;

namespace TellaLin.Business.Client
{
    public class UserExportService : BaseExportService<UserColumn, IUser>, IUserExportService
    {
        #region Enumerations

        /// <summary>
        /// Keys for the localized No and Yes text. Their values 0 and 1 match the bool-to-int casts
        /// in ExportToLine.
        /// </summary>
        enum Resources
        {
            No = 0,
            Yes = 1,
        }

        #endregion

        #region Implementation of IUserExportService
        /// <summary>
        /// Output order follows userColumns exactly, and an empty list gives an empty row. A column
        /// with no case here throws ArgumentOutOfRangeException, which aborts the whole row.
        /// </summary>
        public override List<string> ExportToLine(List<UserColumn> userColumns, IUser user, ViewingSystem viewingSystem)
        {
            List<string> outputData = new List<string>();

            foreach (UserColumn userColumn in userColumns)
            {
                switch (userColumn)
                {
                    case UserColumn.LoginName:
                        outputData.Add(user.LogonName);
                        break;

                    case UserColumn.Password:
                        // do not write the md5 hash as the password. If md5Hash is present, write dummy data
                        if (!string.IsNullOrEmpty(user.Md5PassHash))
                            outputData.Add("*****");
                        else
                            outputData.Add(string.Empty);
                        break;

                    case UserColumn.Name:
                        outputData.Add(user.UserName);
                        break;

                    case UserColumn.Rights:
                        // Rights is formatted with the numeric D format, so the lookup key is the
                        // enum's integer value as text, for example "2" rather than the member
                        // name.
                        outputData.Add(Reader.GetRegisteredString(this, user.Rights.ToString("D")));
                        break;

                    case UserColumn.SelfEmployed:
                        outputData.Add(Reader.GetRegisteredString(this, (Resources)(user.SelfEmployed ? 1 : 0)));
                        break;
                    
                    case UserColumn.CutOvertime:
                        outputData.Add(Reader.GetRegisteredString(this, (Resources)(user.DefaultIsOvertimeCut ? 1 : 0)));
                        break;

                    case UserColumn.PayOvertime:
                        outputData.Add(Reader.GetRegisteredString(this, (Resources)(user.DefaultIsOvertimePaid ? 1 : 0)));
                        break;

                    case UserColumn.PreviousOvertime:
                        outputData.Add(ToString(user.PreviousOvertime));
                        break;

                    case UserColumn.PreviousSickdays:
                        outputData.Add(ToString(user.PreviousSickdays));
                        break;

                    case UserColumn.BeginOfWork:
                        // The short time pattern of the current culture is used.
                        outputData.Add(user.DefaultBeginOfWork.ToShortTimeString());
                        break;

                    case UserColumn.Contractual:
                        // Empty when the user has no default work model; otherwise the weekly
                        // hours, so 38.5 becomes 38.50.
                        outputData.Add(user.DefaultWorkModel == null ? string.Empty : ToString(user.DefaultWorkModel.HoursPerWeek));
                        break;

                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            }

            return outputData;
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Always two fixed decimals in the current culture: 7.5 becomes 7.50, or 7,50 where a
        /// comma is the decimal separator.
        /// </summary>
        private string ToString(double value)
        {
            return value.ToString("0.00");
        }
        #endregion
    }
}
