/*
 * Each frame advances a completion fraction while counting is set, plays the attached audio only
 * until it reaches 1, and writes the interpolated value to the label.
 */
using UnityEngine;

public class CountUpText : MonoBehaviour {


		private UILabel label;
		public int startValue;
		public int endValue = 1000;

		public bool counting = false;
	
		public float completetion = 0f;
		public float countTime = 2f;

		public int abreviateThreshold = int.MaxValue;
	
		
		
		// Use this for initialization
		void Start () {
		label = GetComponent<UILabel>();	
			
		
		}
	
		// Update is called once per frame
		void Update () {
			if(counting){
				//complete the % if its not complete:
				if(completetion < 1f && startValue != endValue){
					// At countTime 2 and 60 fps this adds about 0.0083 per frame, reaching 1 after
					// roughly 2 seconds; overshoot past 1 is clamped by Mathf.Lerp.
					completetion += Time.deltaTime/countTime;
				
					//Play the count up sound:
					if(audio != null)
					if(!audio.isPlaying){
						audio.Play();
					}
				}
				else{
					if(audio != null)
					if(audio.isPlaying){
						//stop the count up sound
						audio.Stop();
					}
				}
			}
			else{
				if(audio != null)
				if(audio.isPlaying){
					//stop the count up sound
					audio.Stop();
				}
			}
		
		
			//Calculate the current number:
			
			
			float currentValue = Mathf.Lerp(startValue, endValue, completetion);
			label.text = DataUtils.abreviateNumber(currentValue, abreviateThreshold);
			
		}
	



}
