using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Lorrotra.Droid
{
    /// <summary>
    /// The launcher activity: shows the theme's window while the app starts and hands over to
    /// MainActivity. NoHistory keeps it off the back stack once MainActivity is in front.
    /// </summary>
    [Activity(Label = "Lorrotra", Icon = "@drawable/ic_launcher", Theme = "@style/MainTheme", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            StartActivity(new Intent(this, typeof(MainActivity)));
        }
    }
}
