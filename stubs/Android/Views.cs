// Stand-in for Android.Views: views and view groups as an in-memory tree, the window, the display,
// the layout inflater (layouts are read from the app's Resources/layout XML by the host) and menus.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17 }

	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

	public class View : Java.Lang.Object
	{
		public const int NoId = -1;

		public View(Context context) { Context = context; }

		public Context Context { get; }
		public int Id { get; set; } = NoId;
		public ViewStates Visibility { get; set; } = ViewStates.Visible;
		public virtual bool Enabled { get; set; } = true;
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public ColorStateList BackgroundTintList { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public ViewGroup Parent { get; internal set; }
		/// <summary>Layouts are not measured here, so a view's height is its minimum height.</summary>
		public int Height => MinimumHeight;
		public int MinimumHeight { get; private set; }
		internal int BackgroundColor;
		internal Drawable Background;
		internal int BackgroundResource;
		internal int ScrollX, ScrollY;
		/// <summary>The android:onClick method name from the layout, if any.</summary>
		internal string OnClickMethod;
		/// <summary>The layout element this view came from, when it is not the view's own class name.</summary>
		internal string XmlKind;

		public event EventHandler Click;

		/// <summary>Runs the view's click listener: the Click event, or the layout's android:onClick method.</summary>
		public virtual bool PerformClick()
		{
			if (Click != null)
			{
				Click(this, EventArgs.Empty);
				return true;
			}
			if (OnClickMethod != null)
			{
				Inflater.InvokeOnClick(this);
				return true;
			}
			return false;
		}

		internal bool HasClickListener => Click != null || OnClickMethod != null;

		public View FindViewById(int id) => id == NoId ? null : Find(id);
		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
		internal virtual View Find(int id) => Id == id ? this : null;

		public void SetBackgroundColor(Color color) => BackgroundColor = color;
		public void SetBackgroundDrawable(Drawable d) => Background = d;
		public void SetBackgroundResource(int resid) => BackgroundResource = resid;
		public void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;
		public void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }

		/// <summary>Reads this view's own attributes from its layout element.</summary>
		internal virtual void ApplyXml(XElement e, Inflater inf) { }
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View>();

		public ViewGroup(Context context) : base(context) { }

		public int ChildCount => Children.Count;
		public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

		public virtual void AddView(View child)
		{
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			Children.Add(child);
			child.Parent = this;
		}

		public virtual void RemoveView(View view)
		{
			if (Children.Remove(view))
				view.Parent = null;
		}

		public void RemoveAllViews()
		{
			foreach (var c in Children)
				c.Parent = null;
			Children.Clear();
		}

		internal override View Find(int id)
		{
			if (Id == id)
				return this;
			foreach (var c in Children.ToList())
			{
				var v = c.Find(id);
				if (v != null)
					return v;
			}
			return null;
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins(int left, int top, int right, int bottom)
			{
				LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
			}
		}
	}

	/// <summary>The activity's window; DecorView holds the content set by SetContentView.</summary>
	public class Window : Java.Lang.Object
	{
		internal Window(Context context) { DecorView = new Android.Widget.FrameLayout(context); }
		public View DecorView { get; }
		internal ViewGroup Decor => (ViewGroup)DecorView;
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	/// <summary>The phone's screen: 1080 x 1920 pixels.</summary>
	public class Display : Java.Lang.Object, IWindowManager
	{
		public const int WidthPixels = 1080, HeightPixels = 1920;
		public Display DefaultDisplay => this;
		public void GetSize(Point outSize) { outSize.X = WidthPixels; outSize.Y = HeightPixels; }
	}

	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context m_context;
		internal LayoutInflater(Context context) { m_context = context; }

		public static LayoutInflater From(Context context) => new LayoutInflater(context);

		/// <summary>Builds the layout's views; with a root they are added to it and the root is returned.</summary>
		public View Inflate(int resource, ViewGroup root)
		{
			var view = m_context.Host.Inflater.Inflate(resource, m_context);
			if (root == null)
				return view;
			root.AddView(view);
			return root;
		}
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		string Title { get; }
	}

	public interface IMenu
	{
		IMenuItem Add(int groupId, int itemId, int order, string title);
		IMenuItem FindItem(int id);
		IMenuItem GetItem(int index);
		int Size();
	}

	/// <summary>A menu as a list of items (options menu, bottom navigation).</summary>
	internal class Menu : IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem>();

		public IMenuItem Add(int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem(itemId, title);
			Items.Add(item);
			return item;
		}

		public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
		public IMenuItem GetItem(int index) => Items[index];
		public int Size() => Items.Count;
	}

	internal class MenuItem : Java.Lang.Object, IMenuItem
	{
		public MenuItem(int id, string title) { ItemId = id; Title = title; }
		public int ItemId { get; }
		public string Title { get; }
	}

	public class MenuInflater : Java.Lang.Object
	{
		readonly Context m_context;
		internal MenuInflater(Context context) { m_context = context; }

		/// <summary>Adds the items of the app's Resources/menu/&lt;name&gt;.xml to the menu.</summary>
		public void Inflate(int menuRes, IMenu menu) => m_context.Host.Inflater.InflateMenu(menuRes, menu);
	}
}
