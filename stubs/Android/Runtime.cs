// Stand-in for Android.Runtime, Android.OS, Android.Net, Android.Util, Android.Text, Android.Database and
// Android.Provider members used by the app, and the framework's own R (Android.Resource).
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Android
{
	/// <summary>The framework's resource ids.</summary>
	public sealed class Resource
	{
		public sealed class Id
		{
			/// <summary>The action bar's Up (home) button.</summary>
			public const int Home = 16908332;
		}
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>The app's Resource class, registered by the designer's static constructors.</summary>
		public static Type AppResource { get; private set; }

		/// <summary>Called from the app's Resource designer classes: registers that Resource class with the host.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateIdValues()
		{
			Type t = new StackFrame(1, false).GetMethod()?.DeclaringType;
			while (t?.DeclaringType != null)
				t = t.DeclaringType;
			if (t != null && AppResource == null)
				AppResource = t;
		}
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public class GeneratedEnumAttribute : Attribute { }
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object { }
}

namespace Android.Net
{
	/// <summary>An immutable URI reference.</summary>
	public class Uri : Java.Lang.Object
	{
		readonly string m_str;
		readonly System.Uri m_uri;

		Uri(string s)
		{
			m_str = s;
			System.Uri.TryCreate(s, UriKind.Absolute, out m_uri);
		}

		public static Uri Parse(string uriString) => new Uri(uriString);
		public string Scheme => m_uri?.Scheme;
		public string Host => m_uri?.Host;
		public string Path => m_uri?.AbsolutePath;

		/// <summary>The decoded value of the first query parameter with this name, or null.</summary>
		public string GetQueryParameter(string key)
		{
			if (m_uri == null || m_uri.Query.Length < 2)
				return null;
			foreach (var part in m_uri.Query.Substring(1).Split('&'))
			{
				int eq = part.IndexOf('=');
				string k = System.Uri.UnescapeDataString(eq < 0 ? part : part.Substring(0, eq));
				if (k == key)
					return eq < 0 ? "" : System.Uri.UnescapeDataString(part.Substring(eq + 1).Replace('+', ' '));
			}
			return null;
		}

		public override string ToString() => m_str;
	}
}

namespace Android.Net.Http
{
	public class SslError : Java.Lang.Object { }
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
}

namespace Android.Text
{
	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(string text, int start, int before, int after)
		{
			Text = text; Start = start; BeforeCount = before; AfterCount = after;
		}
		public string Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}
}

namespace Android.Database
{
	public interface ICursor
	{
		int GetColumnIndex(string columnName);
		string GetString(int columnIndex);
		bool MoveToFirst();
	}
}

namespace Android.Provider
{
	public sealed class MediaStore
	{
		public sealed class Images
		{
			public sealed class Media
			{
				public static Android.Net.Uri InternalContentUri { get; } = Android.Net.Uri.Parse("content://media/internal/images/media");

				public sealed class InterfaceConsts
				{
					public const string Data = "_data";
				}
			}
		}
	}
}
