// Stand-in for the phone: starts the app's launcher activity (or --activity FullTypeName) on the
// Android stand-in, prints the screen as text after each command and reads commands from the console.
using System;
using System.Globalization;
using Android.Host;

class Program
{
	const string Help = "commands: tap ID | type ID TEXT | pick ID ITEM | check ID on|off | date YYYY-MM-DD | answer BUTTON | menu ID | back | link URL | file PATH (choose it in an open picker) | wait | quit";

	static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
		var app = typeof(BelveDex.Droid.Resource).Assembly;
		Type start = null;
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--activity")
				start = app.GetType(args[i + 1], true);

		PhoneHost phone;
		try
		{
			phone = PhoneHost.Start(app, start);
		}
		catch (Exception e)
		{
			Console.WriteLine("! the app stopped: " + e);
			return 1;
		}
		Console.WriteLine(Help);
		Show(phone);

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			string cmd = words[0].ToLowerInvariant(), rest = words.Length > 1 ? words[1].Trim() : "";
			string[] two = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (two.Length == 0)
				two = new[] { "" };
			string arg2 = two.Length > 1 ? two[1] : "";
			if (cmd == "quit")
				return 0;
			bool done = true;
			try
			{
				switch (cmd)
				{
					case "tap": done = phone.Tap(rest); break;
					case "type": done = phone.Type(two[0], arg2); break;
					case "pick": done = phone.Pick(two[0], arg2); break;
					case "check": done = phone.Check(two[0], arg2 == "on"); break;
					case "date":
						if (!DateTime.TryParseExact(rest, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
							throw new ScreenException("date takes YYYY-MM-DD");
						done = phone.SetDate(d.Year, d.Month, d.Day);
						break;
					case "answer": done = phone.AnswerDialog(rest); break;
					case "menu": done = phone.Menu(rest); break;
					case "back": phone.Back(); break;
					case "link": done = phone.OpenLink(rest); break;
					case "file": done = phone.PickFile(rest); break;
					case "wait": break;
					default: Console.WriteLine(Help); continue;
				}
			}
			catch (ScreenException e)
			{
				Console.WriteLine("! " + e.Message);
				continue;
			}
			catch (Exception e)
			{
				Console.WriteLine("! the app stopped: " + e);
			}
			if (!done)
				Console.WriteLine("! nothing happened");
			Show(phone);
		}
		return 0;
	}

	static void Show(PhoneHost phone)
	{
		try
		{
			phone.WaitIdle(15000);
		}
		catch (Exception e)
		{
			Console.WriteLine("! the app stopped: " + e);
		}
		Console.WriteLine(phone.Screen());
		if (Plugin.StoreReview.CrossStoreReview.Current.RequestCount > 0)
			Console.WriteLine("store reviews asked for: " + Plugin.StoreReview.CrossStoreReview.Current.RequestCount);
	}
}
