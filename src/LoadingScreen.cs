/*
 * Keeps one loading overlay alive across scene loads. The first instance hides the object named
 * LoadImage and survives later loads. Any later copy destroys itself, and Update hides the overlay
 * whenever no level is loading.
 */
using UnityEngine;


public class LoadingScreen : MonoBehaviour
{
		private static LoadingScreen instance;
		private GameObject loadingScreenImage;

		void Awake ()
		{
				loadingScreenImage = GameObject.Find ("LoadImage");
				if (instance) {
						Destroy (gameObject);
						hide ();
				} else {
						instance = this;
						instance.loadingScreenImage.SetActive (false);
						DontDestroyOnLoad (this);
				}
		}
	
		void Update ()
		{
				if (!Application.isLoadingLevel)
						hide ();
		}

		public static void show ()	
		{
				if (!InstanceExists ())
						return;
				instance.loadingScreenImage.SetActive (true);
		}
		
		public static void hide ()	
		{
				if (!InstanceExists ())
						return;
				instance.loadingScreenImage.SetActive (false);
		}
		
		/// <summary>
		/// Unity's object truth test also treats a destroyed instance as missing, so show and hide
		/// then do nothing.
		/// </summary>
		private static bool InstanceExists ()
		{
				if (!instance)
						return false;
		
				return true;
		}
}
