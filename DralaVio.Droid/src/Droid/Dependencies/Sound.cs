/*
 * Plays a bundled audio asset by first copying it out of the app's assets to a file of the same
 * name under external storage, then playing that file with a new MediaPlayer. The keypress and
 * delete methods pass fixed asset names to it.
 */
using System;
using System.IO;
using DralaVio.Common;
using Android.App;
using Android.OS;
using Android.Media;

namespace DralaVio.Droid.Dependencies
{
    public class Sound : ISound
    {
        public void PlayAudio(string strFileNameAssets)
        {
            string strPath = Android.OS.Environment.ExternalStorageDirectory.Path + "/" + strFileNameAssets;

            // The copy happens only when the file is missing, so later calls reuse the file
            // already on disk.
            if (File.Exists(strPath) == false)
            {
                var objMemory = new MemoryStream();

                Application.Context.Assets.Open(strFileNameAssets).CopyTo(objMemory);
                var objAudio = objMemory.ToArray();
                File.WriteAllBytes(strPath, objAudio);
                new Java.IO.File(strPath).SetReadable(true);
            }

            MediaPlayer objPlayer = new MediaPlayer();
            // Each call makes its own player, and this handler frees it once playback finishes.
            objPlayer.Completion += (sender, e) => objPlayer.Release();
            objPlayer.SetAudioStreamType(Android.Media.Stream.Music);
            objPlayer.SetDataSource(strPath);
            // Prepare is synchronous, so it blocks until the file can be played; it has to come
            // before Start.
            objPlayer.Prepare();
            objPlayer.Start();
        }

        public void PlayAudio_Keypress()
        {
            PlayAudio("KeypressStandard.ogg");
        }

        public void PlayAudio_Delete()
        {
            PlayAudio("KeypressDelete.ogg");
        }
    }
}
