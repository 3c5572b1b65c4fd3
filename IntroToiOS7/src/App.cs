/*
 * Starts the app. Main hands control to UIKit and names the registered AppDelegate class. UIKit
 * then calls FinishedLaunching, which builds a full-screen window and wraps each of the three
 * screen controllers in its own navigation controller. It places the three stacks in one tab bar
 * controller, makes that the window's root and shows the window.
 */
using System;
using System.Linq;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace IntroToiOS7
{
	public class Application
	{
		// This is the main entry point of the application.
		static void Main (string[] args)
		{
			// if you want to use a different Application Delegate class from "AppDelegate"
			// you can specify it here.
			UIApplication.Main (args, null, "AppDelegate");
		}
	}
	
	/// <summary>
	/// The name given to Register must match the string passed to UIApplication.Main, because UIKit
	/// finds the delegate class by that name.
	/// </summary>
	[Register ("AppDelegate")]
	public class AppDelegate : UIApplicationDelegate
	{
		//ive made the next 2 lines members, so theyre available later.
		//i want to access them in diff headers
		private UIWindow window;
		private UITabBarController tabBarController;
		
		// This method is invoked when the application has loaded and is ready to run. In this 
		// method you should instantiate the window, load the UI into it and then make the window
		// visible.
		//
		public override bool FinishedLaunching (UIApplication app, NSDictionary options)
		{
			//uses the size of the iphone screen. UIScreen has all this data
			window = new UIWindow (UIScreen.MainScreen.Bounds);
			
			//normal stuff. We basically need to instantiate our controllers
			//keep this in mind when theres more than 1, because they all become tabs in the end
			HomeScreenController home = new HomeScreenController();
			Maps3D.Maps3DViewController map = new Maps3D.Maps3DViewController();
			PersonController person = new PersonController();
			
			UINavigationController homeNav = new UINavigationController(home);
			UINavigationController mapNav = new UINavigationController(map);
			UINavigationController personNav = new UINavigationController(person);
			
			//tab bar controller organizes 3 nav bars into one
			//which is what native apps are, and not one view, which is then segmented as such
			tabBarController = new UITabBarController();
			// Tabs appear in array order, so Home is the leftmost tab and You the rightmost.
			tabBarController.ViewControllers = new UIViewController[] { homeNav, mapNav, personNav };
			
			//you have to specify each tab's title in tab bar. 
			homeNav.Title = "Home";
			mapNav.Title = "Map";
			personNav.Title = "You";
			
			//instead of segmented view creator, we give it to other object
			window.RootViewController = tabBarController;
			//must be onscreen
			window.MakeKeyAndVisible();
			
			// Returning true tells UIKit that launch succeeded.
			return true;
		}

	}
}
