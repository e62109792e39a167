
/*
 * Pairs a web id and its password, plain and hashed, with a database connection string.
 */
namespace TellaLin.Dao.Settings
{
    public interface ITpWebToDbMapping
    {
        string WebId { get; set; }
        string WebPwd { get; set; }
        string HashedWebPwd { get;set;}
        string ConnectionString { get; set; }
    }
}
