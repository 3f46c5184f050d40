/*
 * Keeps a launch counter under "FirstGame" in PlayerPrefs and uses it to pick the first-run UI in
 * both the menu and the game scene. Deflor increments the counter and saves it.
 */
using UnityEngine;

namespace googleDino
{
    public class FirstGame : MonoBehaviour
    {
        string keyOfFirstPlay = "FirstGame";
        public int gamesBeforeIt;
        public GameObject selectLanguege, showButtons, ButtonUp, ButtonDown;
        public bool isItMenuSceene;
        void Start()
        {
            try
            {
                gamesBeforeIt = PlayerPrefs.GetInt(keyOfFirstPlay);
            }
            catch
            {
                gamesBeforeIt = 0;
            }

            // Worked cases: a count of 0 shows the language selector in either scene. A count of 1
            // in the game scene fires "start", and higher counts fire "NotStart". In the menu
            // scene, any non-zero count, including 1, hides the selector.
            if (gamesBeforeIt == 1 && isItMenuSceene == false)
            {
                showButtons.GetComponent<Animator>().SetTrigger("start");
            }
            else if (gamesBeforeIt != 0)
            {
                if (isItMenuSceene == false)
                {
                    showButtons.GetComponent<Animator>().SetTrigger("NotStart");
                }
                else
                {
                    selectLanguege.SetActive(false);
                }
            }
            else if (gamesBeforeIt == 0)
            {
                selectLanguege.SetActive(true);
            }
        }

        public void Deflor()
        {
            gamesBeforeIt++;
            PlayerPrefs.SetInt(keyOfFirstPlay, gamesBeforeIt);
        }
    }
}
