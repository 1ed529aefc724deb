/*
 * Defines a touch-tracking effect and its event data, event args that wrap an image source, and an
 * image control carrying bindable attachment details. TouchEffect is a routing effect resolved by
 * its effect id, and OnTouchAction hands the element and the args to TouchAction subscribers.
 * ImageSourceEventArgs rejects null when constructed, so its handlers always receive a source.
 * ImageEx stores its name, filter, identifiers, description and file location as strings, and
 * parses the two identifiers to int when read.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class TouchEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;

        /// <summary>
        /// The string passed to the base is the resolution group and effect name that a platform
        /// effect must be exported under for this effect to attach.
        /// </summary>
        public TouchEffect() : base("XamarinDocs.TouchEffect")
        {
        }
        /// <summary>
        /// A plain flag that nothing in this class reads.
        /// </summary>
        public bool Capture { set; get; }
        public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);

        /// <summary>
        /// The null-conditional invoke makes the call do nothing when there are no subscribers. The
        /// element, not the effect, becomes the sender.
        /// </summary>
        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            TouchAction?.Invoke(element, args);
        }
    }
    public class TouchActionEventArgs : EventArgs
    {
        /// <summary>
        /// All four values are fixed here because the setters are private, so an instance does not
        /// change after it is created.
        /// </summary>
        public TouchActionEventArgs(long id, TouchActionType type, Point location, bool isInContact)
        {
            Id = id;
            Type = type;
            Location = location;
            IsInContact = isInContact;
        }
        public long Id { private set; get; }
        public TouchActionType Type { private set; get; }
        public Point Location { private set; get; }
        public bool IsInContact { private set; get; }
    }
    public class ImageSourceEventArgs : EventArgs
    {
        public ImageSourceEventArgs(ImageSource objImageSource)
        {
            // Fails at once on null, so ImageSource is never null for handlers.
            if (objImageSource == null)
            {
                throw new ArgumentNullException("imageSource");
            }
            this.ImageSource = objImageSource;
        }
        public ImageSource ImageSource { get; private set; }
    }
    public class ImageEx : Image
    {
        public ImageEx() : base()
        {
        }
        public static readonly BindableProperty NameProperty = BindableProperty.Create("Name", typeof(string), typeof(ImageEx), "", BindingMode.TwoWay, null, null, null, null, null);
        public string Name
        {
            get
            {
                return (string)this.GetValue(NameProperty);
            }
            set
            {
                this.SetValue(NameProperty, value);
            }
        }
        /// <summary>
        /// Empty string by default, and this class attaches no behaviour to the value.
        /// </summary>
        public static readonly BindableProperty FilterProperty = BindableProperty.Create("Filter", typeof(string), typeof(ImageEx), "", BindingMode.TwoWay, null, null, null, null, null);
        public string Filter
        {
            get
            {
                return (string)this.GetValue(FilterProperty);
            }
            set
            {
                this.SetValue(FilterProperty, value);
            }
        }
        public static readonly BindableProperty AttachmentIdProperty = BindableProperty.Create("AttachmentId", typeof(string), typeof(ImageEx), "0", BindingMode.TwoWay, null, null, null, null, null);
        public int AttachmentId
        {
            get
            {
                return (int)Convert.ToDouble(this.GetValue(AttachmentIdProperty));
            }
            set
            {
                this.SetValue(AttachmentIdProperty, value);
            }
        }
        /// <summary>
        /// Same storage and conversion as AttachmentId, with its own default of "0".
        /// </summary>
        public static readonly BindableProperty ReferenceIdProperty = BindableProperty.Create("ReferenceId", typeof(string), typeof(ImageEx), "0", BindingMode.TwoWay, null, null, null, null, null);
        public int ReferenceId
        {
            get
            {
                return (int)Convert.ToDouble(this.GetValue(ReferenceIdProperty));
            }
            set
            {
                this.SetValue(ReferenceIdProperty, value);
            }
        }
        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create("Description", typeof(string), typeof(ImageEx), "", BindingMode.TwoWay, null, null, null, null, null);
        public string Description
        {
            get
            {
                return (string)this.GetValue(DescriptionProperty);
            }
            set
            {
                this.SetValue(DescriptionProperty, value);
            }
        }
        public static readonly BindableProperty FileNameProperty = BindableProperty.Create("FileName", typeof(string), typeof(ImageEx), "", BindingMode.TwoWay, null, null, null, null, null);
        public string FileName
        {
            get
            {
                return (string)this.GetValue(FileNameProperty);
            }
            set
            {
                this.SetValue(FileNameProperty, value);
            }
        }
        public static readonly BindableProperty ImageFolderNameProperty = BindableProperty.Create("ImageFolderName", typeof(string), typeof(ImageEx), "", BindingMode.TwoWay, null, null, null, null, null);
        public string ImageFolderName
        {
            get
            {
                return (string)this.GetValue(ImageFolderNameProperty);
            }
            set
            {
                this.SetValue(ImageFolderNameProperty, value);
            }
        }
    }
}
