// Stand-in for the app store's purchase button: there is no store here, so every purchase answers
// unpaid and the button's object gets PurchaseFailed.
namespace UnityEngine.Purchasing
{
    public class IAPButton : MonoBehaviour
    {
        public void Purchase()
        {
            System.Console.WriteLine("store: not paid");
            gameObject.SendMessage("PurchaseFailed");
        }
    }
}
