/*
 * Shows the You tab's screen.
 */
using MonoTouch.UIKit;

namespace IntroToiOS7
{
	public class PersonController : UIViewController
	{
	}
}
