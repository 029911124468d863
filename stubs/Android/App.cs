// Stand-in for Android.App: activities (their lifecycle is driven by the host), the application
// context, dialogs (kept by the host so they can be read and answered) and the manifest attributes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Host;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	public class Application : Context
	{
		public override Context ApplicationContext => this;
	}

	public class Activity : Context
	{
		Window m_window;
		IMenu m_optionsMenu;
		internal bool Resumed, Finishing, Destroyed;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;
		/// <summary>Who asked for this activity's result, and with which request code.</summary>
		internal Activity ResultTo;
		internal int RequestCode = -1;
		internal readonly List<(int code, Result result, Intent data)> PendingResults = new List<(int, Result, Intent)>();

		public Intent Intent { get; set; }
		public Window Window => m_window ??= new Window(this);
		public IWindowManager WindowManager { get; } = new Display();
		public MenuInflater MenuInflater => new MenuInflater(this);
		public LayoutInflater LayoutInflater => new LayoutInflater(this);
		public bool IsFinishing => Finishing;

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnNewIntent(Intent intent) { }
		protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
		public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
		public virtual void OnBackPressed() => Finish();

		/// <summary>
		/// This stub always passes a null bundle, so OnCreate never sees saved state. Android
		/// instead passes the saved state when it recreates an activity.
		/// </summary>
		internal void PerformCreate() => OnCreate(null);
		internal virtual void PerformResume() { Resumed = true; OnResume(); }
		internal virtual void PerformPause() { Resumed = false; OnPause(); }
		internal void PerformDestroy() { Destroyed = true; OnDestroy(); }
		internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
		internal void PerformActivityResult(int code, Result result, Intent data) => OnActivityResult(code, result, data);

		/// <summary>The options menu, created on first use through OnCreateOptionsMenu.</summary>
		internal IMenu OptionsMenu
		{
			get
			{
				if (m_optionsMenu == null)
				{
					m_optionsMenu = new Menu();
					OnCreateOptionsMenu(m_optionsMenu);
				}
				return m_optionsMenu;
			}
		}

		/// <summary>The options menu is created anew through OnCreateOptionsMenu when next shown.</summary>
		public void InvalidateOptionsMenu() => m_optionsMenu = null;

		public void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));

		public void SetContentView(View view)
		{
			Window.Decor.RemoveAllViews();
			Window.Decor.AddView(view);
		}

		public View FindViewById(int id) => Window.DecorView.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

		public void SetResult(Result resultCode) => SetResult(resultCode, null);
		public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

		/// <summary>Closes this activity once the current work is done; its caller then gets the result.</summary>
		public virtual void Finish() => Host.Finish(this);

		/// <summary>Finishes the activity this one started with the given request code.</summary>
		public void FinishActivity(int requestCode) => Host.FinishActivity(this, requestCode);

		public override void StartActivity(Intent intent) => Host.StartActivity(intent, this, -1, null);
		public virtual void StartActivityForResult(Intent intent, int requestCode) => Host.StartActivity(intent, this, requestCode, null);

		/// <summary>Runs at once on the UI thread, otherwise queues the action for the UI thread.</summary>
		public void RunOnUiThread(Action action) => Host.RunOnUiThread(action);

		/// <summary>No content providers are installed, so every query finds nothing (null).</summary>
		public ICursor ManagedQuery(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;
	}

	public class Dialog : Java.Lang.Object
	{
		internal Context Owner;
		internal bool Cancelable = true;

		public Dialog(Context context) { Owner = context; }
		public bool IsShowing { get; private set; }

		public void Show()
		{
			if (IsShowing)
				return;
			IsShowing = true;
			Owner.Host.ShowDialog(this);
		}

		public void Dismiss()
		{
			IsShowing = false;
			Owner.Host.RemoveDialog(this);
		}

		public void SetCancelable(bool flag) => Cancelable = flag;
	}

	public class AlertDialog : Dialog
	{
		internal string Title, Message;
		internal readonly List<(string text, int which, EventHandler<DialogClickEventArgs> handler)> Buttons = new List<(string, int, EventHandler<DialogClickEventArgs>)>();

		protected AlertDialog(Context context) : base(context) { }

		/// <summary>Clicks the button: dismisses the dialog, then runs the button's handler.</summary>
		internal void Click(int index)
		{
			var b = Buttons[index];
			Dismiss();
			b.handler?.Invoke(this, new DialogClickEventArgs(b.which));
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog m_dialog;

			public Builder(Context context) { m_dialog = new AlertDialog(context); }

			public Builder SetTitle(string title) { m_dialog.Title = title; return this; }
			public Builder SetMessage(string message) { m_dialog.Message = message; return this; }
			public Builder SetCancelable(bool cancelable) { m_dialog.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, (int)DialogButtonType.Positive, handler);
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, (int)DialogButtonType.Negative, handler);
			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, (int)DialogButtonType.Neutral, handler);

			Builder Button(string text, int which, EventHandler<DialogClickEventArgs> handler)
			{
				m_dialog.Buttons.RemoveAll(b => b.which == which);
				m_dialog.Buttons.Add((text, which, handler));
				return this;
			}

			/// <summary>
			/// This stub returns the same dialog on every call, so a second Create shares its
			/// title, buttons and showing state with the first. Android's create() builds a new
			/// dialog each time.
			/// </summary>
			public AlertDialog Create() => m_dialog;

			public AlertDialog Show()
			{
				m_dialog.Show();
				return m_dialog;
			}
		}
	}

	public class DatePickerDialog : AlertDialog
	{
		readonly EventHandler<DateSetEventArgs> m_callBack;
		internal readonly DateTime Initial;

		/// <summary>monthOfYear counts from 0, as on Android.</summary>
		public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
		{
			m_callBack = callBack;
			Initial = new DateTime(year, monthOfYear + 1, dayOfMonth);
			DatePicker = new DatePicker(context) { MinDate = -2208988800000 };
			Title = "Pick a date";
			// In this stub, OK always reports the date the dialog opened with, never one chosen in
			// DatePicker. On Android, OK reports the picker's current date. Only SetDate passes
			// any other date.
			Buttons.Add(("OK", (int)DialogButtonType.Positive, (s, e) => Fire(Initial)));
			Buttons.Add(("Cancel", (int)DialogButtonType.Negative, null));
		}

		public DatePicker DatePicker { get; }
		public event EventHandler<DateSetEventArgs> DateSet;

		/// <summary>Picks the date and presses OK; a day before MinDate cannot be picked.</summary>
		internal bool SetDate(DateTime date)
		{
			if (date.Date < DateTimeOffset.FromUnixTimeMilliseconds(DatePicker.MinDate).LocalDateTime.Date)
				return false;
			Dismiss();
			Fire(date);
			return true;
		}

		void Fire(DateTime date)
		{
			var e = new DateSetEventArgs(date.Date);
			m_callBack?.Invoke(this, e);
			DateSet?.Invoke(this, e);
		}

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs(DateTime date) { Date = date; }
			public DateTime Date { get; }
			public int Year => Date.Year;
			/// <summary>Counts from 0.</summary>
			public int MonthOfYear => Date.Month - 1;
			public int DayOfMonth => Date.Day;
		}
	}

	/// <summary>An activity's manifest entry.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool Exported { get; set; }
		public bool ResizeableActivity { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	/// <summary>An intent filter of the activity it stands on (app links).</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public string DataPathPrefix { get; set; }
		public string DataPath { get; set; }
		public bool AutoVerify { get; set; }
	}
}
