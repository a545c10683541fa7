// Stand-in for DevExpress.Utils.ImageCollection (DevExpress is served by no registry): a list of images
// with optional key names, filled from an ImageCollectionStreamer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        ImageCollectionStreamer imageStream;

        public ImageCollection() { }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public ImageCollectionStreamer ImageStream
        {
            get => imageStream;
            set
            {
                imageStream = value;
                Images.Clear();
                if (value != null) foreach (var image in value.Images) Images.Add(image);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ImageCollectionImages : IEnumerable<Image>
    {
        readonly List<Image> images = new List<Image>();
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public int Count => images.Count;
        public Image this[int index] => index >= 0 && index < images.Count ? images[index] : null;

        public void Add(Image image) => images.Add(image);
        internal void Clear() => images.Clear();

        /// <summary>Names an image slot; the name may be given before the image is loaded.</summary>
        public void SetKeyName(int index, string name) => keys[index] = name;

        public IEnumerator<Image> GetEnumerator() => images.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The serialized image list that designer resources hand to ImageCollection.ImageStream.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }
}
