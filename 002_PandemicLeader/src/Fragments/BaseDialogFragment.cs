/*
 * Base dialog fragment whose dialogs try to fill the screen: OnCreateDialog takes the dialog built
 * by the base class and changes its window flags before returning it. The OnCreate and
 * OnCreateView overrides only pass through to the base class.
 */
using AndroidX.Fragment.App;
using Android.OS;
using Android.Views;
using Android.App;

namespace Pandemic_Leader.Fragments
{
    public class BaseDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Dialog dialog = base.OnCreateDialog(savedInstanceState);
            SystemUiFlags uiFlags = SystemUiFlags.LayoutStable | SystemUiFlags.Immersive
                | SystemUiFlags.ImmersiveSticky | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.LowProfile | SystemUiFlags.HideNavigation | SystemUiFlags.Fullscreen;

            // On API 30 and later, only SetDecorFitsSystemWindows(false) runs, which lets content
            // lay out behind the system bars. The uiFlags value is used only on the older branch
            // below.
            if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.R)
            {
                dialog.Window.SetDecorFitsSystemWindows(false);
            }
            else
            {
                // Hide Nav bar for old versions of android
                dialog.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)uiFlags;
            }
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }
}
