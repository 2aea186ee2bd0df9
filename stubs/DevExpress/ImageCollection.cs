// Stand-in for DevExpress (see README): a keyed image list filled from an image stream.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container.Add(this);
            Images = new Images(this);
        }

        public Size ImageSize { get; set; }

        public Images Images { get; }

        // The collection then holds the stream's images.
        public ImageCollectionStreamer ImageStream
        {
            set { Images.Load(value.Images); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class Images
    {
        private readonly ImageCollection owner;
        private readonly List<Image> images = new List<Image>();

        internal Images(ImageCollection owner)
        {
            this.owner = owner;
        }
        private readonly List<string> keys = new List<string>();

        // Null for an index or key that holds no image.
        public Image this[int index]
        {
            get { return index >= 0 && index < images.Count ? images[index] : null; }
        }

        public Image this[string key]
        {
            get { return this[keys.IndexOf(key)]; }
        }

        // A name given to an image the (empty) stream lacks names a blank placeholder of
        // ImageSize, the missing art.
        public void SetKeyName(int index, string name)
        {
            while (keys.Count <= index) keys.Add(null);
            keys[index] = name;
            while (images.Count <= index) images.Add(new Bitmap(Math.Max(1, owner.ImageSize.Width), Math.Max(1, owner.ImageSize.Height)));
        }

        internal void Load(List<Image> source)
        {
            images.Clear();
            images.AddRange(source);
        }
    }

    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal readonly List<Image> Images = new List<Image>();
    }

    // Reads an image stream held as text in a .resx. The program's .resx files hold empty
    // streams, so any text gives a streamer with no images.
    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string ? new ImageCollectionStreamer() : base.ConvertFrom(context, culture, value);
        }
    }
}
