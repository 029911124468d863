// The host's part (no Android counterpart): the app's resources. Ids, layouts, menus and drawables are
// named through the app's Resource class; layouts and menus are read from the XML files under the
// Resources folder next to the app assembly; android:onClick calls the activity's [Export] method.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
	internal sealed class Inflater
	{
		readonly string m_dir;
		readonly Assembly m_app;
		// kind ("id", "layout", ...) -> name -> value, and back.
		readonly Dictionary<string, Dictionary<string, int>> m_byName = new Dictionary<string, Dictionary<string, int>>();
		readonly Dictionary<string, Dictionary<int, string>> m_byValue = new Dictionary<string, Dictionary<int, string>>();
		Dictionary<string, string> m_strings;
		Dictionary<string, Type> m_viewTypes;
		int m_nextId = 0x7f7f0000;

		internal Inflater(Assembly app, Type resource)
		{
			m_app = app;
			m_dir = Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
			foreach (var nested in resource.GetNestedTypes())
			{
				string kind = nested.Name.ToLowerInvariant();
				var names = m_byName[kind] = new Dictionary<string, int>();
				var values = m_byValue[kind] = new Dictionary<int, string>();
				foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
				{
					int v = (int)f.GetValue(null);
					names[f.Name] = v;
					values.TryAdd(v, f.Name);
				}
			}
		}

		/// <summary>The value of the app's Resource.&lt;kind&gt;.&lt;name&gt;; for ids not in the designer a fresh one is made.</summary>
		internal int ValueOf(string kind, string name, bool create = false)
		{
			if (!m_byName.TryGetValue(kind, out var names))
				m_byName[kind] = names = new Dictionary<string, int>();
			if (names.TryGetValue(name, out int v))
				return v;
			if (!create)
				return 0;
			v = m_nextId++;
			names[name] = v;
			if (!m_byValue.TryGetValue(kind, out var values))
				m_byValue[kind] = values = new Dictionary<int, string>();
			values[v] = name;
			return v;
		}

		internal string NameOf(string kind, int value)
			=> m_byValue.TryGetValue(kind, out var values) && values.TryGetValue(value, out var n) ? n : null;

		/// <summary>The attribute with this local name, whatever its namespace prefix.</summary>
		internal static string Attr(XElement e, string name) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;

		/// <summary>"@kind/name" as a resource value (0 when absent).</summary>
		internal int ResourceRef(string reference, string kind)
		{
			if (reference == null || !reference.StartsWith("@"))
				return 0;
			int slash = reference.IndexOf('/');
			return slash < 0 ? 0 : ValueOf(kind, reference.Substring(slash + 1), kind == "id");
		}

		/// <summary>A text attribute: a literal or @string/name from the values folder.</summary>
		internal string Text(XElement e, string name)
		{
			string v = Attr(e, name);
			if (v == null || !v.StartsWith("@string/"))
				return v;
			if (m_strings == null)
			{
				m_strings = new Dictionary<string, string>();
				string values = Path.Combine(m_dir, "values");
				if (Directory.Exists(values))
					foreach (var file in Directory.GetFiles(values, "*.xml"))
						foreach (var s in XDocument.Load(file).Descendants("string"))
							m_strings[(string)s.Attribute("name")] = s.Value.Replace("\\'", "'").Replace("\\n", "\n");
			}
			return m_strings.TryGetValue(v.Substring(8), out var text) ? text : v;
		}

		XDocument Load(string kind, int value)
		{
			string name = NameOf(kind, value) ?? throw new ArgumentException($"No {kind} resource 0x{value:x8} in the app's Resource class.");
			string dir = Path.Combine(m_dir, kind);
			string file = Path.Combine(dir, name + ".xml");
			if (!File.Exists(file))
				file = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) : null;
			if (file == null)
				throw new FileNotFoundException($"Missing resource file Resources/{kind}/{name}.xml");
			return XDocument.Load(file);
		}

		internal View Inflate(int layout, Context context) => Build(Load("layout", layout).Root, context);

		internal void InflateMenu(int menuRes, IMenu menu)
		{
			foreach (var item in Load("menu", menuRes).Descendants().Where(x => x.Name.LocalName == "item"))
				menu.Add(0, ResourceRef(Attr(item, "id"), "id"), menu.Size(), Text(item, "title"));
		}

		View Build(XElement e, Context context)
		{
			string tag = e.Name.LocalName;
			View v;
			if (tag == "include")
			{
				v = Inflate(ResourceRef(Attr(e, "layout"), "layout"), context);
			}
			else
			{
				Type type = ViewType(tag);
				// A tag with no matching view type becomes a FrameLayout when it has child
				// elements, otherwise a plain View, and keeps the tag as its XmlKind; Android's
				// LayoutInflater instead fails the inflation with an InflateException.
				v = type != null ? (View)Create(type, context)
					: e.HasElements ? new FrameLayout(context) : new View(context);
				if (type == null)
					v.XmlKind = tag;
			}
			string id = Attr(e, "id");
			if (id != null)
				v.Id = ResourceRef(id, "id");
			switch (Attr(e, "visibility"))
			{
				case "gone": v.Visibility = ViewStates.Gone; break;
				case "invisible": v.Visibility = ViewStates.Invisible; break;
			}
			if (Attr(e, "enabled") == "false")
				v.Enabled = false;
			if (tag == "include")
				return v;
			v.OnClickMethod = Attr(e, "onClick");
			v.ApplyXml(e, this);
			if (v is ViewGroup g)
				foreach (var child in e.Elements())
					g.AddView(Build(child, context));
			return v;
		}

		static object Create(Type type, Context context)
		{
			try
			{
				return Activator.CreateInstance(type, context);
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
		}

		/// <summary>A simple name is an android.widget/webkit/view class; a dotted one is matched case-insensitively to a full
		/// C# type name, dropping leading Java package parts (com.google.android.material... -> Google.Android.Material...).</summary>
		Type ViewType(string tag)
		{
			if (m_viewTypes == null)
			{
				m_viewTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
				foreach (var asm in new[] { typeof(View).Assembly, m_app })
					foreach (var t in asm.GetTypes().Where(t => typeof(View).IsAssignableFrom(t) && t.FullName != null))
						m_viewTypes.TryAdd(t.FullName.Replace('+', '.'), t);
			}
			var candidates = tag.Contains('.')
				? Enumerable.Range(0, tag.Split('.').Length - 1).Select(i => string.Join(".", tag.Split('.').Skip(i)))
				: new[] { "Android.Widget." + tag, "Android.Webkit." + tag, "Android.Views." + tag };
			foreach (var name in candidates)
				if (m_viewTypes.TryGetValue(name, out var t))
					return t;
			return null;
		}

		/// <summary>Calls the activity method that the view's android:onClick names ([Export] name, or the method's own name).</summary>
		internal static void InvokeOnClick(View v)
		{
			var target = v.Context;
			var method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault(m => m.GetCustomAttribute<Java.Interop.ExportAttribute>() is Java.Interop.ExportAttribute x
					&& (x.Name ?? m.Name) == v.OnClickMethod && m.GetParameters().Length == 1);
			if (method == null)
				throw new InvalidOperationException($"Could not find method {v.OnClickMethod}(View) in {target.GetType().Name} for android:onClick");
			try
			{
				method.Invoke(target, new object[] { v });
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
		}
	}
}
