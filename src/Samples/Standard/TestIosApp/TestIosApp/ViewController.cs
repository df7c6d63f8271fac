/*
 * Sets up a Web Mercator map view with a tiled street basemap and a graphics overlay, plus a
 * button placed to the right of the map. One call at load and every button press then narrow the
 * map and redraw a grid of red markers. The width field is the state these calls share, and the
 * overlay has to exist before the first redraw.
 */
using Foundation;
using System;
using UIKit;
using Esri.ArcGISRuntime.Mapping;
using System.Drawing;
using Esri.ArcGISRuntime.Geometry;
using Esri.ArcGISRuntime.Symbology;
using Esri.ArcGISRuntime.UI;

namespace TestIosApp
{
    public partial class ViewController : UIViewController
    {
        /// <summary>
        /// The first call at load subtracts 50, so the map starts 950 wide and reaches 900 after
        /// the first press.
        /// </summary>
        private int _MapControlWidth = 1000;
        private Esri.ArcGISRuntime.UI.Controls.MapView _Control;
        private GraphicsOverlay _MarkersLayer;

        public ViewController (nint handle) : base (handle)
        {
        }

        public override void ViewDidLoad ()
        {
            base.ViewDidLoad ();

            this.View.BackgroundColor = UIColor.Brown;

            _Control = new Esri.ArcGISRuntime.UI.Controls.MapView();
            _Control.Frame = new CoreGraphics.CGRect(0, 0, _MapControlWidth, 1000);
            _Control.Map = new Esri.ArcGISRuntime.Mapping.Map(SpatialReferences.WebMercator);
            this.View.Add(_Control);

            ArcGISTiledLayer layer = new ArcGISTiledLayer(new Uri("http://server.arcgisonline.com/ArcGIS/rest/services/World_Street_Map/MapServer"));
            _Control.Map.Basemap.BaseLayers.Add(layer);

            _MarkersLayer = new GraphicsOverlay();
            _Control.GraphicsOverlays.Add(_MarkersLayer);


            var button = new UIButton();
            button.Frame = new CoreGraphics.CGRect(1100, 100, 100, 30);
            button.BackgroundColor = UIColor.White;
            button.SetTitle("Press Me!", UIControlState.Normal);
            button.SetTitleColor(UIColor.Black, UIControlState.Normal);
            this.View.Add(button);

            // TouchDown fires as soon as the finger goes down, before it is released.
            button.TouchDown += (s, e) => NarrowMapAndDrawMarkers();

            NarrowMapAndDrawMarkers();
        }

        private void NarrowMapAndDrawMarkers()
        {
            _MapControlWidth -= 50;
            _Control.Frame = new CoreGraphics.CGRect(0, 0, _MapControlWidth, 1000);

            // Clearing first means each redraw replaces the grid instead of adding another copy of
            // it.
            _MarkersLayer.Graphics.Clear();

            // x covers -180 to 170 (36 columns) and y covers -80 to 80 inclusive (17 rows), so
            // each redraw adds 612 markers.
            for (double x = -180; x < 180; x += 10)
            {
                for (double y = -80; y <= 80; y += 10)
                {
                    MapPoint wgs84Point = new MapPoint(x, y, SpatialReferences.Wgs84);
                    // Points are given in degrees, then projected to match the map's Web Mercator
                    // spatial reference.
                    MapPoint webMercator = (MapPoint)GeometryEngine.Project(wgs84Point, SpatialReferences.WebMercator);

                    Graphic graphic = new Graphic(webMercator);
                    graphic.Symbol = new SimpleMarkerSymbol() { Color = System.Drawing.Color.Red, Size=10 };

                    _MarkersLayer.Graphics.Add(graphic);
                }
            }
        }
    }
}
