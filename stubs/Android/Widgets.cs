// Stand-in for Android.Widget: text, buttons, check boxes, spinners, images and layouts as plain
// objects. Setting a TextView's Text raises TextChanged; a CompoundButton's click toggles it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignParentTop = 10, CenterInParent = 13 }

	public class TextView : View
	{
		string m_text = "";

		public TextView(Context context) : base(context) { }

		public event EventHandler<TextChangedEventArgs> TextChanged;

		/// <summary>Every assignment raises TextChanged, as Android's text watchers do.</summary>
		public string Text
		{
			get => m_text;
			set
			{
				string old = m_text;
				m_text = value ?? "";
				TextChanged?.Invoke(this, new TextChangedEventArgs(m_text, 0, old.Length, m_text.Length));
			}
		}

		public string Hint { get; set; }
		public GravityFlags Gravity { get; set; }
		internal int TextColor;
		internal float TextSize;
		internal Typeface Typeface;
		internal bool AllCaps;
		internal int MaxLines = int.MaxValue, MinLines;
		/// <summary>android:inputType, which picks the keyboard: "number" or "numberDecimal" give a number keyboard.</summary>
		internal string InputType;

		public void SetAllCaps(bool allCaps) => AllCaps = allCaps;
		public void SetMaxLines(int maxLines) => MaxLines = maxLines;
		public void SetMinLines(int minLines) => MinLines = minLines;
		public void SetTextColor(Color color) => TextColor = color;
		/// <summary>
		/// The unit is ignored and size is stored as given; Android converts it to pixels by the
		/// unit.
		/// </summary>
		public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
		/// <summary>
		/// The style is ignored here; Android applies it to the typeface, for example as bold.
		/// </summary>
		public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;

		internal override void ApplyXml(XElement e, Inflater inf)
		{
			m_text = inf.Text(e, "text") ?? "";
			Hint = inf.Text(e, "hint");
			InputType = Inflater.Attr(e, "inputType");
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
	}

	public class CompoundButton : Button
	{
		public CompoundButton(Context context) : base(context) { }

		public bool Checked { get; set; }

		/// <summary>A click toggles the button before its listener runs.</summary>
		public override bool PerformClick()
		{
			Checked = !Checked;
			return base.PerformClick();
		}

		internal override void ApplyXml(XElement e, Inflater inf)
		{
			base.ApplyXml(e, inf);
			Checked = Inflater.Attr(e, "checked") == "true";
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }

		/// <summary>The drawable resource shown, 0 when a bitmap or nothing is shown.</summary>
		public int ImageResource { get; private set; }
		public Bitmap ImageBitmap { get; private set; }

		public void SetImageResource(int resId) { ImageResource = resId; ImageBitmap = null; }
		public void SetImageBitmap(Bitmap bm) { ImageBitmap = bm; ImageResource = 0; }

		internal override void ApplyXml(XElement e, Inflater inf) => ImageResource = inf.ResourceRef(Inflater.Attr(e, "src"), "drawable");
	}

	public class ProgressBar : View
	{
		public ProgressBar(Context context) : base(context) { }
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }

		public Orientation Orientation { get; set; }
		public float WeightSum { get; set; }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public float Weight { get; set; }
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context) { }

		public new class LayoutParams : MarginLayoutParams
		{
			internal readonly Dictionary<LayoutRules, int> Rules = new Dictionary<LayoutRules, int>();
			public LayoutParams(int width, int height) : base(width, height) { }
			public void AddRule(LayoutRules verb, int subject) => Rules[verb] = subject;
		}
	}

	public interface ISpinnerAdapter
	{
		int Count { get; }
	}

	public class ArrayAdapter<T> : Java.Lang.Object, ISpinnerAdapter, IItemList
	{
		readonly List<T> m_items;

		public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) { m_items = objects.ToList(); ItemLayout = textViewResourceId; }
		public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : this(context, textViewResourceId, (IList<T>)objects) { }

		internal int ItemLayout, DropDownLayout;
		public int Count => m_items.Count;
		public T GetItem(int position) => m_items[position];
		public void SetDropDownViewResource(int resource) => DropDownLayout = resource;
		object IItemList.ItemAt(int position) => m_items[position];
	}

	/// <summary>An adapter's items, read by the spinner.</summary>
	internal interface IItemList
	{
		int Count { get; }
		object ItemAt(int position);
	}

	public class AdapterView : ViewGroup
	{
		public AdapterView(Context context) : base(context) { }

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;
		internal IItemList Items;
		public int SelectedItemPosition { get; private set; } = -1;

		/// <summary>The adapter's item at the selected position, or null.</summary>
		public object SelectedItem => Items != null && SelectedItemPosition >= 0 && SelectedItemPosition < Items.Count ? Items.ItemAt(SelectedItemPosition) : null;

		public void SetSelection(int position)
		{
			// ItemSelected is raised at once, inside this call; Android delivers onItemSelected
			// later, after layout.
			if (Items == null || position < 0 || position >= Items.Count || position == SelectedItemPosition)
				return;
			SelectedItemPosition = position;
			// The view is always null here, while Android passes the selected row's view.
			ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
		}

		internal void SetItems(IItemList items)
		{
			// As on Android, the first item is selected and its ItemSelected comes after the current work.
			Items = items;
			SelectedItemPosition = items != null && items.Count > 0 ? 0 : -1;
			if (SelectedItemPosition == 0)
				Context.Host.Post(() => { if (Items == items && SelectedItemPosition == 0) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, 0, 0)); });
		}
	}

	public class Spinner : AdapterView
	{
		ISpinnerAdapter m_adapter;

		public Spinner(Context context) : base(context) { }

		/// <summary>Setting the adapter selects its first item.</summary>
		public ISpinnerAdapter Adapter
		{
			get => m_adapter;
			set { m_adapter = value; SetItems(value as IItemList); }
		}
	}

	public class DatePicker : FrameLayout
	{
		public DatePicker(Context context) : base(context) { }

		/// <summary>The earliest date that can be picked, in milliseconds since 1970 (UTC).</summary>
		public long MinDate { get; set; }
	}
}
