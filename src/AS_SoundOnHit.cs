using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AS_SoundOnHit : MonoBehaviour {
	
	// Sound array
	private AudioSource audiosource;
	public AudioClip[] Sounds;
	
	void Start() {
		
		// audio is this object's AudioSource; with no clips nothing plays and audiosource stays
		// null, so Update does nothing.
		if(audio != null && Sounds != null && Sounds.Length > 0) {
			audiosource = audio;
			// adjust pitch according to Time scale, which could be disturbed by bullet time
			audiosource.pitch = Time.timeScale;
			// pitch has minimum of 0.5, to avoid too slow playback
			if(audiosource.pitch < 0.5f) {
				audiosource.pitch = 0.5f;
			}
			
			// Get a random sound out of the array and play it once
			audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
		}
	}
	
	/// <summary>
	/// Runs every frame so pitch follows time-scale changes made after the sound started.
	/// </summary>
	void Update() {
		
		if(audiosource != null && Sounds != null && Sounds.Length > 0) {
			// adjust pitch according to Time scale, which could be disturbed by bullet time
			audiosource.pitch = Time.timeScale;
			// pitch has minimum of 0.5, to avoid too slow playback
			if(audiosource.pitch < 0.5f) {
				audiosource.pitch = 0.5f;
			}
		}
	}
}
