/*
 * Saves a numbered PNG screenshot each time F9 is pressed.
 */
using UnityEngine;
using System.IO;
 
public class TakeScreenshot : MonoBehaviour {
    private int screenshotCount;
 
    void Update() {
        if (Input.GetKeyDown("f9")) {
			
            string name;
            // Counts past names already on disk, so with screenshot1.png existing, the next one is
            // screenshot2.png.
            do {
 
                screenshotCount++;
                name = "screenshot" + screenshotCount + ".png";
 
            } while( File.Exists(name) );
 
            Application.CaptureScreenshot(name);
        }
    }
}
