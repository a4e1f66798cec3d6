/*
 * Main Forms activity. OnCreate sets the tab and toolbar layouts, initializes the current-activity
 * plugin, Forms, Crashlytics, image loading and the radio manager. It also creates the "Alerts"
 * and "Radio" notification channels, stores the screen size in dp on App, loads the App, and
 * records itself in a weak static reference that the push receiver reads. OnResume asks for
 * storage permission once per activity instance and then tells the TabBarPage it is appearing.
 */
using System;
using System.Threading.Tasks;

using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Bindings;
using Bindings.FabricSdk;
using FFImageLoading.Forms.Platform;
using Xamarin;
using Lorrotra.Managers;
using LormeTix;
using Plugin.CurrentActivity;

namespace Lorrotra.Droid
{
    /// <summary>
    /// SingleTask keeps one instance that push intents bring forward. Listing orientation and
    /// screen-size changes stops rotation from recreating the activity, which is also locked to
    /// portrait.
    /// </summary>
    [Activity(Label = "Lorrotra", Icon = "@drawable/ic_launcher", Theme = "@style/MainTheme", LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        private const int RequestStorageId = 1;
        /// <summary>
        /// A weak reference lets the static lookup find the activity without keeping it alive;
        /// GetInstance returns null before OnCreate finishes or after the activity is collected.
        /// </summary>
        private static WeakReference instance;
        /// <summary>
        /// Instance field, so a recreated activity asks for the permission again on its first
        /// resume.
        /// </summary>
        private bool isStoragePermissionAlreadyRequested = false;

        public static MainActivity GetInstance()
        {
            return instance?.Target as MainActivity;
        }

        protected override void OnCreate(Bundle bundle)
        {
            // Layout resources are set before base.OnCreate so the Forms activity uses them for
            // its tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            // Plugin.CurrentActivity follows the activity in front, which the push receiver checks.
            CrossCurrentActivity.Current.Init(this, bundle);

            global::Xamarin.Forms.Forms.Init(this, bundle);

            // Initialize the Fabric SDK with the Activity and any Kits that implement KitInterface.
            Fabric.With(this, new Bindings.CrashlyticsKit.Crashlytics());

            // Initialize FFImageLoading.
            CachedImageRenderer.Init(false);

            // Initialize Radio Notification actions.
            InitRadioNotification();

            // From Android 8 a notification shows only on a channel the app made: "Alerts" for
            // pushes, "Radio" for the player.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // Channel ids must match those used when posting: "Alerts" by the push receiver,
                // "Radio" by the radio notification. Recreating an existing channel on each launch
                // leaves it as it was.
                var notificationManager = (NotificationManager)GetSystemService(NotificationService);
                notificationManager.CreateNotificationChannel(new NotificationChannel("Alerts", "Alerts", NotificationImportance.High));
                notificationManager.CreateNotificationChannel(new NotificationChannel("Radio", "Radio", NotificationImportance.Low));
            }

            var width = Resources.DisplayMetrics.WidthPixels;
            var height = Resources.DisplayMetrics.HeightPixels;
            var density = Resources.DisplayMetrics.Density;
            // Pixels are converted to dp by dividing by density; for example, width 1080 at
            // density 3.0 gives (1080 - 0.5) / 3 ≈ 359.83.
            App.ScreenWidth = (double)(width - 0.5f) / density;
            App.ScreenHeight = (double)(height - 0.5f) / density;

            LoadApplication(new App());

            // Set only after LoadApplication, so the push receiver sees no instance until the
            // Forms app is loaded.
            instance = new WeakReference(this, trackResurrection: false);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Request storage permission on Android 6 starting from MainActivity.
            // Permission request is not related to any feature being displayed through TabBarPage pages.
            if (!isStoragePermissionAlreadyRequested)
            {
                isStoragePermissionAlreadyRequested = true;
                RequestStoragePermission();
            }

            // Send appearing event to TabBarPage to update UI and begin loading required data for the current tab.
            TabBarPage tabBarPage = (TabBarPage) global::Xamarin.Forms.Application.Current.MainPage;
            // MainPage must be a TabBarPage; the cast throws for any other page type.
            tabBarPage.SendAppearing();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Only the first result is checked because a single permission is requested; the outcome
        /// is only logged.
        /// </summary>
        public async override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            switch (requestCode)
            {
                // Request storage permission.
                case RequestStorageId:
                    if (grantResults != null && grantResults.Length > 0)
                    {
                        if (grantResults[0] == Permission.Granted)
                        {
                            System.Console.WriteLine("Storage permission was granted.");
                        }
                        else
                        {
                            System.Console.WriteLine("Storage permission was rejected.");
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void InitRadioNotification()
        {
            RadioManagerAndroid.Init(this);
        }

        private async Task RequestStoragePermission()
        {
            // Check if storage permission has already been granted.
            if (HasRuntimePermission(this, Manifest.Permission.WriteExternalStorage))
            {
                System.Console.WriteLine("Storage permission already granted.");
            }
            else
            {
                // When Android asks for a rationale, the request is sent only after the user taps
                // OK in the dialog; closing it any other way sends no request for this activity
                // instance.
                if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.WriteExternalStorage))
                {
                    RunOnUiThread(() =>
                    {
                        Dialog dialog = new AlertDialog.Builder(this)
                            .SetMessage(Resources.GetString(Resource.String.StorageRationaleText))
                            .SetPositiveButton(Resources.GetString(Resource.String.RationaleOk), (sender, e) =>
                            {
                                ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.WriteExternalStorage }, RequestStorageId);
                            })
                            .Create();
                        dialog.Show();
                    });

                }
                else
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.WriteExternalStorage }, RequestStorageId);
                }
            }
        }

        /// <summary>
        /// Before Android 6 permissions are granted at install, so the check returns true. From
        /// Android 6 on, the permission must be granted and, if it maps to an app-op, that op must
        /// also be allowed for this package.
        /// </summary>
        private bool HasRuntimePermission(Context context, string permission)
        {
            if (context == null) throw new NullReferenceException("Argument [context] cannot be NULL.");
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                int pid = Process.MyPid();
                int uid = Process.MyUid();
                if (context.CheckPermission(permission, pid, uid) == Permission.Denied)
                {
                    return false;
                }

                // Permissions with no app-op are decided by the grant check above alone.
                string op = AppOpsManager.PermissionToOp(permission);
                if (op == null)
                {
                    return true;
                }

                string packageName = context.PackageName;
                if (packageName == null)
                {
                    // Without a package name, the first package sharing this uid is used; no
                    // package at all counts as not granted.
                    string[] packageNames = context.PackageManager.GetPackagesForUid(uid);
                    if (packageNames == null || packageNames.Length <= 0)
                    {
                        return false;
                    }
                    packageName = packageNames[0];
                }
                // NoteProxyOp both checks the op and records its use; only the Allowed mode counts
                // as granted.
                return ((AppOpsManager)context.GetSystemService(Java.Lang.Class.FromType(typeof(AppOpsManager)))).NoteProxyOp(op, packageName) == AppOpsManagerMode.Allowed;
            }
            else
            {
                return true;
            }
        }
    }
}
