// Stand-in for Xamarin.Plugin.FilePicker (the phone's file chooser): the file the user picks is the one
// a test puts in NextFile; with none, the choice is cancelled.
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
		public static string NextFile { get; set; }

		public Task<FileData> PickFile()
		{
			FileData objFile = (NextFile == null) ? null : new FileData { FilePath = NextFile };
			NextFile = null;
			return Task.FromResult(objFile);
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
