/*
 * Recolors one achievement entry. It sets the Image color, and if GetComponent finds no Image, the
 * null access throws and the Text color is set instead.
 */
using UnityEngine;
using UnityEngine.UI;

namespace googleDino
{
    public class AchieveTaked : MonoBehaviour
    {
        public void changeColorOfThisAchieve()
        {
            try
            {
                gameObject.GetComponent<Image>().color = new Color(255f, 255f, 255f);
            }
            catch
            {
                gameObject.GetComponent<Text>().color = new Color(39f/255f, 125f / 255f, 166f / 255f);
            }
        }
    }
}
