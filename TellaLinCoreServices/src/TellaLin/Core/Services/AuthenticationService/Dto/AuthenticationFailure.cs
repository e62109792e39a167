/*
 * The data contract serializes these values by member name. None, the first member, is 0, the
 * enum's default value.
 */
using System.Runtime.Serialization;

namespace TellaLin.Core.Services.AuthenticationService.Dto
{
    /// <summary>Why a TpAuthentication was refused (TpAuthenticationFault.Failure).</summary>
    [DataContract]
    public enum AuthenticationFailure
    {
        [EnumMember] None,
        [EnumMember] DatabaseConnectionFailed,
        [EnumMember] RemoteServiceConnectionFailed,
        [EnumMember] UserNotFound,
        [EnumMember] IncorrectPassword,
        [EnumMember] AuthenticationRequired,
        [EnumMember] IdentityUserNotFound,
        [EnumMember] PasswordRequired,
        [EnumMember] OldDatabaseVersion,
        [EnumMember] LibraryVersionConflict,
        [EnumMember] LicenseLastWarning
    }
}
