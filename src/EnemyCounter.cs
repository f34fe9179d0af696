using UnityEngine;

/// <summary>
/// The player's power; each soldier's shot takes from it.
/// </summary>
public class EnemyCounter : MonoBehaviour {
	public static int PowerWidth = 100;
}
