/*
 * Awake loads the count saved under "savedAmountOfPonchics" through PlayerPrefsSafe into a static
 * field; Restart adds to the same key.
 */
using UnityEngine;

namespace googleDino
{
    public class ponchics : MonoBehaviour
    {
        public static int amountOfPonchics;
        private void Awake()
        {
            try
            {
                amountOfPonchics = PlayerPrefsSafe.GetInt("savedAmountOfPonchics");
            }
            catch {
                amountOfPonchics = 0;
            }
        }


    }
}
