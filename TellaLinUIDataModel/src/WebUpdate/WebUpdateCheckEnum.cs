/*
 * Lists the kinds of web update check, where three members are aliases that share the value of an
 * earlier member.
 */
namespace TellaLin.UIDataModel.WebUpdate
{
    public enum WebUpdateCheckEnum
    {
        None,

        Release,

        Beta,

        NightlyBuild,

        /// <summary>
        /// Holds the same value as Release, so the two compare equal.
        /// </summary>
        EveryWeekOnReleaseVersions = Release,

        EveryWeekOnBetaVersions = Beta,

        EveryNight = NightlyBuild,

        /// <summary>
        /// Gets 4, one past the value 3 of EveryNight, so it does not collide with the aliases.
        /// </summary>
        OnConnection,

        InBackGround,

        InBackGroundDaily
    }
}
