/*
 * Shows the Home tab's screen. ViewDidLoad adds a button whose tap builds a new
 * SecondScreenViewController, gives it a custom presentation style and a fresh
 * TransitioningDelegate, and presents it modally with animation so the custom animator runs.
 */
using System;
using System.Linq;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using System.Drawing;

namespace IntroToiOS7
{
	[Register ("HomeScreenController")]
	public class HomeScreenController : UIViewController
	{
		private UIButton button;
		private SecondScreenViewController Second;

		public HomeScreenController () : base ("HomeScreenController", null)
		{
		}

		public override void DidReceiveMemoryWarning ()
		{
			base.DidReceiveMemoryWarning ();
		}

		#region View lifecycle

		public override void ViewDidLoad() {
			//over here we set buttons. Once you have a button, add it to view, then to subview
			base.ViewDidLoad ();
			
			// Perform any additional setup after loading the view, typically from a nib.
			Title = "Home";
			
			button = UIButton.FromType(UIButtonType.RoundedRect);
			button.SetTitle("2nd Screen", UIControlState.Normal);
			
			// Fixed frame in points: 20 from the left, 100 from the top, 280 wide and 30 high,
			// whatever the view's bounds are.
			button.Frame = new RectangleF(20, 100, 280, 30);

			button.TouchUpInside += (object sender, EventArgs e) => {
				// Each tap makes a new second screen and replaces the one held in Second.
				Second = new SecondScreenViewController();
				// The custom style makes UIKit ask the transitioning delegate for an animator
				// instead of using a built-in transition.
				Second.ModalPresentationStyle = UIModalPresentationStyle.Custom;
				Second.TransitioningDelegate = new TransitioningDelegate();

				PresentViewController(Second, true, null);
			};
			
			this.View.Add(button);
		}

		/// <summary>
		/// Does the same steps as the button's lambda: new second screen, custom style, new
		/// delegate, animated presentation.
		/// </summary>
		private void PresentSecondScreen(object sender, EventArgs e)
		{
			Second = new SecondScreenViewController();
			Second.ModalPresentationStyle = UIModalPresentationStyle.Custom;
			
			Second.TransitioningDelegate = new TransitioningDelegate();
			
			PresentViewController(Second, true, null);
		}

		private void ReleaseDesignerOutlets ()
		{
		}

		#endregion
	}
}
