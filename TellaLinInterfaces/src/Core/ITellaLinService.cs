using System;
using System.Threading;

namespace TellaLin.Interfaces.Core
{
	public delegate bool ConnectionFailed(string connection, Exception exception, AutoResetEvent autoResetEvent);

	public interface ITellaLinService
	{
		/// <summary>
		/// Triggered when the database connection fails
		/// </summary>
		ConnectionFailed OnConnectionFailed { set; get; }
	}
}
