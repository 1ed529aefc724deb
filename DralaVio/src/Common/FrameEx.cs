/*
 * Extends the frame with bindable attachment details: an identifier, a description, a file name
 * and an image folder name. These are the same four properties that ImageEx carries. Each value is
 * kept as a string, and the numeric identifier is parsed when read.
 */
using System;
using Xamarin.Forms;

namespace DralaVio.Common
{
    public class FrameEx : Frame
    {
        public FrameEx() : base()
        {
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
        /// <summary>
        /// Empty by default, as is ImageFolderName, and both stay empty until set.
        /// </summary>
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
