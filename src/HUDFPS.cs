using UnityEngine;

public class HUDFPS : MonoBehaviour  {
    public float updateInterval = 0.5F;
	
    private float accum ; // FPS accumulated over the interval
    private int frames ; // Frames drawn over the interval
    private float timeleft ; // Left time for current interval
    private UILabel uilabel ; // UILabel for the FPS counter
	
    void Start()
    {
        // Needs a UILabel on this object, because the label text is written every interval.
        uilabel =  this.GetComponent("UILabel") as UILabel;
        timeleft = updateInterval;  
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        // Sums per-frame rates scaled by timeScale, so at 60 fps about 30 frames over 0.5 s
        // average 60.00.
        accum += Time.timeScale/Time.deltaTime;
        ++frames;
		
        // Interval ended - update GUI text and start new interval
        if( timeleft <= 0.0 )
        {
            float fps = accum/frames;
            uilabel.text = System.String.Format("{0:F2} FPS",fps);
            timeleft = updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }
}
