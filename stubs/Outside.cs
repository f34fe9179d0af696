// Stand-ins for outside code the scripts use: NGUI's UILabel, the standard assets'
// FPSInputController, and HeyzapAdding, the ad services, which only log that an interstitial
// was asked for and show nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class FPSInputController : MonoBehaviour { }

public class HeyzapAdding : MonoBehaviour
{
	public void showads () { Debug.Log ("ad: interstitial asked for"); }
	public void calling_admob () { Debug.Log ("ad: interstitial asked for"); }
}
