// The host's part (no Android counterpart): the phone that runs the app. It keeps the activity stack and
// drives lifecycles, keeps dialogs, opened pages and dialled numbers, runs all UI work on one thread
// (the caller's, through a SynchronizationContext it pumps) and gives the commands a person would:
// tap, type, pick, check, set a date, answer a dialog, choose a menu item, back, open a link, choose a file in a picker.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.BottomNavigation;

namespace Android.Host
{
	/// <summary>A command named something that is not on the screen.</summary>
	public class ScreenException : Exception
	{
		public ScreenException(string message) : base(message) { }
	}

	/// <summary>An open dialog: its title, message and button texts; a date picker also has its date.</summary>
	public sealed class DialogInfo
	{
		public string Title { get; init; }
		public string Message { get; init; }
		public IReadOnlyList<string> Buttons { get; init; }
		public bool Cancelable { get; init; }
		public DateTime? PickerDate { get; init; }
	}

	public sealed class PhoneHost
	{
		/// <summary>The phone started last.</summary>
		public static PhoneHost Running { get; private set; }

		readonly UiLoop m_ui = new UiLoop();
		readonly List<Activity> m_stack = new List<Activity>();
		readonly List<Dialog> m_dialogs = new List<Dialog>();
		int m_background;
		/// <summary>The activity waiting on an open picker (ACTION_PICK), and its request code.</summary>
		(Activity from, int code)? m_picking;
		/// <summary>Thread-pool threads busy when the app is not (e.g. a test runner waiting on its own work).</summary>
		int m_idleBusy = int.MaxValue;
		internal Inflater Inflater;
		internal Application Application;
		internal readonly HttpClient Web = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });

		public Assembly App { get; }
		/// <summary>Pages the app opened outside itself (the browser), in order.</summary>
		public List<string> OpenedUrls { get; } = new List<string>();
		/// <summary>Numbers the app opened the dialer on, in order.</summary>
		public List<string> DialedNumbers { get; } = new List<string>();
		/// <summary>The activity stack, bottom first.</summary>
		public IReadOnlyList<Activity> Activities => m_stack;
		/// <summary>The activity on top (on screen), or null when the app has closed.</summary>
		public Activity Current => m_stack.LastOrDefault();
		/// <summary>The dialog open over the current activity, as read on screen; null when none is open.</summary>
		public DialogInfo Dialog => Open is AlertDialog d
			? new DialogInfo { Title = d.Title, Message = d.Message, Buttons = d.Buttons.Select(b => b.text).ToList(), Cancelable = d.Cancelable, PickerDate = (d as DatePickerDialog)?.Initial }
			: null;

		Dialog Open => m_dialogs.LastOrDefault(d => d.Owner == Current || !(d.Owner is Activity));

		PhoneHost(Assembly app) { App = app; }

		/// <summary>Loads the app and starts its launcher activity ([Activity(MainLauncher = true)]) or the given one.
		/// The phone's language is en-GB.</summary>
		public static PhoneHost Start(Assembly appAssembly, Type activityType = null)
		{
			var culture = new CultureInfo("en-GB");
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
			CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
			var host = new PhoneHost(appAssembly);
			Running = host;
			for (int i = 0; i < 5; i++, Thread.Sleep(10))
				host.m_idleBusy = Math.Min(host.m_idleBusy, BusyPoolThreads());
			var resource = appAssembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null)
				?? throw new ArgumentException("The app has no Resource class.");
			RuntimeHelpers.RunClassConstructor(resource.TypeHandle);
			host.Inflater = new Inflater(appAssembly, Android.Runtime.ResourceIdManager.AppResource ?? resource);
			host.Application = new Application();
			var type = activityType ?? appAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
				?? throw new ArgumentException("The app has no activity with MainLauncher = true.");
			host.Do(() => host.StartActivity(new Intent(host.Application, type) { Action = Intent.ActionMain }, null, -1, null));
			return host;
		}

		// ---- commands ----

		/// <summary>The view on the current screen with this id name (Resource.Id), view id number, or text (e.g. a button's).</summary>
		public View Find(string idName)
		{
			var root = Current?.Window.Decor;
			if (root == null)
				return null;
			if (int.TryParse(idName.TrimStart('#'), out int number))
				return root.FindViewById(number);
			int id = Inflater.ValueOf("id", idName);
			if (id != 0)
				return root.FindViewById(id);
			return All(root).FirstOrDefault(v => v is TextView t && Shown(v) && string.Equals(t.Text, idName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Taps the view (PerformClick). Nothing happens, and false is returned, when it is disabled, hidden or under a dialog.</summary>
		public bool Tap(string idName) => Do(() =>
		{
			var v = Require<View>(idName);
			if (!Usable(v))
				return false;
			v.PerformClick();
			return true;
		});

		/// <summary>Clears the text box, then types the text one character at a time (each raises TextChanged).
		/// A number keyboard types only digits, and for numberDecimal one point.</summary>
		public bool Type(string idName, string text) => Do(() =>
		{
			var v = Require<TextView>(idName);
			if (!Usable(v))
				return false;
			if (v.Text.Length > 0)
				v.Text = "";
			foreach (char c in text)
				if (v.InputType switch
				{
					"number" => char.IsAsciiDigit(c),
					"numberDecimal" => char.IsAsciiDigit(c) || c == '.' && !v.Text.Contains('.'),
					_ => true
				})
					v.Text += c;
			return true;
		});

		/// <summary>Picks the spinner item at this position.</summary>
		public bool Pick(string idName, int index) => Do(() =>
		{
			var s = Require<AdapterView>(idName);
			if (!Usable(s) || s.Items == null || index < 0 || index >= s.Items.Count)
				return false;
			s.SetSelection(index);
			return true;
		});

		/// <summary>Picks the spinner item with this text.</summary>
		public bool Pick(string idName, string item)
		{
			var s = Require<AdapterView>(idName);
			int index = Enumerable.Range(0, s.Items?.Count ?? 0).FirstOrDefault(i => s.Items.ItemAt(i)?.ToString() == item, -1);
			return Pick(idName, index);
		}

		/// <summary>Taps the check box or switch when it is not already in this state.</summary>
		public bool Check(string idName, bool on) => Do(() =>
		{
			var c = Require<CompoundButton>(idName);
			if (!Usable(c))
				return false;
			if (c.Checked != on)
				c.PerformClick();
			return true;
		});

		/// <summary>Picks the date in the open date picker and presses OK (month 1-12). False when none is open or the day is before its MinDate.</summary>
		public bool SetDate(int year, int month, int day) => Do(() => Open is DatePickerDialog d && d.SetDate(new DateTime(year, month, day)));

		/// <summary>Presses the open dialog's button with this text (any case).</summary>
		public bool AnswerDialog(string buttonText) => Do(() =>
		{
			if (!(Open is AlertDialog d))
				return false;
			int i = d.Buttons.FindIndex(b => string.Equals(b.text, buttonText, StringComparison.OrdinalIgnoreCase));
			if (i < 0)
				return false;
			d.Click(i);
			return true;
		});

		/// <summary>Chooses a menu item by id name: a bottom navigation item on screen, the toolbar's Up button ("home"),
		/// or an options menu item (OnCreateOptionsMenu, then OnOptionsItemSelected).</summary>
		public bool Menu(string idName) => Do(() =>
		{
			var a = Current;
			if (a == null || Open != null)
				return false;
			if (idName == "home")
			{
				if (!(a is AppCompatActivity ac) || ac.SupportActionBar?.HomeAsUp != true)
					return false;
				a.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home, "Up"));
				return true;
			}
			int id = Inflater.ValueOf("id", idName);
			var nav = All(a.Window.Decor).OfType<BottomNavigationView>().FirstOrDefault(b => Shown(b) && b.Menu.FindItem(id) != null);
			if (nav != null)
				return nav.Select(id);
			var item = a.OptionsMenu.FindItem(id);
			if (item == null)
				return false;
			a.OnOptionsItemSelected(item);
			return true;
		});

		/// <summary>The back button: cancels a cancelable dialog, otherwise OnBackPressed of the current activity.</summary>
		public void Back() => Do(() =>
		{
			var d = Open;
			if (d != null)
			{
				if (d.Cancelable)
					d.Dismiss();
				return 0;
			}
			Current?.OnBackPressed();
			return 0;
		});

		/// <summary>Chooses this file in the open picker (the gallery the app opened with ACTION_PICK), as a person would:
		/// the app gets OnActivityResult(Ok, file:// URI), then OnResume; null backs out (Canceled). False when no picker is open.</summary>
		public bool PickFile(string path) => Do(() =>
		{
			if (m_picking == null || !m_stack.Contains(m_picking.Value.from))
				return false;
			var (a, code) = m_picking.Value;
			m_picking = null;
			var data = path == null ? null : new Intent { Data = Android.Net.Uri.Parse(new System.Uri(System.IO.Path.GetFullPath(path)).AbsoluteUri) };
			a.PendingResults.Add((code, path == null ? Result.Canceled : Result.Ok, data));
			if (Current == a)
				Resume(a);
			return true;
		});

		/// <summary>Opens a link as the phone would (ACTION_VIEW): into the activity whose [IntentFilter] matches. False when none does.</summary>
		public bool OpenLink(string url) => Do(() =>
		{
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)).AddFlags(ActivityFlags.NewTask);
			intent.Component = FindFilter(intent);
			if (intent.Component == null)
				return false;
			StartActivity(intent, null, -1, null);
			return true;
		});

		/// <summary>Follows a link inside the WebView on screen, as a tap on a link in the page: its client is asked first.</summary>
		public bool Navigate(string url) => Do(() =>
		{
			var web = Current == null ? null : All(Current.Window.Decor).OfType<WebView>().FirstOrDefault(Shown);
			if (web == null)
				return false;
			web.Navigate(url, true);
			return true;
		});

		/// <summary>Runs queued UI work until nothing is left: no queued callbacks, no async void handler still running,
		/// no page loading and no busy or queued thread-pool work, for a short quiet spell. False on timeout.</summary>
		public bool WaitIdle(int timeoutMs = 30000) => Do(() =>
		{
			var sw = Stopwatch.StartNew();
			int quiet = 0;
			while (sw.ElapsedMilliseconds < timeoutMs)
			{
				if (m_ui.RunPending())
				{
					quiet = 0;
					continue;
				}
				int busy = BusyPoolThreads();
				m_idleBusy = Math.Min(m_idleBusy, busy);
				if (m_ui.Operations == 0 && m_background == 0 && busy <= m_idleBusy && ThreadPool.PendingWorkItemCount == 0)
				{
					if (++quiet >= 4)
						return true;
					m_ui.Signal.WaitOne(15);
				}
				else
				{
					quiet = 0;
					m_ui.Signal.WaitOne(15);
				}
			}
			return false;
		});

		/// <summary>The current screen as text: each visible view (id name, kind, text, state), the menu, the open dialog,
		/// and the last page or number the app opened outside itself.</summary>
		public string Screen() => Do(() =>
		{
			var sb = new StringBuilder();
			var a = Current;
			if (a == null)
				sb.AppendLine("(the app is closed)");
			else
			{
				sb.AppendLine($"[{a.GetType().Name}]");
				Dump(a.Window.Decor, 1, sb);
				var items = ((Android.Views.Menu)a.OptionsMenu).Items;
				if (items.Count > 0)
					sb.AppendLine("menu: " + string.Join(" | ", items.Select(i => $"{Inflater.NameOf("id", i.ItemId)} \"{i.Title}\"")));
			}
			if (Open is AlertDialog d)
				sb.AppendLine($"dialog \"{d.Title}\": {d.Message}" + (d is DatePickerDialog p ? $" {p.Initial:yyyy-MM-dd}" : "")
					+ " " + string.Join(" ", d.Buttons.Select(b => $"[{b.text}]")));
			if (OpenedUrls.Count > 0)
				sb.AppendLine("opened: " + OpenedUrls.Last());
			if (m_picking != null)
				sb.AppendLine("picker open: choose a file");
			if (DialedNumbers.Count > 0)
				sb.AppendLine("dialled: " + DialedNumbers.Last());
			return sb.ToString();
		});

		void Dump(View v, int depth, StringBuilder sb)
		{
			if (v.Visibility != ViewStates.Visible)
				return;
			string name = Inflater.NameOf("id", v.Id) ?? (v.Id != View.NoId ? "#" + v.Id : null);
			string detail = v switch
			{
				CompoundButton c => $" \"{c.Text}\" [{(c.Checked ? "x" : " ")}]",
				AdapterView s => $" \"{s.SelectedItem}\" of {s.Items?.Count ?? 0}",
				TextView t => t.Text.Length > 0 || t.Hint == null ? $" \"{t.Text}\"" : $" hint \"{t.Hint}\"",
				ImageView i => i.ImageResource != 0 ? " @drawable/" + Inflater.NameOf("drawable", i.ImageResource) : i.ImageBitmap != null ? $" bitmap {i.ImageBitmap.Width}x{i.ImageBitmap.Height}" : "",
				WebView w => $" {w.Url} \"{w.Title}\"",
				OxyPlot.Xamarin.Android.PlotView p => p.Model == null ? " (no model)" : " " + string.Join(", ", p.Model.Series.OfType<OxyPlot.Series.DataPointSeries>().Select(s => s.Points.Count + " points")),
				RadialProgress.RadialProgressView r => $" {r.Value} \"{r.LabelText}\"",
				AndroidX.AppCompat.Widget.Toolbar tb => $" \"{tb.Title}\"" + ((tb.Context as AppCompatActivity)?.SupportActionBar?.HomeAsUp == true ? " [home]" : ""),
				BottomNavigationView b => " " + string.Join(" ", ((Android.Views.Menu)b.Menu).Items.Select(i => (i.ItemId == b.SelectedItemId ? "*" : "") + $"{Inflater.NameOf("id", i.ItemId)}")),
				_ => null
			};
			bool show = name != null || detail != null || v.HasClickListener;
			if (show)
			{
				sb.Append(new string(' ', depth * 2)).Append(name ?? "-").Append(' ').Append(v.XmlKind ?? v.GetType().Name).Append(detail);
				if (!v.Enabled)
					sb.Append(" (disabled)");
				sb.AppendLine();
			}
			if (v is ViewGroup g)
				foreach (var c in g.Children.ToList())
					Dump(c, show ? depth + 1 : depth, sb);
		}

		// ---- the host's machinery, used by the stand-in classes ----

		internal string LabelOf(Type type) => type.GetCustomAttribute<ActivityAttribute>()?.Label ?? type.Name;

		internal void StartActivity(Intent intent, Activity from, int requestCode, object unused)
		{
			var type = intent.Component ?? FindFilter(intent);
			if (type == null)
			{
				OpenedUrls.Add(intent.Data?.ToString() ?? intent.Action);
				if (intent.Action == Intent.ActionPick && from != null && requestCode >= 0)
				{
					// The gallery opens over the app until PickFile answers it.
					m_picking = (from, requestCode);
					if (from.Resumed)
						from.PerformPause();
				}
				else
					LeaveAndComeBack();
				return;
			}
			var attr = type.GetCustomAttribute<ActivityAttribute>();
			if (intent.Flags.HasFlag(ActivityFlags.ClearTask) && intent.Flags.HasFlag(ActivityFlags.NewTask))
				foreach (var a in m_stack.ToList())
					Remove(a, false);
			else if (intent.Flags.HasFlag(ActivityFlags.ClearTop) || attr?.LaunchMode == Android.Content.PM.LaunchMode.SingleTask)
			{
				var existing = m_stack.LastOrDefault(a => a.GetType() == type && !a.Finishing);
				if (existing != null)
				{
					foreach (var a in m_stack.Skip(m_stack.IndexOf(existing) + 1).ToList())
						Remove(a, false);
					if (attr?.LaunchMode == Android.Content.PM.LaunchMode.SingleTask || intent.Flags.HasFlag(ActivityFlags.SingleTop))
					{
						existing.PerformNewIntent(intent);
						Resume(existing);
						return;
					}
					Remove(existing, false);
				}
			}
			else if ((attr?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop || intent.Flags.HasFlag(ActivityFlags.SingleTop)) && Current?.GetType() == type)
			{
				Current.PerformNewIntent(intent);
				return;
			}

			if (Current?.Resumed == true)
				Current.PerformPause();
			Activity act;
			try
			{
				act = (Activity)Activator.CreateInstance(type);
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
			act.Host = this;
			act.Intent = intent;
			if (requestCode >= 0 && from != null)
			{
				act.ResultTo = from;
				act.RequestCode = requestCode;
			}
			m_stack.Add(act);
			act.PerformCreate();
			if (Current == act && !act.Finishing)
				act.PerformResume();
		}

		Type FindFilter(Intent intent)
		{
			var uri = intent.Data;
			foreach (var t in App.GetTypes())
				foreach (var f in t.GetCustomAttributes<IntentFilterAttribute>())
					if (f.Actions.Contains(intent.Action)
						&& (f.DataScheme == null || string.Equals(f.DataScheme, uri?.Scheme, StringComparison.OrdinalIgnoreCase))
						&& (f.DataHost == null || string.Equals(f.DataHost, uri?.Host, StringComparison.OrdinalIgnoreCase))
						&& (f.DataPathPrefix == null || (uri?.Path ?? "").StartsWith(f.DataPathPrefix))
						&& (f.DataPath == null || uri?.Path == f.DataPath))
						return t;
			return null;
		}

		internal void Finish(Activity a)
		{
			if (a.Finishing || !m_stack.Contains(a))
				return;
			a.Finishing = true;
			Post(() => Remove(a, true));
		}

		internal void FinishActivity(Activity from, int requestCode)
		{
			foreach (var a in m_stack.Where(a => a.ResultTo == from && a.RequestCode == requestCode).ToList())
				Finish(a);
		}

		/// <summary>Pauses and destroys the activity; its result goes to the activity that asked for it; the new top resumes.</summary>
		void Remove(Activity a, bool resumeTop)
		{
			if (!m_stack.Contains(a))
				return;
			a.Finishing = true;
			if (a.Resumed)
				a.PerformPause();
			m_stack.Remove(a);
			m_dialogs.RemoveAll(d => d.Owner == a);
			a.PerformDestroy();
			if (a.ResultTo != null && m_stack.Contains(a.ResultTo))
				a.ResultTo.PendingResults.Add((a.RequestCode, a.ResultCode, a.ResultData));
			if (resumeTop && Current != null && !Current.Resumed)
				Resume(Current);
		}

		/// <summary>Delivers waiting results (OnActivityResult), then OnResume.</summary>
		void Resume(Activity a)
		{
			var results = a.PendingResults.ToList();
			a.PendingResults.Clear();
			foreach (var r in results)
				a.PerformActivityResult(r.code, r.result, r.data);
			if (!a.Resumed && Current == a && !a.Finishing)
				a.PerformResume();
		}

		internal void ShowDialog(Dialog d) => m_dialogs.Add(d);
		internal void RemoveDialog(Dialog d) => m_dialogs.Remove(d);
		internal void Dial(string number)
		{
			DialedNumbers.Add(number);
			LeaveAndComeBack();
		}

		/// <summary>A page or number opened outside the app: the activity on screen pauses, and resumes once the
		/// current work is done, before the next screen is shown (the member came back).</summary>
		void LeaveAndComeBack()
		{
			var a = Current;
			if (a?.Resumed != true)
				return;
			a.PerformPause();
			Post(() => Resume(a));
		}

		/// <summary>Queues the action for the UI thread.</summary>
		internal void Post(Action action) => m_ui.Post(_ => action(), null);

		internal void RunOnUiThread(Action action)
		{
			if (SynchronizationContext.Current == m_ui)
				action();
			else
				Post(action);
		}

		/// <summary>Background work that WaitIdle waits for.</summary>
		internal void RunInBackground(Func<Task> work)
		{
			Interlocked.Increment(ref m_background);
			Task.Run(async () =>
			{
				try { await work(); }
				finally { Interlocked.Decrement(ref m_background); m_ui.Signal.Set(); }
			});
		}

		static int BusyPoolThreads()
		{
			ThreadPool.GetMaxThreads(out int max, out _);
			ThreadPool.GetAvailableThreads(out int available, out _);
			return max - available - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
		}

		static IEnumerable<View> All(View v) => v is ViewGroup g ? new[] { v }.Concat(g.Children.ToList().SelectMany(All)) : new[] { v };

		/// <summary>Visible, with every parent visible, on the current screen.</summary>
		bool Shown(View v)
		{
			for (; v != null; v = v.Parent)
			{
				if (v.Visibility != ViewStates.Visible)
					return false;
				if (v.Parent == null)
					return v == Current?.Window.DecorView;
			}
			return false;
		}

		bool Usable(View v) => Open == null && v.Enabled && Shown(v);

		T Require<T>(string idName) where T : View
			=> Find(idName) as T ?? throw new ScreenException($"No {typeof(T).Name} '{idName}' on the screen of {Current?.GetType().Name}.");

		/// <summary>Runs the command on the caller's thread as the UI thread, then the UI work it queued.</summary>
		T Do<T>(Func<T> f)
		{
			var prev = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(m_ui);
			Running = this;
			try
			{
				T result = f();
				if (prev != m_ui)
					m_ui.RunPending();
				return result;
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(prev);
			}
		}

		void Do(Action a) => Do(() => { a(); return 0; });

		/// <summary>The UI thread's queue; async void handlers count as operations until they end.</summary>
		sealed class UiLoop : SynchronizationContext
		{
			readonly ConcurrentQueue<(SendOrPostCallback d, object state)> m_queue = new ConcurrentQueue<(SendOrPostCallback, object)>();
			internal readonly AutoResetEvent Signal = new AutoResetEvent(false);
			internal int Operations;

			public override void Post(SendOrPostCallback d, object state)
			{
				m_queue.Enqueue((d, state));
				Signal.Set();
			}

			public override void Send(SendOrPostCallback d, object state)
			{
				if (Current == this)
				{
					d(state);
					return;
				}
				using var done = new ManualResetEventSlim();
				ExceptionDispatchInfo error = null;
				Post(_ => { try { d(state); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } finally { done.Set(); } }, null);
				done.Wait();
				error?.Throw();
			}

			public override void OperationStarted() => Interlocked.Increment(ref Operations);

			public override void OperationCompleted()
			{
				Interlocked.Decrement(ref Operations);
				Signal.Set();
			}

			public override SynchronizationContext CreateCopy() => this;

			/// <summary>Runs what is queued now (and what that queues); true if anything ran.</summary>
			internal bool RunPending()
			{
				bool ran = false;
				while (m_queue.TryDequeue(out var work))
				{
					ran = true;
					work.d(work.state);
				}
				return ran;
			}
		}
	}
}
