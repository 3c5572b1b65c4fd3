// Runs each app's entry point as the program does, with the commands on standard input.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class AppTests
{
	/// <summary>
	/// Map state the Maps3D screen prints once it has centred on a fix. The tests send other
	/// coordinates and still expect exactly this text, so the centre and camera do not follow the
	/// fix.
	/// </summary>
	const string Fixed = "Region 33.755,-84.39 span 0.1,0.1; Camera centre 33.745,-84.4 eye 33.755,-84.39 altitude 500; ShowsBuildings True, PitchEnabled True, ShowsUserLocation True";

	/// <summary>
	/// Console input and output are swapped process-wide, which is why parallel test runs are
	/// turned off above. The entry point returns only after the host has read every input line.
	/// </summary>
	static string Run (Type app, string input)
	{
		var output = new StringWriter ();
		Console.SetIn (new StringReader (input));
		Console.SetOut (output);
		app.Assembly.EntryPoint.Invoke (null, new object[] { new string[0] });
		return output.ToString ();
	}

	[Fact]
	public void Maps3DShowsItsMapAndRefusesUpsideDown ()
	{
		var screen = Run (typeof (Maps3D.AppDelegate), "rotate PortraitUpsideDown\nrotate LandscapeLeft\n");
		Assert.Contains ("controller Maps3D.Maps3DViewController \"\"\n  UIView 0,0,320,568\n    MKMapView 0,0,320,568 ", screen);
		Assert.EndsWith ("\nPortraitUpsideDown refused\nLandscapeLeft allowed\n", screen);
	}

	[Fact]
	public void Maps3DLooksAcrossDowntownOnceAfterTheFirstFix ()
	{
		// Print ends each screen with a blank line, so splitting on blank lines puts the launch
		// screen at 0 and one screen per accepted command after it. Equal screens 1 and 2 show
		// that the second fix changed nothing.
		var screens = Run (typeof (Maps3D.AppDelegate), "location 33.7 -84.3\nlocation 40 -70\n").Split ("\n\n");
		Assert.Contains ("MKMapView 0,0,320,568 " + Fixed, screens[1]);
		Assert.Equal (screens[1], screens[2]);
	}

	[Fact]
	public void IntroStartsOnHomeWithItsButton ()
	{
		var screen = Run (typeof (IntroToiOS7.AppDelegate), "");
		Assert.Contains ("tabs [Home] Map You\ncontroller IntroToiOS7.HomeScreenController \"Home\"\n  UIView 0,0,320,568\n    UIButton 20,100,280,30 \"2nd Screen\"\n", screen);
	}

	[Fact]
	public void IntroPresentsTheSecondScreenThroughTheAnimator ()
	{
		var screen = Run (typeof (IntroToiOS7.AppDelegate), "tap 2nd Screen\n");
		// The animator's lines come out during the tap, before the screen that follows it is
		// printed.
		Assert.Contains ("\nanimate 1s\ntransition completed\n", screen);
		Assert.Contains ("\npresented IntroToiOS7.SecondScreenViewController \"\"\n  UIView 0,0,320,568 background White\n", screen);
	}

	[Fact]
	public void IntroMapTabCentresAfterAFix ()
	{
		var screens = Run (typeof (IntroToiOS7.AppDelegate), "tap Map\nlocation 33.7 -84.3\n").Split ("\n\n");
		Assert.Contains ("tabs Home [Map] You\ncontroller Maps3D.Maps3DViewController", screens[1]);
		Assert.Contains ("MKMapView 0,0,320,568 " + Fixed, screens[2]);
	}

	[Fact]
	public void IntroYouTabShowsPersonController ()
	{
		Assert.Contains ("tabs Home Map [You]\ncontroller IntroToiOS7.PersonController", Run (typeof (IntroToiOS7.AppDelegate), "tap You\n"));
	}

	[Fact]
	public void IntroSaysWhenNoButtonOrTabHasTheTitle ()
	{
		var screen = Run (typeof (IntroToiOS7.AppDelegate), "tap Nowhere\ntap You\n");
		// A failed tap prints only its message and no screen, so the next output is the screen
		// from tap You.
		Assert.Contains ("\nno button or tab \"Nowhere\" on screen\nwindow", screen);
	}
}
