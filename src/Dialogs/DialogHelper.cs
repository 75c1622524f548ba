/*
 * Static helper whose flag and click handler are fields, so one value of each is shared by every
 * call.
 */
using System;
using Android.Content;

namespace Dialogs
{
    internal class DialogHelper
    {
        static bool dialogShown;
        static EventHandler<DialogClickEventArgs> clickHandler;

        internal static void ShowDialog(Context context)
        {
        }

        static void OnDialogClick(object sender, DialogClickEventArgs args)
        {
        }
    }
}
