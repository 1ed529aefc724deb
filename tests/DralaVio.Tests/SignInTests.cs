/*
 * Tests sign-in and sign-out end to end, starting the app through AppHost and driving the login
 * page the way a user would. Each test builds its own host, signs in with known credentials and
 * then checks which page is showing, the error text, or the static User and module state. The
 * offline tests point the app at a server address that cannot be reached for part of the run, and
 * always restore it afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DralaVio.Core;
using DralaVio.Pages;
using Xamarin.Forms;
using Xunit;

namespace DralaVio.Tests
{
	// Sign in and sign out, through the login page and the main screen as the head starts them.
	public class SignInTests
	{
		/// <summary>
		/// Passes only when the app shows the main screen: a navigation page whose current page is
		/// MainPage, with a master pane holding exactly one list view and a detail pane.
		/// </summary>
		private static void AssertMainScreen(AppHost objHost)
		{
			NavigationPage objNavigation = Assert.IsType<NavigationPage>(objHost.Page);
			MainPage objMain = Assert.IsType<MainPage>(objNavigation.CurrentPage);
			Assert.IsType<Main_Master>(objMain.Master);
			Assert.Single(AppHost.Find<ListView>(objMain.Master));
			Assert.IsType<Main_Detail>(objMain.Detail);
		}

		/// <summary>
		/// Returns the text of the page's single error frame, or null while that frame is hidden,
		/// so a test can tell a shown message from no error.
		/// </summary>
		private static string ErrorShown(AppHost objHost)
		{
			Frame objError = AppHost.Find<Frame>(objHost.Page).Single();
			return objError.IsVisible ? ((Label)objError.Content).Text : null;
		}

		// Sign in.
		[Fact]
		public async Task SignIn_ReachesTheMainScreen()
		{
			using (var objHost = new AppHost())
			{
				Assert.IsType<UnifiedLoginPage>(objHost.Page);

				await objHost.SignIn("surveyor", "Surveyor#2024");

				AssertMainScreen(objHost);
				Assert.Equal("surveyor", User.LoggedInUser.Username);
			}
		}

		// Keep me signed in.
		[Fact]
		public async Task KeepMeSignedIn_TheNextStartGoesStraightToTheMainScreen()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024", true);

				// Because keep-signed-in was set, the restart must skip the login page.
				await objHost.Restart();

				AssertMainScreen(objHost);
				Assert.Equal("surveyor", User.LoggedInUser.Username);
			}
		}

		// Sign out.
		[Fact]
		public async Task SignOut_ReturnsToTheLoginPageAndEndsAutoSignIn()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024", true);
				Main_Master objMaster = AppHost.Find<Main_Master>(objHost.Page).Single();

				((IMenuItemController)objMaster.ToolbarItems.Single(t => t.Text == "Sign out")).Activate();

				Assert.IsType<UnifiedLoginPage>(objHost.Page);
				// A restart after sign-out still lands on login, which shows the saved auto
				// sign-in was cleared.
				await objHost.Restart();
				Assert.IsType<UnifiedLoginPage>(objHost.Page);
			}
		}

		// Error path: a wrong password.
		[Fact]
		public async Task SignIn_WithAWrongPassword_StaysOnTheLoginPageWithTheReason()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2025");

				Assert.IsType<UnifiedLoginPage>(objHost.Page);
				Assert.Equal("The user name or password is incorrect.", ErrorShown(objHost));
			}
		}

		// Error path: an empty field.
		[Fact]
		public async Task SignIn_WithAnEmptyField_AsksForBoth()
		{
			using (var objHost = new AppHost())
			{
				// The expected message shows that a password of only a space counts as empty.
				await objHost.SignIn("surveyor", " ");

				Assert.IsType<UnifiedLoginPage>(objHost.Page);
				Assert.Equal("Username and/or password are both required.", ErrorShown(objHost));
			}
		}

		// Offline sign-in against the stored password.
		[Fact]
		public async Task SignIn_WithTheServerUnreachable_ChecksTheStoredPassword()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				await objHost.Restart();
				// Saves the current address so the finally block can restore it for later tests,
				// even when an assertion fails.
				string strApiUrl = Environment.GetEnvironmentVariable("DRALAVIO_API_URL");
				// Points the app at a local address where no server is expected, forcing the
				// offline path.
				Environment.SetEnvironmentVariable("DRALAVIO_API_URL", "http://127.0.0.1:9/api/uat");
				try
				{
					// The wrong password is still refused offline, because the check is made
					// against the password stored at the first sign-in.
					await objHost.SignIn("surveyor", "Surveyor#2025");
					Assert.IsType<UnifiedLoginPage>(objHost.Page);

					await objHost.SignIn("surveyor", "Surveyor#2024");
					AssertMainScreen(objHost);
				}
				finally
				{
					Environment.SetEnvironmentVariable("DRALAVIO_API_URL", strApiUrl);
				}
			}
		}

		// Offline sign-in after another user signed in on the same device.
		[Fact]
		public async Task SignIn_OfflineAfterAnotherUser_KeepsTheModulesOfTheFirst()
		{
			using (var objHost = new AppHost())
			{
				await objHost.SignIn("surveyor", "Surveyor#2024");
				FireTests.Activate(AppHost.Find<Main_Master>(objHost.Page).Single(), "Sign out");
				await objHost.SignIn("assessor", "Assessor#2024");
				// The assessor has no fire permission, so the true value checked later can only
				// come from the surveyor's stored modules.
				Assert.False(Core.Modules.General.PermissionFire);
				FireTests.Activate(AppHost.Find<Main_Master>(objHost.Page).Single(), "Sign out");
				string strApiUrl = Environment.GetEnvironmentVariable("DRALAVIO_API_URL");
				Environment.SetEnvironmentVariable("DRALAVIO_API_URL", "http://127.0.0.1:9/api/uat");
				try
				{
					await objHost.SignIn("surveyor", "Surveyor#2024");

					AssertMainScreen(objHost);
					Assert.True(Core.Modules.General.PermissionFire);
				}
				finally
				{
					Environment.SetEnvironmentVariable("DRALAVIO_API_URL", strApiUrl);
				}
			}
		}
	}
}
