/*
 * Base screen that localizes and goes full-screen: the framework calls AttachBaseContext before
 * OnCreate, so the saved language is applied to the context before any layout or string resource
 * loads, and OnCreate then hides the system bars.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Pandemic_Leader.Helpers;
using Java.Util;

namespace Pandemic_Leader
{
	[Activity(Label = "BaseActivity")]
	public class BaseActivity : FragmentActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Hide_System_UI();
		}

		protected override void AttachBaseContext(Context @base)
		{
			// The stored "Language" integer (default 0) indexes Data.language_code, and the
			// lowercased code becomes the locale.
			var player = @base.GetSharedPreferences("Player", FileCreationMode.Private);
			base.AttachBaseContext(Set_Language(@base, Data.language_code[player.GetInt("Language", 0)].ToLower()));
		}

		private void Hide_System_UI()
		{
			SystemUiFlags VisibilityFlags = SystemUiFlags.HideNavigation | SystemUiFlags.Fullscreen | SystemUiFlags.LayoutStable | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.LayoutFullscreen | SystemUiFlags.ImmersiveSticky;
			// From Android R onward only decor fitting is disabled; the flags above apply on older
			// versions only.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
			{
				Window.SetDecorFitsSystemWindows(false);
			}
			else
			{
				Window.DecorView.SystemUiVisibility = (StatusBarVisibility)VisibilityFlags;
			}
		}

		/// <summary>
		/// Returns a new context built from the locale-adjusted configuration.
		/// </summary>
		private Context Set_Language(Context mContext, string localeName)
		{
			Android.Content.Res.Configuration configuration = mContext.Resources.Configuration;
			configuration.SetLocale(new Locale(localeName));
			return mContext.CreateConfigurationContext(configuration);
		}

	}
}
