namespace TellaLin.ClientInterfaces.Core
{
    /// <summary>
    /// Marks a client service (ClientServiceBase and the services derived from it).
    /// </summary>
    public interface ITellaLinService
    {
    }
}
