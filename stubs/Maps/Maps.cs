// Stand-in for Google Maps for Android (Android.Gms.Maps, Android.Gms.Maps.Model): a map fragment
// whose view holds one image view per visible marker (its tag shown, a tap raises MarkerClick; a
// tap on the map raises MapClick), and a GoogleMap that checks its style and adds markers. The map
// is handed out, and the camera comes to rest after a move (CameraIdle), later on the main loop.
// Nothing is drawn.
using System;
using System.Text.Json;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using StandIn;

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		public LatLng(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }

		public double Longitude { get; }
	}

	public class LatLngBounds : Java.Lang.Object
	{
		public LatLngBounds(LatLng southwest, LatLng northeast)
		{
			Southwest = southwest;
			Northeast = northeast;
		}

		public LatLng Southwest { get; }

		public LatLng Northeast { get; }
	}

	public class BitmapDescriptor : Java.Lang.Object
	{
		internal int resourceId;
	}

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor { resourceId = resourceId };
	}

	public class MapStyleOptions : Java.Lang.Object
	{
		internal string json;

		/// <summary>Reads the style from a raw resource; a missing one throws Resources.NotFoundException.</summary>
		public static MapStyleOptions LoadRawResourceStyle(Context context, int resourceId) =>
			new MapStyleOptions { json = System.IO.File.ReadAllText(Res.File(resourceId, "raw")) };
	}

	public class MarkerOptions : Java.Lang.Object
	{
		internal LatLng position;
		internal BitmapDescriptor icon;

		public MarkerOptions SetPosition(LatLng latlng)
		{
			position = latlng;
			return this;
		}

		public MarkerOptions SetIcon(BitmapDescriptor iconDescriptor)
		{
			icon = iconDescriptor;
			return this;
		}

		/// <summary>Kept for its look only; nothing is drawn.</summary>
		public MarkerOptions Anchor(float u, float v) => this;
	}

	/// <summary>A marker, shown on the map's view as an image view with the marker's icon and tag.</summary>
	public class Marker : Java.Lang.Object
	{
		internal readonly ImageView view;

		internal Marker(ImageView view) { this.view = view; }

		public LatLng Position { get; internal set; }

		public Java.Lang.Object Tag
		{
			get => view.Tag;
			set => view.Tag = value;
		}

		public bool Visible
		{
			get => view.Visibility == ViewStates.Visible;
			set => view.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>A missing drawable throws Resources.NotFoundException.</summary>
		public void SetIcon(BitmapDescriptor iconDescriptor) => view.SetImageResource(iconDescriptor.resourceId);
	}
}

namespace Android.Gms.Maps
{
	public interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady(GoogleMap googleMap);
	}

	[Register("com/google/android/gms/maps/SupportMapFragment")]
	public class SupportMapFragment : Fragment
	{
		GoogleMap map;

		public SupportMapFragment() { }

		/// <summary>The map's view; a tap on it (or on the frame it fills) is a tap on the map.</summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = new FrameLayout(inflater.Context);
			map = new GoogleMap(view);
			(container ?? view).Click += (o, e) => map.Tapped();
			return view;
		}

		/// <summary>Hands the map to the callback later on the main loop, once the view exists.</summary>
		public void GetMapAsync(IOnMapReadyCallback callback) => MainLoop.Post(() =>
		{
			if (map != null && View != null) callback.OnMapReady(map);
		});
	}

	public class GoogleMap : Java.Lang.Object
	{
		readonly ViewGroup view;

		internal GoogleMap(ViewGroup view) { this.view = view; }

		public UiSettings UiSettings { get; } = new UiSettings();

		public event EventHandler MapClick;

		public event EventHandler<MarkerClickEventArgs> MarkerClick;

		public event EventHandler CameraIdle;

		/// <summary>Whether the style parses (a JSON array of style rules), as Android answers.</summary>
		public bool SetMapStyle(MapStyleOptions style)
		{
			try { return JsonDocument.Parse(style.json).RootElement.ValueKind == JsonValueKind.Array; }
			catch (JsonException) { return false; }
		}

		internal void Tapped() => MapClick?.Invoke(this, EventArgs.Empty);

		public Marker AddMarker(MarkerOptions options)
		{
			var marker = new Marker(new ImageView(view.Context)) { Position = options.position };
			if (options.icon != null) marker.SetIcon(options.icon);
			marker.view.Click += (o, e) => MarkerClick?.Invoke(this, new MarkerClickEventArgs(marker));
			view.AddView(marker.view);
			return marker;
		}

		/// <summary>The camera comes to rest (CameraIdle) later on the main loop.</summary>
		public void AnimateCamera(CameraUpdate update) => MainLoop.Post(() => CameraIdle?.Invoke(this, EventArgs.Empty));

		public class MarkerClickEventArgs : EventArgs
		{
			public MarkerClickEventArgs(Marker marker) { Marker = marker; }

			public Marker Marker { get; }
		}
	}

	/// <summary>Gesture switches, kept; the stand-in takes no gestures but taps.</summary>
	public class UiSettings : Java.Lang.Object
	{
		public bool ZoomGesturesEnabled { get; set; } = true;

		public void SetAllGesturesEnabled(bool enabled) => ZoomGesturesEnabled = enabled;
	}

	public class CameraUpdate : Java.Lang.Object { }

	public static class CameraUpdateFactory
	{
		/// <summary>Nothing is drawn, so the update carries nothing.</summary>
		public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate();
	}
}
