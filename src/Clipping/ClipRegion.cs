using System.Collections.Generic;
using ClipElements;
using ErrorKinds;
using Geometry;

namespace Clipping
{
    internal enum FillRule
    {
        NonZero,
        EvenOdd
    }

    /// <summary>
    /// The clipping path of a graphics state: the intersection of every clip added since the
    /// page began. It never changes; adding a clip gives a new region, so elements keep the clip
    /// they were drawn with.
    /// </summary>
    internal class ClipRegion
    {
        private readonly List<ClipElement> clips;

        public ClipRegion() : this(new List<ClipElement>())
        {
        }

        private ClipRegion(List<ClipElement> clips)
        {
            this.clips = clips;
        }

        public IList<ClipElement> Clips => clips.AsReadOnly();

        public ClipRegion Add(ClipElement clip)
        {
            List<ClipElement> added = new List<ClipElement>(clips);
            added.Add(clip);
            return new ClipRegion(added);
        }

        /// <summary>
        /// Null when nothing clips; an empty intersection gives a rectangle of no size.
        /// </summary>
        public Rectangle2 GetBounds()
        {
            Rectangle2 bounds = null;
            foreach (ClipElement clip in clips)
            {
                Rectangle2 clipBounds = clip.GetBounds();
                if (clipBounds == null)
                    continue;
                bounds = bounds == null ? clipBounds : bounds.Intersect(clipBounds) ?? new Rectangle2(clipBounds.GetLeft(), clipBounds.GetBottom(), clipBounds.GetLeft(), clipBounds.GetBottom());
            }
            return bounds;
        }
    }
}
