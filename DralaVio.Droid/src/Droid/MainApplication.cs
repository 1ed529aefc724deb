/*
 * Registers itself for activity lifecycle callbacks and keeps CrossCurrentActivity pointing at the
 * activity most recently created, started or resumed, so code using that plugin can find the
 * current activity. It also writes any unhandled exception to AppAudit before the app terminates.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.OS;
using Plugin.CurrentActivity;
using DralaVio.Core;

namespace DralaVio.Droid
{
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Xamarin.Android uses this handle-based constructor when the Java runtime creates the
        /// Application instance.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transer) : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // Any exception thrown while logging is swallowed so the handler itself cannot
                // throw during termination.
                new AppAudit().AuditError("Unhandled exception Occurred.  Application is terminating.", e.ExceptionObject.ToString());
            }
            catch (Exception Error)
            {
                //Nothing to do
            }
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        /// <summary>
        /// Paused, stopped and destroyed leave the reference untouched, so it can still point at an
        /// activity no longer in front.
        /// </summary>
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
        }

    }
}
