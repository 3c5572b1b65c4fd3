// Stand-in for the iOS host's CoreLocation and MapKit: fixes come from the host's "location" command.
using System;
using System.Collections.Generic;
using System.Drawing;
using MonoTouch.CoreLocation;
using MonoTouch.UIKit;

namespace MonoTouch.CoreLocation
{
	public struct CLLocationCoordinate2D
	{
		public double Latitude, Longitude;

		public CLLocationCoordinate2D (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public override string ToString () => Host.Number (Latitude) + "," + Host.Number (Longitude);
	}

	public class CLLocation
	{
		public CLLocation (double latitude, double longitude)
		{
			Coordinate = new CLLocationCoordinate2D (latitude, longitude);
		}

		public CLLocationCoordinate2D Coordinate { get; }
	}

	public class CLLocationsUpdatedEventArgs : EventArgs
	{
		public CLLocationsUpdatedEventArgs (CLLocation[] locations)
		{
			Locations = locations;
		}

		public CLLocation[] Locations { get; }
	}

	public class CLLocationManager
	{
		internal static readonly List<CLLocationManager> Monitoring = new List<CLLocationManager> ();

		public event EventHandler<CLLocationsUpdatedEventArgs> LocationsUpdated;

		/// <summary>
		/// Each call adds another entry, so a manager started twice gets every fix twice and needs
		/// two stops; CoreLocation delivers each fix once.
		/// </summary>
		public void StartMonitoringSignificantLocationChanges () => Monitoring.Add (this);

		public void StopMonitoringSignificantLocationChanges () => Monitoring.Remove (this);

		internal static void Deliver (CLLocation location)
		{
			foreach (var manager in Monitoring.ToArray ())
				manager.LocationsUpdated?.Invoke (manager, new CLLocationsUpdatedEventArgs (new[] { location }));
		}
	}
}

namespace MonoTouch.MapKit
{
	public struct MKCoordinateSpan
	{
		public double LatitudeDelta, LongitudeDelta;

		public MKCoordinateSpan (double latitudeDelta, double longitudeDelta)
		{
			LatitudeDelta = latitudeDelta;
			LongitudeDelta = longitudeDelta;
		}
	}

	public struct MKCoordinateRegion
	{
		public CLLocationCoordinate2D Center;
		public MKCoordinateSpan Span;

		public MKCoordinateRegion (CLLocationCoordinate2D center, MKCoordinateSpan span)
		{
			Center = center;
			Span = span;
		}
	}

	public class MKMapCamera
	{
		internal CLLocationCoordinate2D Center, Eye;
		internal double Altitude;

		public static MKMapCamera CameraLookingAtCenterCoordinate (CLLocationCoordinate2D centerCoordinate, CLLocationCoordinate2D fromEyeCoordinate, double eyeAltitude)
		{
			return new MKMapCamera { Center = centerCoordinate, Eye = fromEyeCoordinate, Altitude = eyeAltitude };
		}

		public override string ToString () => "centre " + Center + " eye " + Eye + " altitude " + Host.Number (Altitude);
	}

	public class MKMapView : UIView
	{
		public MKMapView (RectangleF frame) : base (frame)
		{
		}

		/// <summary>
		/// Region and Camera are stored apart here; in MapKit, setting the camera moves the map and
		/// so changes Region too.
		/// </summary>
		public MKCoordinateRegion Region { get; set; }
		public MKMapCamera Camera { get; set; }
		public bool ShowsBuildings { get; set; }
		public bool PitchEnabled { get; set; }
		public bool ShowsUserLocation { get; set; }

		internal override string Details => base.Details + " Region " + Region.Center + " span " + Host.Number (Region.Span.LatitudeDelta) + "," + Host.Number (Region.Span.LongitudeDelta)
			+ "; Camera " + (Camera?.ToString () ?? "none") + "; ShowsBuildings " + ShowsBuildings + ", PitchEnabled " + PitchEnabled + ", ShowsUserLocation " + ShowsUserLocation;
	}
}
