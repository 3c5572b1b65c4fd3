/*
 * The screen that the Home button presents through the custom transition; its view is white.
 */
using MonoTouch.UIKit;

namespace IntroToiOS7
{
	public class SecondScreenViewController : UIViewController
	{
		public override void ViewDidLoad ()
		{
			base.ViewDidLoad ();
			View.BackgroundColor = UIColor.White;
		}
	}
}
