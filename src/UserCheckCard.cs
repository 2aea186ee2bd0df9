using System.Windows.Forms;
using RaldaNex;

namespace PeldeTra
{
    /// <summary>
    /// Sends the serial of a card the clerk wants checked; same dialog as UserCallbackForm.
    /// </summary>
    public class UserCheckCard : UserCallbackForm
    {
        private UserCheckCard() : base("Κάρτα προς έλεγχο", "ΣΕΙΡΙΑΚΟΣ ΑΡΙΘΜΟΣ ΚΑΡΤΑΣ")
        {
        }

        public static void ProcessUserCheckCard(Form owner)
        {
            Process(owner, new UserCheckCard(), "InsertCardForCheck", BusinessLayerPOS.InsertCardForCheck);
        }
    }
}
