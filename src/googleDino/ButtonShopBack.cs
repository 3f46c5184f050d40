/*
 * Returns from the shop to the menu by showing the menu object and hiding the shop panel, the
 * reverse of ButtonShop.
 */
using UnityEngine;

namespace googleDino
{
    public class ButtonShopBack : MonoBehaviour
    {
        [SerializeField]
        private GameObject menu;
        [SerializeField]
        private GameObject shopPanel;

        public void buttonIsClick()
        {
            menu.SetActive(true);
            shopPanel.SetActive(false);
        }
    }
}
