/*
 * Deletes every PlayerPrefs key, then reloads the "Menu" scene so it starts with no saved values.
 */
using UnityEngine;

namespace googleDino
{
    public class ButtonDeleteSaves : MonoBehaviour
    {
        public void buttonIsClick()
        {
            PlayerPrefs.DeleteAll();
            UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
        }
    }
}
