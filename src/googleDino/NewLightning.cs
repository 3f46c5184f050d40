/*
 * Represents one short-lived lightning bolt. Awake makes it the static instance, sentVariables
 * moves, rotates and stretches it, and it is destroyed after 0.04 seconds.
 */
using UnityEngine;

namespace googleDino
{
	public class NewLightning : MonoBehaviour
	{
		private Vector2 lightningPos;
		private float corner;
		private float lightLength;
		private static NewLightning instance;
		private Transform trans;

		void Awake()
		{
			trans = GetComponent<Transform>();
			instance = this;
		}

		void Start()
		{
			preDestroyGO();
		}

		void preDestroyGO()
		{
			Invoke("DestroyGO", 0.04f);
		}

		/// <summary>
		/// Acts on the most recently awakened bolt, so it must be called right after instantiating
		/// one.
		/// </summary>
		public static void sentVariables(Vector2 mlightningPos, float mcorner, float mlightLength)
		{
			instance.lightLength = mlightLength;
			instance.corner = mcorner;
			instance.lightningPos = mlightningPos;
			instance.doNormLightning();
		}

		private void doNormLightning()
		{
			gameObject.transform.position = lightningPos;
			trans.Rotate(0, 0, corner, Space.World);
			// Only the y scale changes, so a lightLength of 2 doubles the bolt's height while x
			// stays at 1.
			gameObject.transform.localScale = new Vector2(1, lightLength);
			try
			{
				Invoke("DestroyGO", 0.04f);
			}
			catch
			{
				Destroy(gameObject);
			}
		}

		public void DestroyGO()
		{
			Destroy(gameObject);
		}
	}
}
