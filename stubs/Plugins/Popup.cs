// Stand-in for Rg.Plugins.Popup (popup pages shown over the app): a popup stack a caller can read,
// PushAsync shows a page on it and RemovePageAsync/PopAsync take it off.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup
{
	public static class Popup
	{
		// On a phone this hooks the popup layer into the activity; here the stack needs no set-up.
		public static void Init()
		{
		}
	}
}

namespace Rg.Plugins.Popup.Pages
{
	public class PopupPage : ContentPage
	{
		public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty = BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

		public bool CloseWhenBackgroundIsClicked
		{
			get { return (bool)GetValue(CloseWhenBackgroundIsClickedProperty); }
			set { SetValue(CloseWhenBackgroundIsClickedProperty, value); }
		}

		protected virtual bool OnBackgroundClicked()
		{
			return CloseWhenBackgroundIsClicked;
		}
	}
}

namespace Rg.Plugins.Popup.Events
{
	public class PopupNavigationEventArgs : EventArgs
	{
		public PopupPage Page { get; set; }
	}
}

namespace Rg.Plugins.Popup.Services
{
	public interface IPopupNavigation
	{
		IReadOnlyList<PopupPage> PopupStack { get; }
		Task PushAsync(PopupPage page, bool animate = true);
		Task PopAsync(bool animate = true);
		Task RemovePageAsync(PopupPage page, bool animate = true);
	}

	public static class PopupNavigation
	{
		public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();
	}

	internal class PopupNavigationImpl : IPopupNavigation
	{
		private readonly List<PopupPage> mPopupStack = new List<PopupPage>();

		public IReadOnlyList<PopupPage> PopupStack
		{
			get { lock (mPopupStack) return mPopupStack.ToList(); }
		}

		/// <summary>
		/// Ignores animate and draws nothing: the page just joins the stack, takes the main page as
		/// parent and has Appearing raised, where the plugin shows it over the app.
		/// </summary>
		public Task PushAsync(PopupPage page, bool animate = true)
		{
			lock (mPopupStack)
			{
				if (mPopupStack.Contains(page))
				{
					throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
				}
				mPopupStack.Add(page);
			}
			page.Parent = Application.Current?.MainPage;
			page.IsPlatformEnabled = true;
			page.SendAppearing();
			return Task.CompletedTask;
		}

		public Task PopAsync(bool animate = true)
		{
			PopupPage objPage;
			lock (mPopupStack)
			{
				if (mPopupStack.Count == 0)
				{
					throw new IndexOutOfRangeException("No Page in PopupStack");
				}
				objPage = mPopupStack[mPopupStack.Count - 1];
			}
			return RemovePageAsync(objPage, animate);
		}

		/// <summary>
		/// Likewise no closing animation or drawing; the page leaves the stack, raises Disappearing
		/// and loses its parent.
		/// </summary>
		public Task RemovePageAsync(PopupPage page, bool animate = true)
		{
			lock (mPopupStack)
			{
				if (!mPopupStack.Remove(page))
				{
					throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
				}
			}
			page.SendDisappearing();
			page.Parent = null;
			return Task.CompletedTask;
		}
	}
}

namespace Rg.Plugins.Popup.Extensions
{
	public static class NavigationExtension
	{
		public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true)
		{
			return PopupNavigation.Instance.PushAsync(page, animate);
		}
	}
}
