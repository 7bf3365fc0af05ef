/*
 * Runs a patch: it downloads a JSON file list, then loads each listed bundle in turn through
 * ABundleManager and reports progress to a listener by SendMessage. The flow is StartPatch, then
 * onPatchList or onFailPatchList, then DownloadBundle. After that, LoadNextFile and
 * onABundleLoaded call each other until the list is empty or a load fails. The listener gets
 * OnPatchStarted with the number of uncached files, then Started and Ended for each download with
 * a running count, progress every 0.2 seconds, and finally OnPatchEnded or a failure message.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class PatchManager : DMonoSingleton< PatchManager >
{
	private struct VersionInfo
	{
		public string file;
		public int fileVersion;
		public bool clearCache;
        public int crc;
        public int minExeVersion;
	}

	private GameObject		eventListener;

	private int				curCount;
	private int 			totalCount;
	private bool			isDownload;
	private float			updateTimer;

    // Until the version reply gives the cdn (StartPatch), the setting "PatchUrl" may point it elsewhere.
    public static string url = PlayerPrefs.GetString("PatchUrl", "http://203.0.113.10/");
    private static string Filelistpath = "GetFileList/Patch_Android_1.txt";
    /// <summary>
    /// Built from url when the class is first initialized, since url is declared above it; after
    /// that only UpdateDataUrl changes it.
    /// </summary>
    private static string dataurl = url + "DownloadFile/";

	private List< VersionInfo > fileList = new List< VersionInfo >();

    public static string GetPatchUrl()
    {
        return url;
    }

    public static string GetDataUrl()
    {
        return dataurl;
    }

    public static string GetFileListPath()
    {
        return Filelistpath;
    }

    public static void UpdateDataUrl(string szBaseUrl)
    {
        dataurl = szBaseUrl + "DownloadFile/";
    }

    public void StartPatch(GameObject eventl, string cdnUrl)
	{
		eventListener = eventl;
		fileList.Clear();

		curCount = 0;
		totalCount = 0;

		isDownload = false;
		updateTimer = 0.0f;

        url = cdnUrl;

        string patchurl = cdnUrl;
        // A cdnUrl of "base/PatchService.svc/" becomes "base/", which is the root for both the
        // file list and "DownloadFile/".
        patchurl = cdnUrl.Replace("PatchService.svc/", string.Empty);

        Debug.Log(" StartPatch : " + patchurl);

        UpdateDataUrl(patchurl);

		Web.instance.Get(patchurl + GetFileListPath(), this.gameObject, "onPatchList", "onFailPatchList");
	}
	
	// 패치 목록 다운로드가 성공했음
	void onPatchList(string text)
	{
        Debug.Log(text);

        // One struct is reused for every object. A new object start resets only clearCache and
        // fileVersion, so file, crc and minExeVersion carry over from the previous object if the
        // new one omits them.
        VersionInfo info = new VersionInfo();

		JsonReader reader = new JsonReader(text);
        while (reader.Read())
        {
            if (JsonWrapper.IsObjectStart(reader) == true)
            {
                info.clearCache = false;
                info.fileVersion = 1;
            }
            else if (JsonWrapper.IsObjectEnd(reader) == true)
            {
                // Add stores a copy of the struct, so later changes to info do not affect entries
                // already in the list.
                fileList.Add(info);
            }
            else if (JsonWrapper.IsPropertyName(reader, "file") == true)
            {
                info.file = JsonWrapper.GetString(reader);
            }
            else if (JsonWrapper.IsPropertyName(reader, "minexeversion") == true)
            {
                info.minExeVersion = JsonWrapper.GetInteger(reader);
            }
            else if (JsonWrapper.IsPropertyName(reader, "fileversion") == true)
            {
                info.fileVersion = JsonWrapper.GetInteger(reader);
            }
            else if (JsonWrapper.IsPropertyName(reader, "clearcache") == true)
            {
                info.clearCache = JsonWrapper.GetBoolean(reader);
            }
            else if (JsonWrapper.IsPropertyName(reader, "crc") == true)
            {
                info.crc = JsonWrapper.GetInteger(reader);
            }
        }

		// LoadNextFile takes from index 0, so after this reversal the last object in the text is
		// loaded first.
		fileList.Reverse();			// 큐처럼 쓰기 위해서 순서 반전
		DownloadBundle();
    }
	
	// 패치 목록 다운로드가 실패했음
	void onFailPatchList()
	{
        eventListener.SendMessage("OnPatchConnectFailed");
	}
	void DownloadBundle()
	{
        foreach (VersionInfo version in fileList)
        {
            // Cached files are still loaded later, from the cache, but they are left out of the
            // total sent with OnPatchStarted.
            if (!Caching.IsVersionCached( GetDataUrl() + version.file, (int)version.fileVersion) == true)
            {
                totalCount++;
            }
        }
        eventListener.SendMessage("OnPatchStarted", totalCount);
        LoadNextFile();
	}

	void LoadNextFile()
	{
        if (fileList.Count == 0)
        {
            eventListener.SendMessage("OnPatchEnded");
		}
		else
		{
			int version		= fileList[0].fileVersion;
            int minVersion = fileList[0].minExeVersion;
            string url		= GetDataUrl() + fileList[0].file;
            int crc = fileList[0].crc;
			// The entry is removed before loading starts, so the list holds only the files still
			// waiting.
			fileList.RemoveAt(0);
			
            if (Caching.IsVersionCached(url, version) == false)
            {
				isDownload = true;
				updateTimer = 0.0f;
				// The count is increased before it is sent, so the first download is reported as
				// 1.
				eventListener.SendMessage("OnPatchDownloadStarted", ++curCount);
			}
			NeverDieMonoSingleton<ABundleManager>.Instance.LoadWWWBundle(url, version, crc, this.gameObject, "onABundleLoaded");
		}
	}

    void onABundleLoaded(string error)
    {
        if (string.IsNullOrEmpty(error))
        {
            if (isDownload)
            {
                isDownload = false;
                eventListener.SendMessage("OnPatchDownloadEnded", curCount);
            }

            LoadNextFile();
        }
        else
        {
            // Nothing calls LoadNextFile on this path, so the remaining files are not loaded.
            isDownload = false;
            eventListener.SendMessage("OnPatchDownloadFailed");
        }
    }

	// Stops the progress reports that Update sends while a bundle downloads.
	public void StopUpdate()
	{
		isDownload = false;
	}

	void Update()
	{
		if (!isDownload)
		{
			return;
		}
		
		// The timer starts at 0, so the first progress report comes on the first frame. Adding 0.2
		// instead of resetting it keeps the reports on a steady 0.2-second cadence even when a
		// frame overshoots.
		updateTimer -= Time.deltaTime;
		if (updateTimer <= 0.0f)
		{
			updateTimer += 0.2f;
			eventListener.SendMessage("OnPatchDownloadProgress", NeverDieMonoSingleton<ABundleManager>.Instance.GetProgress());
        }
	}

}
