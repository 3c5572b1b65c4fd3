/*
 * Gives UIKit the animator for presentations that use this delegate, returning a new
 * CustomTransitionAnimator each time.
 */
using MonoTouch.UIKit;
using MonoTouch.Foundation;

namespace IntroToiOS7
{
	//ah transition delegates, what do you do?
	public class TransitioningDelegate : UIViewControllerTransitioningDelegate
	{
		//a new animator is created each time a presentation asks for one
		private CustomTransitionAnimator animator;

		public TransitioningDelegate () : base ()
		{
		}

		//overrides the parent class method to hand out our animator
		public override IUIViewControllerAnimatedTransitioning PresentingController (UIViewController presented, UIViewController presenting, UIViewController source)
		{
			// The field keeps only the latest animator, so earlier ones are overwritten.
			animator = new CustomTransitionAnimator();
			return animator;
		}
	}
}
