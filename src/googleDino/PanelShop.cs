/*
 * Hides the assigned shop panel once, when this component starts.
 */
using UnityEngine;

namespace googleDino
{
    public class PanelShop : MonoBehaviour
    {
        [SerializeField]
        private GameObject panel;
        void Start()
        {
            panel.SetActive(false);
        }
    }
}
