/*
 * A shop item bought with ponchics. A non-zero value stored under Key in PlayerPrefsSafe marks the
 * item as owned, and then "sales" is shown instead of the price.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace googleDino
{
    public class CoastAndBue : MonoBehaviour, IPointerUpHandler
    {
        public int Coast;
        public Text TextCoast;
        public string Key;
        public Text amountOfPonchics;

        void Start()
        {
            if (PlayerPrefsSafe.GetInt(Key) != 0)
            {
                TextCoast.text = "sales";
            }
            else
            {
                TextCoast.text = Coast.ToString();
            }
            TextCoast.color = new Color(49f / 255f, 106f / 255f, 131f / 255f);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (PlayerPrefsSafe.GetInt(Key) == 0)
            {
                // Affordability is checked against ponchics.amountOfPonchics, but the price is
                // taken from the saved "savedAmountOfPonchics" value. For example, a Coast of 50
                // with 120 saved leaves 70 stored and sets Key to 1.
                if (ponchics.amountOfPonchics < Coast)
                {
                    TextCoast.color = new Color(1f, 0, 0);
                }
                else
                {
                    int coast = PlayerPrefsSafe.GetInt("savedAmountOfPonchics");
                    coast -= Coast;

                    PlayerPrefsSafe.SetInt("savedAmountOfPonchics", coast);
                    PlayerPrefsSafe.SetInt(Key, 1);

                    amountOfPonchics.text = coast.ToString();
                    TextCoast.text = "sales";
                    // With Coast at zero and Key set to 1, the outer check fails, so later clicks
                    // do nothing.
                    Coast = 0;
                }
            }
        }
    }
}
