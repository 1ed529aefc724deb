/*
 * Launcher activity that shows the splash layout, then starts MainActivity after a 100 ms timer.
 * NoHistory keeps the splash out of the back stack.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms;
using System.Timers;

namespace DralaVio.Droid
{
    [Activity(Label = "DralaVio", Icon = "@drawable/ic_launcher", Theme = "@style/MainTheme", MainLauncher = true, NoHistory = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SplashActivity : Activity
    {
        Timer mTimer;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.splash);

            mTimer = new Timer(100D);
            mTimer.Elapsed += new ElapsedEventHandler(OnTimer_Elapsed);
            mTimer.Start();           
        }

        private void OnTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped first because the timer repeats by default and would otherwise start
            // MainActivity every 100 ms; the handler runs on a thread-pool thread.
            mTimer.Stop();
            StartActivity(new Intent(this, typeof(MainActivity)));
        }
    }
}
