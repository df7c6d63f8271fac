// A small working replacement for Esri's ArcGIS Runtime, not served here: ProjNET projects, no tiles are fetched.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Esri.ArcGISRuntime.Geometry;
using Esri.ArcGISRuntime.Mapping;
using Esri.ArcGISRuntime.Symbology;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace Esri.ArcGISRuntime.Geometry
{
    /// <summary>
    /// Built here from a ProjNet coordinate system, whereas the Esri class is created from a
    /// well-known ID or WKT text.
    /// </summary>
    public record SpatialReference(CoordinateSystem CoordinateSystem)
    {
        public override string ToString() => CoordinateSystem.Name;
    }

    public static class SpatialReferences
    {
        public static SpatialReference WebMercator { get; } = new(ProjectedCoordinateSystem.WebMercator);
        public static SpatialReference Wgs84 { get; } = new(GeographicCoordinateSystem.WGS84);
    }

    public record MapPoint(double X, double Y, SpatialReference SpatialReference);

    public static class GeometryEngine
    {
        public static MapPoint Project(MapPoint point, SpatialReference spatialReference)
        {
            var (x, y) = new CoordinateTransformationFactory().CreateFromCoordinateSystems(point.SpatialReference.CoordinateSystem,
                spatialReference.CoordinateSystem).MathTransform.Transform(point.X, point.Y);
            return new MapPoint(x, y, spatialReference);
        }
    }
}

namespace Esri.ArcGISRuntime.Mapping
{
    public record Map(SpatialReference SpatialReference)
    {
        public Basemap Basemap { get; } = new();
    }

    public class Basemap
    {
        public List<ArcGISTiledLayer> BaseLayers { get; } = [];
    }

    public record ArcGISTiledLayer(Uri Source);
}

namespace Esri.ArcGISRuntime.Symbology
{
    public record SimpleMarkerSymbol
    {
        public Color Color { get; set; }
        public double Size { get; set; }
    }
}

namespace Esri.ArcGISRuntime.UI
{
    public record Graphic(MapPoint Geometry)
    {
        public SimpleMarkerSymbol Symbol { get; set; }
    }

    public class GraphicsOverlay
    {
        public List<Graphic> Graphics { get; } = [];
        public override string ToString() => $"{Graphics.Count} graphics, first {Graphics.FirstOrDefault()}, last {Graphics.LastOrDefault()}";
    }
}

namespace Esri.ArcGISRuntime.UI.Controls
{
    public class MapView : UIKit.UIView
    {
        public Map Map { get; set; }
        public List<GraphicsOverlay> GraphicsOverlays { get; } = [];
        public override string ToString() => $"{base.ToString()} {Map.SpatialReference} {string.Join(" ", Map.Basemap.BaseLayers)} {string.Join(" ", GraphicsOverlays)}";
    }
}
