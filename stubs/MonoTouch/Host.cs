// Stand-in for the iOS host: runs the commands on standard input and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using MonoTouch.CoreLocation;
using MonoTouch.UIKit;

namespace MonoTouch
{
	public static class Host
	{
		internal static UIWindow Window;

		internal static string Number (double value) => value.ToString ("0.######", CultureInfo.InvariantCulture);

		internal static string Rect (RectangleF r) => string.Join (",", new[] { r.X, r.Y, r.Width, r.Height }.Select (v => Number (v)));

		internal static void Run ()
		{
			Print ();
			string line;
			while ((line = Console.ReadLine ()) != null) {
				var words = line.Split (' ', 2);
				var arg = words.Length == 2 ? words[1] : "";
				var place = arg.Split (' ');
				if (words[0] == "tap" && arg != "") {
					if (Tap (arg))
						Print ();
					else
						Console.WriteLine ("no button or tab \"" + arg + "\" on screen");
				} else if (words[0] == "location" && place.Length == 2 && double.TryParse (place[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
					&& double.TryParse (place[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude)) {
					CLLocationManager.Deliver (new CLLocation (latitude, longitude));
					Print ();
				} else if (words[0] == "rotate" && Enum.TryParse<UIInterfaceOrientation> (arg, out var orientation) && Enum.IsDefined (orientation))
					Console.WriteLine (arg + (Top ().ShouldAutorotateToInterfaceOrientation (orientation) ? " allowed" : " refused"));
				else
					Console.WriteLine ("not understood: " + line);
			}
		}

		static UIViewController Visible ()
		{
			var controller = Window.RootViewController;
			if (controller is UITabBarController tabs)
				controller = tabs.ViewControllers[tabs.Selected];
			return controller is UINavigationController nav ? nav.TopViewController : controller;
		}

		static UIViewController Top ()
		{
			var controller = Visible ();
			while (controller.Presented != null)
				controller = controller.Presented;
			return controller;
		}

		static IEnumerable<UIView> Tree (UIView view) => new[] { view }.Concat (view.Subviews.SelectMany (Tree));

		// A presented screen covers the tabs, so only its own buttons can be tapped.
		static bool Tap (string title)
		{
			var top = Top ();
			var button = Tree (top.View).OfType<UIButton> ().FirstOrDefault (b => b.Title == title);
			var tabs = Window.RootViewController as UITabBarController;
			var tab = tabs == null || top != Visible () ? -1 : Array.FindIndex (tabs.ViewControllers, c => c.Title == title);
			if (button != null)
				button.Tap ();
			else if (tab >= 0)
				tabs.Selected = tab;
			return button != null || tab >= 0;
		}

		static void Print ()
		{
			Console.WriteLine ("window " + Rect (Window.Frame));
			if (Window.RootViewController is UITabBarController tabs)
				Console.WriteLine ("tabs " + string.Join (" ", tabs.ViewControllers.Select ((c, i) => i == tabs.Selected ? "[" + c.Title + "]" : c.Title)));
			var label = "controller ";
			for (var controller = Visible (); controller != null; controller = controller.Presented, label = "presented ") {
				var view = controller.View;
				Console.WriteLine (label + controller.GetType () + " \"" + controller.Title + "\"");
				PrintView (view, "  ");
			}
			Console.WriteLine ();
		}

		static void PrintView (UIView view, string indent)
		{
			Console.WriteLine (indent + view.GetType ().Name + " " + Rect (view.Frame) + view.Details);
			foreach (var subview in view.Subviews)
				PrintView (subview, indent + "  ");
		}
	}
}
