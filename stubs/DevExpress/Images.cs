// Stand-in for the DevExpress image types: SvgImage (the bytes of an SVG document), the keyed
// SvgImageCollection and the ImageCollection with its resource streamer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// The SVG document as read; the resources deserialize it from a stream of its bytes.
    /// </summary>
    public class SvgImage
    {
        public SvgImage(Stream stream)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                Bytes = buffer.ToArray();
            }
        }

        public byte[] Bytes { get; }
    }
}

namespace DevExpress.Utils
{
    using DevExpress.Utils.Svg;

    /// <summary>
    /// SVG images by position and by key, in the order they were added.
    /// </summary>
    public class SvgImageCollection : Component, ISupportInitialize
    {
        private readonly List<string> keys = new List<string>();
        private readonly List<SvgImage> images = new List<SvgImage>();

        public SvgImageCollection()
        {
        }

        public SvgImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public int Count => images.Count;

        public SvgImage this[int index] => images[index];

        public SvgImage this[string key]
        {
            get
            {
                int index = keys.IndexOf(key);
                return index < 0 ? null : images[index];
            }
        }

        public void Add(string key, SvgImage image)
        {
            keys.Add(key);
            images.Add(image);
        }

        /// <summary>
        /// Adds the image that the resource class resourceType holds under resourceName.
        /// </summary>
        public void Add(string key, string resourceName, Type resourceType)
        {
            PropertyInfo property = resourceType.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            ResourceManager manager = (ResourceManager)property.GetValue(null, null);
            Add(key, manager.GetObject(resourceName) as SvgImage);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The serialized image list a designer stores in the resources.
    /// </summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(Image[] images)
        {
            Images = images;
        }

        public Image[] Images { get; }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public Images Images { get; } = new Images();

        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(Images.ToArray()); }
            set
            {
                Images.Clear();
                if (value != null)
                {
                    foreach (Image image in value.Images)
                    {
                        Images.Add(image);
                    }
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class Images : List<Image>
    {
        private readonly Dictionary<int, string> names = new Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            names[index] = name;
        }
    }
}
