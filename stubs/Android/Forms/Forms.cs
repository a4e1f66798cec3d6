// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init: the Android platform services (main
// loop, timers, named sizes, native sizes from the renderers, hashes, streams, app storage), the
// device's screen, the system resources Application reads, and the app's [assembly: Dependency]
// registrations. Addresses opened outside the app (Device.OpenUri) are logged ("open: <uri>") and
// kept in Forms.Opened.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using FormsPlatform = Xamarin.Forms.Platform.Android.Platform;
using MeasureSpec = Android.Views.View.MeasureSpec;
using MeasureSpecMode = Android.Views.MeasureSpecMode;

namespace Xamarin.Forms
{
	public static class Forms
	{
		/// <summary>The addresses handed to the system to open (browser, store), in order.</summary>
		public static List<Uri> Opened { get; } = new List<Uri>();

		public static void Init(Context activity, Bundle bundle)
		{
			Device.PlatformServices = new AndroidPlatformServices();
			Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
			// The idiom is always Phone in this stub, whereas Xamarin.Forms on Android picks
			// Tablet when the smallest screen width is at least 600dp.
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			var register = typeof(DependencyService).GetMethods().Single(m => m.Name == nameof(DependencyService.Register) && m.GetGenericArguments().Length == 1);
			foreach (var assembly in Device.GetAssemblies())
				foreach (var attribute in assembly.GetCustomAttributesData().Where(a => a.AttributeType == typeof(DependencyAttribute)))
					register.MakeGenericMethod((Type)attribute.ConstructorArguments[0].Value).Invoke(null, null);
		}

		sealed class AndroidPlatformServices : IPlatformServices
		{
			static readonly HttpClient http = new HttpClient();

			public bool IsInvokeRequired => !MainLoop.IsMainThread;

			public string RuntimePlatform => Device.Android;

			/// <summary>
			/// This stub always reports Light, whereas Xamarin.Forms on Android reports Dark when
			/// the device's UI mode has night mode on.
			/// </summary>
			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			public void BeginInvokeOnMainThread(Action action) => MainLoop.Post(action);

			public void StartTimer(TimeSpan interval, Func<bool> callback)
			{
				MainLoop.PostDelayed(() => {
					if (callback())
						StartTimer(interval, callback);
				}, interval);
			}

			public Ticker CreateTicker() => new LoopTicker();

			public Assembly[] GetAssemblies() => Java.Interop.Jvm.Assemblies;

			public string GetHash(string input) => GetMD5Hash(input);

			public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

			/// <summary>Android's text sizes in sp.</summary>
			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
			{
				// This stub ignores useOldSizes and targetElementType and answers from one fixed
				// table, unlike Xamarin.Forms on Android, which uses useOldSizes to choose between
				// its older and newer size tables.
				switch (size) {
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Caption: return 12;
				case NamedSize.Header: return 14;
				case NamedSize.Title: return 24;
				case NamedSize.Subtitle: return 16;
				default: return 14;
				}
			}

			public Color GetNamedColor(string name) => Color.Default;

			public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
			{
				var response = await http.GetAsync(uri, cancellationToken);
				response.EnsureSuccessStatusCode();
				return await response.Content.ReadAsStreamAsync();
			}

			public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();

			public void OpenUriAction(Uri uri)
			{
				Opened.Add(uri);
				// Nothing is launched here: the address is only recorded and printed, whereas
				// Xamarin.Forms on Android starts an activity with an ACTION_VIEW intent for it.
				Console.WriteLine($"open: {uri.OriginalString}");
			}

			public void QuitApplication() => MainLoop.Quit();

			/// <summary>The view's renderer measured within the constraints (at most so many pixels, or without limit), its size
			/// back in dp; a view without a renderer is as large as the layout offers it.</summary>
			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
			{
				var renderer = FormsPlatform.GetRenderer(view);
				if (renderer == null)
					return new SizeRequest(new Size(double.IsInfinity(widthConstraint) ? 0 : widthConstraint, double.IsInfinity(heightConstraint) ? 0 : heightConstraint));
				var context = renderer.View.Context;
				int Spec(double dp) => double.IsPositiveInfinity(dp) || dp < 0 ? MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified)
					: MeasureSpec.MakeMeasureSpec((int)context.ToPixels(dp), MeasureSpecMode.AtMost);
				var size = renderer.GetDesiredSize(Spec(widthConstraint), Spec(heightConstraint));
				Size Dp(Size px) => new Size(context.FromPixels(px.Width), context.FromPixels(px.Height));
				return new SizeRequest(Dp(size.Request), Dp(size.Minimum == Size.Zero ? size.Request : size.Minimum));
			}
		}

		/// <summary>The screen, from the display metrics.</summary>
		sealed class AndroidDeviceInfo : DeviceInfo
		{
			readonly Android.Util.DisplayMetrics metrics;

			public AndroidDeviceInfo(Android.Util.DisplayMetrics metrics) { this.metrics = metrics; }

			public override Size PixelScreenSize => new Size(metrics.WidthPixels, metrics.HeightPixels);

			public override Size ScaledScreenSize => new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);

			public override double ScalingFactor => metrics.Density;
		}

		/// <summary>Animation frames from the main loop, about 60 a second while enabled.</summary>
		sealed class LoopTicker : Ticker
		{
			bool enabled;

			protected override void EnableTimer()
			{
				enabled = true;
				Device.StartTimer(TimeSpan.FromMilliseconds(16), () => {
					if (enabled)
						SendSignals();
					return enabled;
				});
			}

			protected override void DisableTimer() => enabled = false;
		}

		/// <summary>The app's private files directory.</summary>
		sealed class AppStorage : IIsolatedStorageFile
		{
			static readonly string root = Path.Combine(AppContext.BaseDirectory, "files");

			static string Full(string path) => Path.Combine(root, path);

			public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
				return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
			}
		}

		/// <summary>The device styles (Device.Styles keys) with Android's text sizes.</summary>
		sealed class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources()
			{
				var resources = new ResourceDictionary();
				void Add(string key, NamedSize size) => resources[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) } } };
				Add(Device.Styles.TitleStyleKey, NamedSize.Title);
				Add(Device.Styles.SubtitleStyleKey, NamedSize.Subtitle);
				Add(Device.Styles.BodyStyleKey, NamedSize.Body);
				Add(Device.Styles.ListItemTextStyleKey, NamedSize.Medium);
				Add(Device.Styles.ListItemDetailTextStyleKey, NamedSize.Small);
				Add(Device.Styles.CaptionStyleKey, NamedSize.Caption);
				return resources;
			}
		}
	}
}
