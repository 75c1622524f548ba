/*
 * Supplies the title, the message and the positive, negative and neutral button labels for a
 * dialog.
 */
namespace Notifications
{
    interface IDialogLabels
    {
        string Title();
        string Message();
        string PositiveLabel();
        string NegativeLabel();
        string NeutralLabel();
    }
}
