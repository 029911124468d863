// Stand-in for AndroidX (AppCompat activity, action bar, toolbar, switch; fragments, the fragment
// manager, FragmentPagerAdapter and ViewPager) and Material's BottomNavigationView.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace AndroidX.Fragment.App
{
	/// <summary>An activity that hosts fragments. Results of a fragment's requests come back to that fragment.</summary>
	public class FragmentActivity : Activity
	{
		public FragmentManager SupportFragmentManager { get; }

		public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }

		internal override void PerformResume()
		{
			base.PerformResume();
			foreach (var f in SupportFragmentManager.Shown.ToList())
				f.PerformResume();
		}

		internal override void PerformPause()
		{
			foreach (var f in SupportFragmentManager.Shown.ToList())
				f.PerformPause();
			base.PerformPause();
		}

		/// <summary>A request code above 0xffff came from a fragment (its index in the high bits): hand the result to it.</summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			int index = (requestCode >> 16) - 1;
			if (index >= 0 && index < SupportFragmentManager.Fragments.Count)
				SupportFragmentManager.Fragments[index].OnActivityResult(requestCode & 0xffff, resultCode, data);
		}
	}

	public class FragmentManager : Java.Lang.Object
	{
		internal readonly FragmentActivity Activity;
		internal readonly List<Fragment> Fragments = new List<Fragment>();
		/// <summary>Fragments whose view is on screen.</summary>
		internal readonly List<Fragment> Shown = new List<Fragment>();

		internal FragmentManager(FragmentActivity activity) { Activity = activity; }

		/// <summary>Creates the fragment's view (OnCreate the first time, then OnCreateView and OnViewCreated) and resumes it with the activity.</summary>
		internal View Show(Fragment f, ViewGroup container)
		{
			if (!Fragments.Contains(f))
			{
				Fragments.Add(f);
				f.Activity = Activity;
				f.PerformCreate();
			}
			var view = f.OnCreateView(new LayoutInflater(Activity), container, null);
			f.View = view;
			if (view != null)
				f.OnViewCreated(view, null);
			Shown.Add(f);
			if (Activity.Resumed)
				f.PerformResume();
			return view;
		}

		/// <summary>Pauses the fragment and destroys its view.</summary>
		internal void Hide(Fragment f)
		{
			if (!Shown.Remove(f))
				return;
			if (f.Resumed)
				f.PerformPause();
			f.OnDestroyView();
			f.View = null;
		}
	}

	public class Fragment : Java.Lang.Object
	{
		internal bool Resumed;

		public Fragment() { }

		public FragmentActivity Activity { get; internal set; }
		public Context Context => Activity;
		public Bundle Arguments { get; set; }
		public View View { get; internal set; }

		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
		public virtual void OnResume() { }
		public virtual void OnPause() { }
		public virtual void OnDestroyView() { }
		public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

		internal void PerformCreate() => OnCreate(null);
		internal void PerformResume() { Resumed = true; OnResume(); }
		internal void PerformPause() { Resumed = false; OnPause(); }

		public void StartActivity(Intent intent) => Activity.StartActivity(intent);

		/// <summary>Goes through the activity with the request code tagged with this fragment, so the result comes back here.</summary>
		public void StartActivityForResult(Intent intent, int requestCode)
		{
			int index = Activity.SupportFragmentManager.Fragments.IndexOf(this);
			Activity.Host.StartActivity(intent, Activity, ((index + 1) << 16) + (requestCode & 0xffff), null);
		}
	}

	public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
	{
		protected FragmentPagerAdapter(FragmentManager fm) { FragmentManager = fm; }
		internal FragmentManager FragmentManager;
		public abstract Fragment GetItem(int position);
	}
}

namespace AndroidX.ViewPager.Widget
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
	}

	/// <summary>Shows one page at a time: the current page's fragment view, with its lifecycle.</summary>
	public class ViewPager : ViewGroup
	{
		PagerAdapter m_adapter;
		int m_current;
		global::AndroidX.Fragment.App.Fragment m_shown;

		public ViewPager(Context context) : base(context) { }

		public PagerAdapter Adapter
		{
			get => m_adapter;
			set { m_adapter = value; m_current = 0; ShowPage(); }
		}

		public int CurrentItem
		{
			get => m_current;
			set
			{
				if (m_adapter == null || value < 0 || value >= m_adapter.Count)
					return;
				if (value == m_current && m_shown != null)
					return;
				m_current = value;
				ShowPage();
			}
		}

		void ShowPage()
		{
			var fpa = m_adapter as global::AndroidX.Fragment.App.FragmentPagerAdapter;
			if (m_shown != null)
				fpa?.FragmentManager.Hide(m_shown);
			m_shown = null;
			RemoveAllViews();
			if (fpa == null || fpa.Count == 0)
				return;
			m_shown = fpa.GetItem(m_current);
			var view = fpa.FragmentManager.Show(m_shown, this);
			if (view != null)
				AddView(view);
		}
	}
}

namespace AndroidX.AppCompat.App
{
	public class ActionBar : Java.Lang.Object
	{
		internal bool HomeAsUp, HomeEnabled;
		internal AndroidX.AppCompat.Widget.Toolbar Toolbar;

		public string Title
		{
			get => Toolbar.Title;
			set => Toolbar.Title = value;
		}

		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
		public void SetHomeButtonEnabled(bool enabled) => HomeEnabled = enabled;
	}

	public class AppCompatActivity : global::AndroidX.Fragment.App.FragmentActivity
	{
		public AppCompatActivity() { }

		public ActionBar SupportActionBar { get; private set; }

		/// <summary>The toolbar becomes the action bar; its title shows the activity's label.</summary>
		public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			SupportActionBar = toolbar == null ? null : new ActionBar { Toolbar = toolbar };
			if (toolbar != null && toolbar.Title == null)
				toolbar.Title = Host.LabelOf(GetType());
		}
	}
}

namespace AndroidX.AppCompat.Widget
{
	public class Toolbar : ViewGroup
	{
		public Toolbar(Context context) : base(context) { }
		public string Title { get; set; }

		internal override void ApplyXml(XElement e, Inflater inf) => Title = inf.Text(e, "title");
	}

	public class SwitchCompat : CompoundButton
	{
		public SwitchCompat(Context context) : base(context) { }
	}
}

namespace Google.Android.Material.BottomNavigation
{
	/// <summary>The tab bar: its items come from app:menu; choosing one raises NavigationItemSelected.</summary>
	public class BottomNavigationView : FrameLayout
	{
		readonly global::Android.Views.Menu m_menu = new global::Android.Views.Menu();
		int m_selected;

		public BottomNavigationView(Context context) : base(context) { }

		public class NavigationItemSelectedEventArgs : EventArgs
		{
			public NavigationItemSelectedEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
			public bool Handled { get; set; }
			public IMenuItem Item { get; }
		}

		public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;
		public IMenu Menu => m_menu;

		/// <summary>Setting it selects that item as a tap would.</summary>
		public int SelectedItemId
		{
			get => m_selected;
			set => Select(value);
		}

		internal bool Select(int id)
		{
			var item = m_menu.FindItem(id);
			if (item == null)
				return false;
			var e = new NavigationItemSelectedEventArgs(true, item);
			NavigationItemSelected?.Invoke(this, e);
			if (NavigationItemSelected == null || e.Handled)
				m_selected = id;
			return true;
		}

		internal override void ApplyXml(XElement e, Inflater inf)
		{
			int menu = inf.ResourceRef(Inflater.Attr(e, "menu"), "menu");
			if (menu != 0)
				inf.InflateMenu(menu, m_menu);
			if (m_menu.Items.Count > 0)
				m_selected = m_menu.Items[0].ItemId;
		}
	}
}
