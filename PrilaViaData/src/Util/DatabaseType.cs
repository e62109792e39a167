/*
 * Kinds of database a DatabaseConnection can name; Undefined is the default value.
 */
namespace PrilaVia.Data.Util
{
    public enum DatabaseType
    {
        Undefined,
        Access,
        SqlServer,
        SqlServer2000
    }
}
