/*
 * Saves a PNG capture of the main camera when P is pressed. Update starts the TakeScreenShot
 * coroutine, and m_bReady blocks another capture until the file is written.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public class ScreenShot : MonoBehaviour
{
	private bool bTook = false;
    /// <summary>
    /// Capture size in pixels, independent of the screen resolution.
    /// </summary>
    public int m_width = 1280;
    public int m_height = 720;

    private bool m_bReady = true;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

        if ( false == bTook)
        {
            if (Input.GetKeyDown("p") == true && m_bReady == true)
            {
                m_bReady = false;
                Coroutine co = StartCoroutine(TakeScreenShot());
            }
        }

		if(true == bTook)
		{
			if(Input.GetKeyUp("p") == true)
			{
				bTook = false;
			}
		}

	}

    IEnumerator TakeScreenShot()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return null;
        yield return new WaitForEndOfFrame();
		
        int resWidth = m_width;
        int resHeight = m_height;
        RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
        // The camera renders into rt, and ReadPixels copies from RenderTexture.active, so rt must
        // be active before the read. Both are reset afterwards so the camera draws to the screen
        // again.
        Camera.main.targetTexture = rt;
        Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
        Camera.main.Render();
        RenderTexture.active = rt;
        screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
        Camera.main.targetTexture = null;
        RenderTexture.active = null; 
        Destroy(rt);

        int d = System.DateTime.Now.Day;
        int h = System.DateTime.Now.Hour;
        int m = System.DateTime.Now.Minute;
        int s = System.DateTime.Now.Second;

        string strDay = string.Format("{0:00}", d);
        string strHour = string.Format("{0:00}", h);
        string strMinute = string.Format("{0:00}", m);
        string strSecond = string.Format("{0:00}", s);

        // Day, hour, minute and second, two digits each: day 5 at 9:07:03 gives
        // _rImage_05090703.png. The path is relative, so the file lands in the working directory,
        // and a second capture in the same second overwrites it.
        string file = "_rImage_" + strDay + strHour + strMinute + strSecond + ".png";
        string fileName = file;


        byte[] bytes = screenShot.EncodeToPNG();

        System.IO.File.WriteAllBytes(fileName, bytes);



        m_bReady = true;
    }
}
