/*
 * Models map shapes as a base class with an id, a type value, a name and an optional props link,
 * extended by polygon, polyline, circle, image overlay and marker classes. The type value is a
 * separate property, so nothing here ties it to the concrete subclass.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class AresMapShape
    {
        public Guid Id { get; set; }
        public AresMapShapeType Type { get; set; }
        public string Name { get; set; }
        public Guid? PropsId { get; set; }
    }

    public class PolygonShape : AresMapShape
    {
        public string FillColor { get; set; }
        public string StrokeColor { get; set; }
        public int StrokeWeight { get; set; }
        /// <summary>
        /// The polygon's vertices in order; the polyline below stores the same kind of list but has
        /// no fill color.
        /// </summary>
        public List<LatLng> Points { get; set; }
    }

    public class PolylineShape : AresMapShape
    {
        public string StrokeColor { get; set; }
        public int StrokeWeight { get; set; }
        public List<LatLng> Points { get; set; }
    }

    public class CircleShape : AresMapShape
    {
        public string StrokeColor { get; set; }
        public int StrokeWeight { get; set; }
        public string FillColor { get; set; }
        public LatLng Center { get; set; }
        public double Radius { get; set; }
    }

    public class CustomImageShape : AresMapShape
    {
        /// <summary>
        /// The image travels inline as Base64 text and is stretched between the SouthWest and
        /// NorthEast corner points.
        /// </summary>
        public string Base64Content { get; set; }
        public LatLng SouthWest { get; set; }
        public LatLng NorthEast { get; set; }
    }

    public class MarkerShape : AresMapShape
    {
        public LatLng Position { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        public MarkerType MarkerType { get; set; }
        public string FillColor { get; set; }
    }
}
