using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DralaVio.Common
{
	//CAMERA
	public interface ICameraProvider
	{
		/// <summary>
		/// Implemented per platform and resolved at run time.
		/// </summary>
		Task<CameraResult> TakePictureAsync();
	}

	//CLIPBOARD
	public interface IClipboard
	{
		/// <summary>
		/// Platform clipboard access, since the shared library has no clipboard API of its own.
		/// </summary>
		void SetClipboardText(string strText);
		string GetClipboardText();
	}

	public interface ICloseApp
	{
		void closeApp();
	}

	//IMAGE PROVIDER
	public interface IImageProvider
	{
		void SelectImage();
		/// <summary>
		/// Selection happens asynchronously: SelectImage only starts it, and the result comes back
		/// through this event.
		/// </summary>
		event EventHandler<ImageSourceEventArgs> ImageSelected;
	}

	//DEVICE ORIENTATION
	public interface IDeviceOrientation
	{
		bool IsLandscape();
		/// <summary>
		/// The 90 and 270 suffixes separate the two landscape rotations, and 0 and 180 the two
		/// portrait ones.
		/// </summary>
		bool IsLandscape_90();
		bool IsLandscape_270();
		bool IsPortrait();
		bool IsPortrait_0();
		bool IsPortrait_180();
	}

	//NETWORK CONNECTION
	public interface INetworkConnection
	{
		bool IsConnected { get; }
		/// <summary>
		/// Checks whether a host can be reached, which is separate from the general connection
		/// state in IsConnected.
		/// </summary>
		bool IsHostReachable(string strURL);
	}

	//NOTIFICATION
	public interface INotify
	{
		/// <summary>
		/// The colours are passed as strings, and the size parameter is a float despite its dbl
		/// prefix.
		/// </summary>
		void NotifyLong (string strMessage, string strBackgroundColor, string strTextColor, float dblFontSize, bool bDrawShadow);
		void NotifyShort (string strMessage, string strBackgroundColor, string strTextColor, float dblFontSize, bool bDrawShadow);
	}

	//OPEN FILE
	public interface IOpenFile
	{
		void OpenFilePrivate(string strFileName);
		void OpenFileExternal(string strFileName);
		void OpenPDFPrivate(string strFileName);
		void OpenPDFExternal(string strFileName);
		void OpenHelp();
		void OpenSAP();
		void OpenRdSAP();
		void OpenOA();
		string GetTempPath();
	}

	//RESIZE IMAGE
	public interface IResizeImage
	{
		/// <summary>
		/// A width and height of 0 are the defaults; quality defaults to 100.
		/// </summary>
		byte[] ResizeImage(ref byte[] aImageData, int intQuality = 100, float dblWidth = 0, float dblHeight = 0);
		byte[] StampImage(ref byte[] aImageData);
		double GetImageAspectRatioV(ref byte[] aImageData);
		double GetImageAspectRatioH(ref byte[] aImageData);
		/// <summary>
		/// Reports the size through the ref arguments; the bool result says whether it could be
		/// read.
		/// </summary>
		bool GetImageSize(ref byte[] aImageData, ref int intWidth, ref int intHeight);
	}

	public interface ISound
	{
		void PlayAudio(string strFileNameAssets);
		void PlayAudio_Keypress();
		void PlayAudio_Delete();
	}

	public interface ISpeechToText
	{
		/// <summary>
		/// Checks whether the device has a microphone.
		/// </summary>
		bool HasMicrophone();

		/// <summary>
		/// Checks whether the device has Bluetooth headset connected.
		/// </summary>
		bool HasBluetoothHeadset();

		/// <summary>
		/// Listen and convert speech to list of best matching phrases.
		/// </summary>
		Task<IList<string>> SpeechToListAsync();

		/// <summary>
		/// Listen and convert speech to text.
		/// </summary>
		Task<string> SpeechToTextAsync();

		/// <summary>
		/// Finish the current session
		/// </summary>
		void Finish();
	}

	public interface ITextToSpeech
	{
		/// <summary>
		/// Finish the current session
		/// </summary>
		void Finish();

		/// <summary>
		/// Converts text to speech.
		/// </summary>
		void Speak(string strText);
	}

	public enum TouchActionType
	{
		Entered,
		Pressed,
		Moved,
		Released,
		Exited,
		Cancelled
	}
}
