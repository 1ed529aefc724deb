// Stand-in for Plugin.Permissions (runtime permission checks and requests): every permission asked
// for is granted.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
	public static class CrossPermissions
	{
		public static IPermissions Current { get; } = new PermissionsImplementation();
	}

	public class PermissionsImplementation : IPermissions
	{
		/// <summary>
		/// Every check answers Granted; the plugin reports the platform's actual status, which can
		/// be Denied.
		/// </summary>
		public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
		{
			return Task.FromResult(PermissionStatus.Granted);
		}

		public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
		{
			return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => PermissionStatus.Granted));
		}
	}
}

namespace Plugin.Permissions.Abstractions
{
	public interface IPermissions
	{
		Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
		Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
	}

	public enum Permission
	{
		Camera,
		Location,
		Photos,
		Storage
	}

	public enum PermissionStatus
	{
		Denied,
		Granted
	}
}
