/*
 * Per-bird flag that Gun sets on the first hit, so each kill counts once.
 */
using UnityEngine;

public class Status : MonoBehaviour {
	public bool isHit;
}
