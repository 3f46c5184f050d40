/*
 * Displays the currency count from ponchics.amountOfPonchics, once at Start and again whenever
 * other code calls needUpdatePonchics.
 */
using UnityEngine;
using UnityEngine.UI;

namespace googleDino
{
    public class PonchAmount : MonoBehaviour
    {
        [SerializeField]
        private Text textAmountOfPonchics;
        private static PonchAmount instance;

        void Start()
        {
            instance = this;
            textAmountOfPonchics.text = ponchics.amountOfPonchics.ToString();
        }

        void UpdatePonchics()
        {
            textAmountOfPonchics.text = ponchics.amountOfPonchics.ToString();
        }

        /// <summary>
        /// Uses the instance set in Start; calling this before Start has run throws on null.
        /// </summary>
        public static void needUpdatePonchics()
        {
            instance.UpdatePonchics();
        }
    }
}
