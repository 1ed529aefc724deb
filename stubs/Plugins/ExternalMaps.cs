// Stand-in for Xam.Plugin.ExternalMaps (opens the phone's maps app at an address): the maps app is
// handed a search for the place, as a geo address the phone opens (the phone stand-in records it).
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.ExternalMaps.Abstractions;

namespace Plugin.ExternalMaps
{
	public static class CrossExternalMaps
	{
		public static IExternalMaps Current { get; } = new ExternalMapsImplementation();
	}

	public class ExternalMapsImplementation : IExternalMaps
	{
		public Task<bool> NavigateTo(string name, string street, string city, string state, string zip, string country, string countryCode, NavigationType navigationType = NavigationType.Default)
		{
			Device.OpenUri(new Uri("geo:0,0?q=" + Uri.EscapeDataString(name)));
			return Task.FromResult(true);
		}
	}
}

namespace Plugin.ExternalMaps.Abstractions
{
	public interface IExternalMaps
	{
		Task<bool> NavigateTo(string name, string street, string city, string state, string zip, string country, string countryCode, NavigationType navigationType = NavigationType.Default);
	}

	public enum NavigationType
	{
		Default,
		Driving,
		Walking
	}
}
