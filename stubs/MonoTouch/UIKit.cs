// Stand-in for the iOS host's UIKit: only what the apps call; MonoTouch.Host prints the screen.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using MonoTouch.CoreLocation;
using MonoTouch.Foundation;

namespace MonoTouch.UIKit
{
	public enum UIButtonType { RoundedRect }

	public enum UIControlState { Normal }

	public enum UIModalPresentationStyle { FullScreen, Custom }

	public enum UIInterfaceOrientation { Portrait = 1, PortraitUpsideDown, LandscapeRight, LandscapeLeft }

	public class UIApplication
	{
		// Finds the delegate in the app that called, launches it, then runs the host's commands.
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void Main (string[] args, string principalClassName, string delegateClassName)
		{
			var type = Assembly.GetCallingAssembly ().GetTypes ().First (t => t.GetCustomAttribute<RegisterAttribute> ()?.Name == delegateClassName);
			// Managers left registered by an earlier run in the same process would otherwise still
			// receive fixes from the location command.
			CLLocationManager.Monitoring.Clear ();
			((UIApplicationDelegate) Activator.CreateInstance (type)).FinishedLaunching (new UIApplication (), null);
			Host.Run ();
		}
	}

	public class UIApplicationDelegate
	{
		public virtual bool FinishedLaunching (UIApplication application, NSDictionary launchOptions) => true;
	}

	public class UIScreen
	{
		public static readonly UIScreen MainScreen = new UIScreen ();

		/// <summary>
		/// Always 320 by 568 here, whatever the device; UIKit gives the real screen's bounds.
		/// </summary>
		public RectangleF Bounds => new RectangleF (0, 0, 320, 568);
	}

	public class UIColor
	{
		public static readonly UIColor White = new UIColor ("White");

		readonly string name;

		UIColor (string name)
		{
			this.name = name;
		}

		public override string ToString () => name;
	}

	public class UIView
	{
		internal readonly List<UIView> Subviews = new List<UIView> ();

		public UIView ()
		{
		}

		public UIView (RectangleF frame)
		{
			Frame = frame;
		}

		public RectangleF Frame { get; set; }
		public RectangleF Bounds => new RectangleF (PointF.Empty, Frame.Size);
		public UIColor BackgroundColor { get; set; }

		internal virtual string Details => BackgroundColor == null ? "" : " background " + BackgroundColor;

		public void AddSubview (UIView view) => Subviews.Add (view);

		public void Add (UIView view) => AddSubview (view);

		/// <summary>
		/// Runs both blocks at once in order and only prints the duration; UIKit animates over the
		/// duration and calls completion afterwards.
		/// </summary>
		public static void Animate (double duration, Action animation, Action completion)
		{
			Console.WriteLine ("animate " + Host.Number (duration) + "s");
			animation ();
			completion ();
		}
	}

	public class UIButton : UIView
	{
		internal string Title;

		public event EventHandler TouchUpInside;

		internal override string Details => " \"" + Title + "\"" + base.Details;

		public static UIButton FromType (UIButtonType type) => new UIButton ();

		/// <summary>
		/// The state is ignored, so one title serves every state; UIKit keeps a title per state.
		/// </summary>
		public void SetTitle (string title, UIControlState forState) => Title = title;

		internal void Tap () => TouchUpInside?.Invoke (this, EventArgs.Empty);
	}

	public class UIWindow : UIView
	{
		public UIWindow (RectangleF frame) : base (frame)
		{
		}

		public UIViewController RootViewController { get; set; }

		public void MakeKeyAndVisible () => Host.Window = this;
	}

	public class UIViewController
	{
		readonly string nibName;
		UIView view;
		internal UIViewController Presented;

		public UIViewController ()
		{
		}

		public UIViewController (string nibName, NSBundle bundle)
		{
			this.nibName = nibName;
		}

		public string Title { get; set; }
		public UIModalPresentationStyle ModalPresentationStyle { get; set; }
		public UIViewControllerTransitioningDelegate TransitioningDelegate { get; set; }

		// Made on first use, from the nib's top view when there is one, and then ViewDidLoad runs.
		public UIView View {
			get {
				if (view == null) {
					view = new UIView (nibName == null ? UIScreen.MainScreen.Bounds : NibFrame ());
					ViewDidLoad ();
				}
				return view;
			}
		}

		RectangleF NibFrame ()
		{
			var path = Path.Combine (AppContext.BaseDirectory, nibName + ".xib");
			if (!File.Exists (path))
				throw new InvalidOperationException ("NSInternalInconsistencyException: Could not load NIB in bundle with name '" + nibName + "'");
			var rect = XDocument.Load (path).Descendants ("view").First ().Element ("rect");
			float Get (string name) => float.Parse (rect.Attribute (name).Value, CultureInfo.InvariantCulture);
			return new RectangleF (Get ("x"), Get ("y"), Get ("width"), Get ("height"));
		}

		public virtual void ViewDidLoad ()
		{
		}

		public virtual void DidReceiveMemoryWarning ()
		{
		}

		public virtual bool ShouldAutorotateToInterfaceOrientation (UIInterfaceOrientation toInterfaceOrientation)
		{
			return toInterfaceOrientation == UIInterfaceOrientation.Portrait;
		}

		public void Add (UIView view) => View.AddSubview (view);

		public void PresentViewController (UIViewController viewControllerToPresent, bool animated, Action completionHandler)
		{
			Presented = viewControllerToPresent;
			// The animated flag is ignored, and the completion handler runs as soon as the
			// animator returns; UIKit waits until the transition is completed.
			if (viewControllerToPresent.ModalPresentationStyle == UIModalPresentationStyle.Custom)
				viewControllerToPresent.TransitioningDelegate?.PresentingController (viewControllerToPresent, this, this)?.AnimateTransition (new TransitionContext (viewControllerToPresent));
			completionHandler?.Invoke ();
		}
	}

	public class UINavigationController : UIViewController
	{
		internal readonly UIViewController TopViewController;

		public UINavigationController (UIViewController rootViewController)
		{
			TopViewController = rootViewController;
		}
	}

	public class UITabBarController : UIViewController
	{
		internal int Selected;

		public UIViewController[] ViewControllers { get; set; }
	}

	public static class UITransitionContext
	{
		public const string ToViewControllerKey = "UITransitionContextToViewControllerKey";
	}

	public interface IUIViewControllerContextTransitioning
	{
		UIView ContainerView { get; }

		UIViewController GetViewControllerForKey (string key);

		void CompleteTransition (bool didComplete);
	}

	public interface IUIViewControllerAnimatedTransitioning
	{
		double TransitionDuration (IUIViewControllerContextTransitioning transitionContext);

		void AnimateTransition (IUIViewControllerContextTransitioning transitionContext);
	}

	public abstract class UIViewControllerAnimatedTransitioning : IUIViewControllerAnimatedTransitioning
	{
		public abstract double TransitionDuration (IUIViewControllerContextTransitioning transitionContext);

		public abstract void AnimateTransition (IUIViewControllerContextTransitioning transitionContext);
	}

	public class UIViewControllerTransitioningDelegate
	{
		public virtual IUIViewControllerAnimatedTransitioning PresentingController (UIViewController presented, UIViewController presenting, UIViewController source) => null;
	}

	class TransitionContext : IUIViewControllerContextTransitioning
	{
		readonly UIViewController to;

		public TransitionContext (UIViewController to)
		{
			this.to = to;
		}

		public UIView ContainerView { get; } = new UIView (UIScreen.MainScreen.Bounds);

		public UIViewController GetViewControllerForKey (string key) => key == UITransitionContext.ToViewControllerKey ? to : null;

		public void CompleteTransition (bool didComplete) => Console.WriteLine (didComplete ? "transition completed" : "transition cancelled");
	}
}
