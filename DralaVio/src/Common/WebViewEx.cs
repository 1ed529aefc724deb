/*
 * Extends the Xamarin.Forms WebView with two bindable string properties, PageTitle and Uri, that
 * take part in data binding through GetValue and SetValue.
 */
using System;

using Xamarin.Forms;

namespace DralaVio.Common
{
	public class WebViewEx : WebView
	{
		public static readonly BindableProperty PageTitleProperty = BindableProperty.Create ("PageTitle", typeof (string), typeof (WebViewEx), "");
		/// <summary>
		/// Uri defaults to null, while PageTitle defaults to "".
		/// </summary>
		public static readonly BindableProperty UriProperty = BindableProperty.Create ("Uri", typeof (string), typeof (WebViewEx), null);

		public WebViewEx ()
		{
		}
		public string PageTitle {
			get { return (string)GetValue (PageTitleProperty); }
			set { SetValue (PageTitleProperty, value); }
		}

		public string Uri
		{
			get { return (string)GetValue (UriProperty); }
			set { SetValue (UriProperty, value); }
		}
	}
}
