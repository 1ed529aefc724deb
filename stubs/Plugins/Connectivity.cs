// Stand-in for Xam.Plugin.Connectivity (network state): the device is connected over WiFi and every
// host counts as reachable; nothing here opens a connection.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
	public static class CrossConnectivity
	{
		public static bool IsSupported => true;

		public static IConnectivity Current { get; } = new ConnectivityImplementation();
	}

	public class ConnectivityImplementation : IConnectivity
	{
		public bool IsConnected => true;

		public IEnumerable<ConnectionType> ConnectionTypes => new[] { ConnectionType.WiFi };

		/// <summary>
		/// True at once for any host and timeout; the plugin actually tries the host and can answer
		/// false.
		/// </summary>
		public Task<bool> IsReachable(string host, int msTimeout = 5000)
		{
			return Task.FromResult(true);
		}

		public Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
		{
			return Task.FromResult(true);
		}
	}
}

namespace Plugin.Connectivity.Abstractions
{
	public interface IConnectivity
	{
		bool IsConnected { get; }
		IEnumerable<ConnectionType> ConnectionTypes { get; }
		Task<bool> IsReachable(string host, int msTimeout = 5000);
		Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
	}

	public enum ConnectionType
	{
		Cellular,
		WiFi
	}
}
