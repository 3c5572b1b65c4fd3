/*
 * Animates a modal presentation. UIKit asks TransitionDuration for the length, then calls
 * AnimateTransition. That adds the incoming view to the container, collapses its frame to zero
 * size and grows it to its bounds, then reports completion.
 */
using System.Linq;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using System.Drawing;
using MonoTouch;

namespace IntroToiOS7
{
	public class CustomTransitionAnimator : UIViewControllerAnimatedTransitioning
	{
		public CustomTransitionAnimator () : base ()
		{
		}

		public override double TransitionDuration (IUIViewControllerContextTransitioning transitionContext)
		{
			// The value is in seconds, and AnimateTransition passes this same value to
			// UIView.Animate.
			return 1;
		}

		public override void AnimateTransition (IUIViewControllerContextTransitioning transitionContext)
		{
			var containerView = transitionContext.ContainerView;
			
			//var: compiler figures out what the variable is based on the function call

			var destinationController = transitionContext.GetViewControllerForKey(UITransitionContext.ToViewControllerKey);
			
			var destinationView = destinationController.View;

			// This is read before the frame is emptied, so the target keeps full size: for
			// example, a 320x568 view ends at origin 0,0, 320x568.
			var finalFrame = destinationController.View.Bounds;
			
			// The incoming view must be in the container before it can show during the transition.
			containerView.AddSubview (destinationView);
			
			//the reason this is here is because we want to have or manipulate a starting point and ending point for the animation.
			//empty is like a init'erfied frame
			//start off form nothing we want to get into view
			destinationView.Frame = RectangleF.Empty;
			
			//animates the view from the empty frame to its bounds, then completes the transition
			UIView.Animate (TransitionDuration (transitionContext), () => destinationView.Frame = finalFrame,
			() => transitionContext.CompleteTransition (true));
			
		}
	}
}
