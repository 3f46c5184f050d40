/*
 * The axe-throw button and its bar. The static axesCount starts at 3 and is read by flyAxe. Each
 * click spends one axe, spawns a flyAxe and hides the button until HeroController.TakeAxe shows it
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace googleDino
{
    public class ButtonAxe : MonoBehaviour
    {
        public HeroController _enot;
        public flyAxe axe;
        public static int axesCount;
        public Image progressBar;

        void Start()
        {
            axesCount = 3;
            // The bar fill follows the count: 3 × 0.333 gives 0.999, which is practically full,
            // and 2 gives 0.666.
            progressBar.fillAmount = axesCount*0.333f;

        }

        public void setActive(bool a)
        {
            gameObject.SetActive(a);
        }
        public void IsClick()
        {
            axesCount--;
            progressBar.fillAmount = axesCount * 0.333f;
            Instantiate(axe);
            setActive(false);
        }
    }

}
