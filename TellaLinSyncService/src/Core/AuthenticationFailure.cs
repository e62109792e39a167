/*
 * Lists reasons an authentication attempt can fail, from lost connections to missing profiles and
 * passwords.
 */
namespace TellaLin.SyncService.Core {
    public enum AuthenticationFailure {
        UnexpectedException,
        NoDatabaseConnection,
        NoRemoteConnection,
        UserProfileNotFound,
        IncorrectPassword,
        InsufficientRightsToSwitchIdentity,
        IdentityProfileNotFound,
        PasswordRequired
    }
}
