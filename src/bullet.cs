/*
 * Holds a serialized audio clip and an object array; Start and Update are empty.
 */
using UnityEngine;

public class bullet : MonoBehaviour {
	[SerializeField]
	private AudioClip audiosiiii;
	private GameObject[] gos;
	

	void Start () {
	
	}

	void Update () {

	}
}
