namespace PrilaVia.Data.Repository
{
    /// <summary>The result of checking one mapped table against its type.</summary>
    public class IntegrityInfo
    {
        public string TableName { get; set; }
        public bool IsValid { get; set; }
    }
}
