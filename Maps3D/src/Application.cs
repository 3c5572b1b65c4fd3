using System;
using System.Linq;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace Maps3D
{
	/// <summary>
	/// The string passed to UIApplication.Main must match the Register name on the delegate class,
	/// or launch cannot find it.
	/// </summary>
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
}
