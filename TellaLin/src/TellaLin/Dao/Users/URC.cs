/*
 * Text constants that spell the five UserRights level names.
 */
using System;

namespace TellaLin.Dao.Users
{
    public static class URC
    {
        public const String None = "None";
        public const String View = "View";

        public const String Edit = "Edit";

        public const String Full = "Full";

        public const String Admin = "Admin";
    }
}
