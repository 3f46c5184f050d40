/*
 * Switches from the menu to the shop by hiding the menu object and showing the shop panel;
 * ButtonShopBack does the reverse.
 */
using UnityEngine;

namespace googleDino
{
    public class ButtonShop : MonoBehaviour
    {
        [SerializeField]
        private GameObject menu;
        [SerializeField]
        private GameObject shopPanel;

        public void buttonIsClick()
        {
            menu.SetActive(false);
            shopPanel.SetActive(true);
        }
    }
}
