/*
 * Defines three menu page values numbered 1 to 3, leaving 0 unnamed.
 */
namespace PeldeTra
{
    public enum EasyButtonsMenuPage
    {
        Airtime = 1,
        Bill,
        BillWinbank,
    }
}
