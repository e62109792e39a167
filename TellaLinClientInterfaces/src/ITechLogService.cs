namespace TellaLin.ClientInterfaces
{
    /// <summary>
    /// The client's technical log: the same contract as <see cref="TellaLin.Interfaces.ITechLogService"/>.
    /// </summary>
    public interface ITechLogService : TellaLin.Interfaces.ITechLogService
    {
    }
}
