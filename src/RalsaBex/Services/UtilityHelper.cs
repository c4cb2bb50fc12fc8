/*
 * Helpers shared by the forms: which job the claim popup does for a ticket.
 */
namespace RalsaBex.Services
{
    public static class UtilityHelper
    {
        public enum PopupMode { ClaimPopup, CancelPopup }
    }
}
