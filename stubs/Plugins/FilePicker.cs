// Stand-in for Xamarin.Plugin.FilePicker (the phone's file chooser): no file is chosen.
using System.Threading.Tasks;
using Plugin.FilePicker.Abstractions;

namespace Plugin.FilePicker
{
	public static class CrossFilePicker
	{
		public static IFilePicker Current { get; } = new FilePickerImplementation();
	}

	public class FilePickerImplementation : IFilePicker
	{
		public Task<FileData> PickFile()
		{
			return Task.FromResult<FileData>(null);
		}
	}
}

namespace Plugin.FilePicker.Abstractions
{
	public interface IFilePicker
	{
		Task<FileData> PickFile();
	}

	public class FileData
	{
		public string FilePath { get; set; }
	}
}
