/*
 * Drives lightning from the cloud. Four seconds after the last strike it looks for a Kaktus,
 * spawns a bolt spanning cloud to cactus, calls DestroyKaktusByPlayerDie.DestroyMe and restarts
 * the timer. A static entry point, DoNotJumpUnderLightning, spawns a bolt at a fixed spot, saves
 * achievement index 6 and calls touchMe.killEno 0.4 seconds later.
 */
using UnityEngine;

namespace googleDino
{
    public class CloudFingAndKillKaktus : MonoBehaviour
    {
        private int NumOfAchiSix = 6;
        private float cloudPosX;
        private float cloudPosY;
        private float kaktusPosY;
        private float kaktusPosX = -10;
        private float kaktusPosToX;
        private float kaktusToPosY;
        private Transform CloudTrans;
        private float timer;
        public static bool cloudy = false;
        private Kaktus kaktus;
        [SerializeField]
        private GameObject lightning;

        private static CloudFingAndKillKaktus instance;

        void Awake()
        {
            instance = this;
        }

        void Start()
        {
            CloudTrans = GetComponent<Transform>();
            gameObject.SetActive(true);
        }

        void Update()
        {
            timer += Time.deltaTime;
            // timer is cleared only after a strike, so while no Kaktus exists the search repeats
            // every frame.
            if (timer >= 4f)
            {
                FindKaktus();
            }
        }

        void FindCloud()
        {
            cloudPosX = gameObject.transform.position.x;
            cloudPosY = gameObject.transform.position.y;
        }

        void FindKaktus()
        {
            try
            {
                // A found cactus is kept until killSomething clears it. If none exists, kaktus
                // stays null, buildLightning throws on its position, and the empty catch swallows
                // the exception.
                if(kaktus == null)
                {
                    Kaktus kak = FindObjectOfType<Kaktus>();
                    kaktus = kak;
                }
                buildLightning();
            }
            catch
            {

            }
        }

        void killSomething()
        {
            DestroyKaktusByPlayerDie.DestroyMe();
            kaktus = null;
            timer = 0;
        }
        void buildLightning()
        {
            cloudPosX = gameObject.transform.position.x;
            cloudPosY = gameObject.transform.position.y;

            kaktusPosX = kaktus.transform.position.x;
            kaktusPosY = kaktus.transform.position.y;

            kaktusPosToX = cloudPosX - kaktusPosX;
            kaktusToPosY = cloudPosY - kaktusPosY;

            // This is the midpoint between cloud and cactus, where the bolt is centered; part is
            // their distance and becomes the bolt's length.
            float x = cloudPosX - (cloudPosX - kaktusPosX) / 2;
            float y = cloudPosY - (cloudPosY - kaktusPosY) / 2;
            float part;
            try
            {
                part = Mathf.Sqrt(kaktusPosToX * kaktusPosToX + kaktusToPosY * kaktusToPosY);
            }
            catch
            {
                part = 1.7375f;
            }
            // Horizontal over vertical offset, so atan gives the tilt from vertical, and 57.2958
            // converts radians to degrees. For a cloud at (0,3) and a cactus at (-2,1), the ratio
            // is 2/2 and the angle 45, which becomes -45 because the cactus lies to the left. When
            // the two are level and apart, the ratio is infinite, the angle is 90, and it is
            // clamped to 60.
            float Angle = kaktusPosToX / kaktusToPosY;
            Angle = Mathf.Atan(Angle);
            Angle *= 57.2958f;
            Angle = Mathf.Abs(Angle);
            // Any angle above 60 degrees is replaced by 60.
            if (Angle > 60)
            {
                Angle = 60;
            }
            Vector2 pos = new Vector2(x, y);
            if (kaktusPosX <= cloudPosX)
            {
                Angle *= -1;
            }
            // sentVariables below works on NewLightning's static instance, which a NewLightning's
            // Awake sets, so the bolt must be instantiated before that call.
            GameObject lightningClone = Instantiate(lightning);
            killSomething();
            NewLightning.sentVariables(pos, Angle, part);
        }

        public static void DoNotJumpUnderLightning()
        {
            instance.IJumpedOnLightning();
        }
        void IJumpedOnLightning()
        {
            // Fixed position and rotation for the bolt that hits the hero; killEno follows 0.4
            // seconds later through Invoke.
            GameObject LightningClone = Instantiate(lightning, new Vector2(-1.002f, 0.603f), Quaternion.Euler(-61.8f, 0, -28.04f));
            Achievements.DoSaveAchieve(NumOfAchiSix);
            Invoke("killEno", 0.4f);
        }

        void killEno()
        {
            touchMe.killEno();
        }
    }
}
