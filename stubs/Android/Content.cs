// Stand-in for Android.Content (Context, Intent, ContentResolver, dialog click arguments) and
// Android.Content.PM. Contexts belong to the host that created them; starting activities goes
// through the host.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.Res;
using Android.Host;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		/// <summary>The host running this context (the phone).</summary>
		internal PhoneHost Host { get; set; }

		public Context() { Host = PhoneHost.Running; }

		public virtual Context ApplicationContext => Host.Application;
		public AssetManager Assets { get; } = new AssetManager();
		public ContentResolver ContentResolver { get; } = new ContentResolver();

		public virtual void StartActivity(Intent intent) => Host.StartActivity(intent, this as Android.App.Activity, -1, null);
		public void StartActivity(Type type) => StartActivity(new Intent(this, type));
	}

	[Flags]
	public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x04000000, SingleTop = 0x20000000, ClearTask = 0x00008000, NoHistory = 0x40000000 }

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionPick = "android.intent.action.PICK";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

		internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();
		/// <summary>The activity class named by the intent; null for an implicit intent.</summary>
		internal Type Component;

		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		/// <summary>
		/// packageContext is ignored here and only the type is kept; Android uses that context to
		/// fill in the component's package name.
		/// </summary>
		public Intent(Context packageContext, Type type) { Component = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public ActivityFlags Flags { get; set; }
		public string Type { get; private set; }

		public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetType(string type) { Type = type; return this; }

		public Intent PutExtra(string name, bool value) { Extras[name] = value; return this; }
		public Intent PutExtra(string name, int value) { Extras[name] = value; return this; }
		public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }

		public string GetStringExtra(string name) => Extras.TryGetValue(name, out var v) ? v as string : null;
		public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;
		public bool GetBooleanExtra(string name, bool defaultValue) => Extras.TryGetValue(name, out var v) && v is bool b ? b : defaultValue;
		public bool HasExtra(string name) => Extras.ContainsKey(name);
	}

	/// <summary>Opens content by URI: file:// URIs are local files; no content providers are installed.</summary>
	public class ContentResolver : Java.Lang.Object
	{
		static string PathOf(Android.Net.Uri uri)
		{
			// Only file URIs are opened here, and any other scheme, content included, throws
			// FileNotFoundException, whereas Android resolves content URIs through the installed
			// providers.
			if (uri?.Scheme != "file")
				throw new FileNotFoundException("No content provider: " + uri);
			return System.Uri.UnescapeDataString(uri.Path);
		}

		/// <summary>
		/// The mode argument is ignored here, so a missing file throws even for a write mode,
		/// whereas Android opens the file with the given mode and would create it for writing.
		/// </summary>
		public AssetFileDescriptor OpenAssetFileDescriptor(Android.Net.Uri uri, string mode)
		{
			string path = PathOf(uri);
			if (!File.Exists(path))
				throw new FileNotFoundException(path);
			return new AssetFileDescriptor { FileDescriptor = new Java.IO.FileDescriptor(path) };
		}

		public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(PathOf(uri));
	}

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, SensorPortrait = 7 }
}
