/*
 * Hosts the Xamarin.Forms app. On creation it sets the toolbar and tab layouts and, on API level
 * 22 or lower, installs a server certificate validation callback. It then initialises the popup
 * plugin and Forms and loads App. Activity results for request code 101 carry speech recognition
 * output into SpeechToText's static fields, and its AutoEvent is signalled so a waiting caller can
 * continue. Permission results are handed to the permissions plugin before the base class sees
 * them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;

using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Content;
using Android.Views;

using Rg.Plugins.Popup;
using Plugin.Permissions;

using DralaVio.Shared;
using DralaVio.Droid.Dependencies;

using SpeechText = DralaVio.Droid.Dependencies.SpeechToText;


namespace DralaVio.Droid
{
    [Activity(Label = "DralaVio", Icon = "@drawable/ic_launcher", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode)]

    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        private Action<int, Result, Intent> mActivityResultCallback;

        protected override void OnCreate(Bundle bundle)
        {
            // Android requires window features to be requested before content is set, so this
            // precedes base.OnCreate.
            RequestWindowFeature(WindowFeatures.ActionBar);
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            // SdkInt is cast to its API level number; only devices at level 22 or below get the
            // custom callback.
            if ((int)Android.OS.Build.VERSION.SdkInt <= 22)
            {
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback
                (
                    ServerCertificates.Callback
                );
            }

            Rg.Plugins.Popup.Popup.Init(this, bundle);

            global::Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication(new App());
        }

        /// <summary>
        /// Stores the callback for later use and rejects null with ArgumentNullException.
        /// </summary>
        public void ConfigureActivityResultCallback(Action<int, Result, Intent> callback)
        {
            if (callback == null)
                throw new ArgumentNullException("callback");

            this.mActivityResultCallback = callback;
        }

        protected override void OnActivityResult(int intRequestCode, Result intResultCode, Intent objData)
        {
            base.OnActivityResult(intRequestCode, intResultCode, objData);

            // Only request code 101 is handled here; every other code is passed only to the base
            // class.
            if (intRequestCode == 101)
            {
                if (intResultCode == Android.App.Result.Ok)
                {
                    IList<string> objSpeechList = objData.GetStringArrayListExtra(Android.Speech.RecognizerIntent.ExtraResults);

                    // An empty result list leaves the previous SpeechList and SpeechText values in
                    // place.
                    if (objSpeechList.Count > 0)
                    {
                        SpeechText.SpeechList = objSpeechList;
                        SpeechText.SpeechText = objSpeechList[0];
                    }
                }

                // Signalled for any result under code 101, including cancellation, so the waiter
                // is released even when no text arrived.
                SpeechText.AutoEvent.Set();
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            // The plugin gets the results first, then the base activity.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
