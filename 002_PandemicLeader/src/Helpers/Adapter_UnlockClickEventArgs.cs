/*
 * Carries a tapped unlock card's view and adapter position to ItemClick handlers.
 */
using System;
using Android.Views;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_UnlockClickEventArgs : EventArgs
    {
        public View View { get; set; }

        public int Position { get; set; }
    }
}
