/*
 * Tests two platform services directly, with no page involved. The first is the file system
 * service, which creates the images and documents folders under the phone's data folder and
 * writes, copies, renames, reads and deletes files there. The second is the image resizer, which
 * shrinks encoded JPEG bytes and reports their pixel size. Each test builds its own service
 * objects, so the tests share no state.
 */
using System;
using System.IO;
using DralaVio.Common;
using DralaVio.Core.Dependency;
using DralaVio.Shared;
using SkiaSharp;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DralaVio.Tests
{
	// The rules of the platform services that jobs rest on.
	public class PlatformServicesTests
	{
		// Rule: the app's folders and file operations.
		[Fact]
		public void FileSystem_WorksOnFilesInTheAppsFolders()
		{
			IFileSystem objFileSystem = new FileSystem();
			Assert.True(objFileSystem.FolderCreateImages());
			Assert.True(objFileSystem.FolderCreateDocuments());
			Assert.StartsWith(Phone.DataFolder, objFileSystem.FolderPathImages);
			Assert.StartsWith(Phone.DataFolder, objFileSystem.FolderPathDocuments);

			string strFile = Path.Combine(objFileSystem.FolderPathImages, Guid.NewGuid() + ".jpg");
			string strCopy = Path.Combine(objFileSystem.FolderPathDocuments, Guid.NewGuid() + ".jpg");
			string strRenamed = strCopy + ".bak";
			// The copy is made before the rename, so the rename moves the copy and leaves the
			// first file in place.
			objFileSystem.FileWrite(strFile, new byte[] { 1, 2, 3 });
			objFileSystem.FileCopy(strFile, strCopy);
			objFileSystem.FileRename(strCopy, strRenamed);

			Assert.Equal(new byte[] { 1, 2, 3 }, objFileSystem.FileRead(strRenamed));
			// Renaming moves the file, so nothing is left under the copy's old name.
			Assert.False(objFileSystem.FileExists(strCopy));
			Assert.Equal(Path.GetFileName(strRenamed), objFileSystem.GetFileName(strRenamed));
			Assert.True(objFileSystem.FileDelete(strFile));
			// A second delete of the same file returns false, so FileDelete reports whether a file
			// was there to remove.
			Assert.False(objFileSystem.FileDelete(strFile));
			Assert.True(objFileSystem.FileDelete(strRenamed));
		}

		// Rule: a resized photo keeps its aspect ratio (width only, both, neither given).
		[Theory]
		[InlineData(400, 0, 400, 300)]
		[InlineData(400, 100, 133, 100)]
		[InlineData(0, 0, 800, 600)]
		public void ResizeImage_KeepsTheAspectRatioWithinTheSizeAsked(float dblWidth, float dblHeight, int intWidth, int intHeight)
		{
			byte[] aImageData;
			// A blank 800x600 bitmap encoded as JPEG gives a 4:3 source for every case.
			using (SKBitmap objBitmap = new SKBitmap(800, 600))
			using (SKData objData = objBitmap.Encode(SKEncodedImageFormat.Jpeg, 90))
			{
				aImageData = objData.ToArray();
			}
			IResizeImage objResizeImage = new ResizeImage();

			// With width 400 and height 0, the height follows the ratio: 600*400/800 = 300. With
			// 400x100, the 400x300 result would be too tall, so the height rules: 800*100/600 =
			// 133.3, which gives 133. With 0x0, the image stays 800x600.
			byte[] aResized = objResizeImage.ResizeImage(ref aImageData, 90, dblWidth, dblHeight);

			int intResizedWidth = 0;
			int intResizedHeight = 0;
			// GetImageSize returns true when it can read the image and fills the two ref values
			// with its size.
			Assert.True(objResizeImage.GetImageSize(ref aResized, ref intResizedWidth, ref intResizedHeight));
			Assert.Equal(intWidth, intResizedWidth);
			Assert.Equal(intHeight, intResizedHeight);
		}
	}
}
