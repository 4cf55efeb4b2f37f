/*
 * If the Sound preference is 1, adds an AudioSource that plays clip a once at volume scale 3; any
 * other value deactivates the object.
 */
using UnityEngine;

public class BGOtherH : MonoBehaviour {

	AudioSource bg;
	public AudioClip a;
	public bool bgLoop;

	public float vol = 1;
	public float panL=.4f;
	
	void Awake()
	{
		if(PlayerPrefs.GetInt("Sound")==1)
		{
			gameObject.SetActive(true);
			
			bg = gameObject.AddComponent<AudioSource>();
			bg.playOnAwake =true;
			bg.clip =a;
			bg.panLevel =panL;
			bg.volume = vol;
			bg.loop = bgLoop;			
			bg.PlayOneShot(a,3);
		}
		else
		{
			
			gameObject.SetActive(false);
		}
	}
	
	
	void Start () 
	{
		if(PlayerPrefs.GetInt("Sound")==0)
		{
			bg.Stop();
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs only when Awake built bg, since otherwise the object is inactive; when bgLoop is
		// set, it restarts the clip after each stop and reapplies pan and volume.
		if(bgLoop && !bg.isPlaying)
		{
			bg.Play();
			bg.panLevel =panL;
			bg.volume = vol;
		}
	}
}
