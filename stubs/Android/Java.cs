// Stand-in for the Java interop types of Mono.Android (Java.Lang, Java.Interop, Java.IO) that the app uses.
using System;

namespace Java.Lang
{
	/// <summary>Base of every Java-side object; Dispose releases what the object holds.</summary>
	public class Object : IDisposable
	{
		public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
		protected virtual void Dispose(bool disposing) { }
	}

	public static class JavaSystem
	{
		/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
		public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}
}

namespace Java.Interop
{
	/// <summary>Marks a method that Java code (here: a layout's android:onClick) may call by name.</summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
	public class ExportAttribute : Attribute
	{
		public ExportAttribute() { }
		public ExportAttribute(string name) { Name = name; }
		public string Name { get; set; }
	}
}

namespace Java.IO
{
	/// <summary>An open file, as handed out by ContentResolver.OpenAssetFileDescriptor.</summary>
	public class FileDescriptor : Java.Lang.Object
	{
		internal string Path;
		internal FileDescriptor(string path) { Path = path; }
	}
}
