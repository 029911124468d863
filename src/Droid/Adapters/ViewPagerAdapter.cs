/*
 * Serves a fixed array of fragments to a pager. Count is the array length, and GetItem indexes the
 * array directly. Valid positions are therefore 0 to Length minus 1, and any other position
 * throws.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

namespace BelveDex.Droid.Adapters
{
	public class ViewPagerAdapter : FragmentPagerAdapter
	{
		private AndroidX.Fragment.App.Fragment[] _fragments;

		public ViewPagerAdapter(AndroidX.Fragment.App.FragmentManager fm, AndroidX.Fragment.App.Fragment[] fragments) : base(fm)
		{
			this._fragments = fragments;
		}
		public override int Count
		{
			get
			{
				return _fragments.Length;
			}
		}

		public override AndroidX.Fragment.App.Fragment GetItem(int position)
		{
			// Return the Fragment instance for the specified position
			return _fragments[position];
		}
	}

}
