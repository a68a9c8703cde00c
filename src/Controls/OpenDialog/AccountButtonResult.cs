/*
 * Lists the three results an account button can report: Yes, No or Cancel.
 */
namespace sfvip_player.Controls.OpenDialog
{
    public enum AccountButtonResult
    {
        Yes,
        No,
        Cancel
    }
}
