/*
 * On launch, creates a window filling the main screen, sets a new Maps3DViewController as its root
 * view controller, and makes the window key and visible.
 */
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace Maps3D
{
	[Register ("AppDelegate")]
	public class AppDelegate : UIApplicationDelegate
	{
		// class-level declarations
		UIWindow window;
		Maps3DViewController viewController;

		public override bool FinishedLaunching (UIApplication app, NSDictionary options)
		{
			window = new UIWindow (UIScreen.MainScreen.Bounds);
			
			viewController = new Maps3DViewController ();
			window.RootViewController = viewController;
			window.MakeKeyAndVisible ();
			return true;
		}
	}
}
