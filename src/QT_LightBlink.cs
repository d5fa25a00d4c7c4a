/*
 * Flickers the attached light: a coroutine started in Awake loops forever, waiting a random delay
 * between MinTime and MaxTime, then setting a random intensity.
 */
using UnityEngine;
using System.Collections;

public class QT_LightBlink : MonoBehaviour {
	
	public float MinTime;
	public float MaxTime = 0.005F;

	public float MinIntensity;

	public float MaxIntensity = 4;
	
	private float intensity;
	
	void Awake(){
		
    StartCoroutine("SetLightIntensity"); 
		
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

IEnumerator SetLightIntensity() {
		
    while(true) {
			
        // The delay is drawn again on every pass.
        yield return new WaitForSeconds(Random.Range(MinTime, MaxTime));
        light.intensity = Random.Range(MinIntensity, MaxIntensity);
			
			
    }
}
}
