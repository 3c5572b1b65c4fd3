/*
 * Shows a pitched map with 3D buildings. ViewDidLoad adds a map view sized to the controller's
 * view and starts significant-change location monitoring. The update handler stops monitoring,
 * centers the map on a fixed coordinate, and sets a tilted camera.
 */
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using MonoTouch.CoreLocation;
using MonoTouch.MapKit;

namespace Maps3D
{
	[Register ("Maps3DViewController")]
	public class Maps3DViewController : UIViewController
	{

		MKMapView mapView;
		CLLocationManager locationManager;
	
		public Maps3DViewController () : base ("Maps3DViewController", null)
		{
		}

		public override void DidReceiveMemoryWarning ()
		{
			base.DidReceiveMemoryWarning ();
		}
		
		public override void ViewDidLoad ()
		{
			base.ViewDidLoad ();

			mapView = new MKMapView(View.Bounds);
			Add (mapView);

			locationManager = new CLLocationManager();
			locationManager.LocationsUpdated += HandleLocationsUpdated;
			locationManager.StartMonitoringSignificantLocationChanges();
		}

		void HandleLocationsUpdated(object sender, CLLocationsUpdatedEventArgs e)
		{
			CLLocationCoordinate2D Buckhead = e.Locations[0].Coordinate;
			
			Buckhead = new CLLocationCoordinate2D(33.755000,-84.390000);
			
			// Monitoring is stopped here so that later location changes do not reset the region
			// and camera.
			locationManager.StopMonitoringSignificantLocationChanges();
			
			mapView.ShowsUserLocation = true;
			mapView.Region = new MKCoordinateRegion(Buckhead,new MKCoordinateSpan(.1,.1));
			mapView.ShowsBuildings = true;
			mapView.PitchEnabled = true;
			
			CLLocationCoordinate2D eye = new CLLocationCoordinate2D(Buckhead.Latitude, Buckhead.Longitude);
			// The target is 0.01 degrees south and west of the eye, for example (33.745, -84.40)
			// from (33.755, -84.39).
			CLLocationCoordinate2D target = new CLLocationCoordinate2D(Buckhead.Latitude - 0.010000,Buckhead.Longitude - 0.010000);
				
			// Places the camera 500 meters above the eye, looking toward the target, so the view
			// is tilted.
			mapView.Camera = MKMapCamera.CameraLookingAtCenterCoordinate(target,eye,500);			

		}

		public override bool ShouldAutorotateToInterfaceOrientation (UIInterfaceOrientation toInterfaceOrientation)
		{
			// Return true for supported orientations
			return (toInterfaceOrientation != UIInterfaceOrientation.PortraitUpsideDown);
		}
		
		private void ReleaseDesignerOutlets ()
		{
		}
	}
}
