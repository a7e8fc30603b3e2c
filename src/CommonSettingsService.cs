/*
 * Fetches a common settings file at startup to learn a fallback server address, and repoints the
 * game's server URLs at it. Start begins the download only when the network is available, and a
 * coroutine polls the request once per frame until it finishes or the frame budget runs out. On
 * success, SettingsDownloadSuccess reads url_fallback, and UpdateGameUrls then rewrites the
 * gConstants URLs and saves the value to cMasterPrefs. On an error or timeout, the URLs are
 * rebuilt from any saved value. Both paths write the same static gConstants fields.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;


public class CommonSettingsService : MonoBehaviour
{
    /// <summary>
    /// Counted in frames, not milliseconds: timeElapsed rises by 1 per yielded frame, so 20000 is
    /// about 333 seconds at 60 fps.
    /// </summary>
    private const float TIME_OUT = 20000f;
    private const string FallBackUrlKey = "url_fallback";

    /// <summary>
    /// Reset to zero before each request because the coroutine advances this field rather than a
    /// local.
    /// </summary>
    private float timeElapsed;
    /// <summary>
    /// Stays null until the download supplies url_fallback or prefs supply a saved one;
    /// UpdateGameUrls does nothing while it is null.
    /// </summary>
    private string fallbackUrl;

    void Start()
    {
        DownloadSettings();
    }

    private void DownloadSettings()
    {
        // Offline, no request starts and the prefs path never runs either, so the URLs keep
        // whatever values they already had.
        if (cUtils.IsNetWorkAvailable())
        {        
            string url = "https://settings.example/common/settings_common.txt";
            WWW request = new WWW(url);
            timeElapsed = 0;
            StartCoroutine(this.ExecuteRequest(request));
        }
    }

    IEnumerator ExecuteRequest(WWW request)
    {
        bool isTimedOut = false;

        // A timeout leaves the loop, and the saved-URL path runs as on a failed download.
        while (!request.isDone)
        {
            if (timeElapsed < TIME_OUT)
            {
                timeElapsed++;
                yield return 0;
            }
            else
            {
                Debug.LogError("ERROR!! Sale settings call timed out");
                isTimedOut = true;
                break;
            }
        }

        //if not over time out time, then success or fail indicates success or failure
        //http failure does not consider time
        if (!isTimedOut && request.error == null)
        {
			// Must run before UpdateGameUrls, which reads the fallbackUrl this call sets.
			SettingsDownloadSuccess (request);
			UpdateGameUrls();
        }
        else
        {
            Debug.LogError(request.error);
            LoadFromPrefsIfSaved();
        }
        request.Dispose();
    }
    void LoadFromPrefsIfSaved()
    {
        

        //Fallback urls
        if (cMasterPrefs.Instance.FallBackUrl != string.Empty)
        {
            // Rebuilds the same five URLs as UpdateGameUrls, from the saved value, without writing
            // prefs back; for base B the user URL is B + "/us/".
            fallbackUrl = cMasterPrefs.Instance.FallBackUrl;
            gConstants.BASE_URL = fallbackUrl;
            gConstants.SERVER_URL_USER = fallbackUrl + "/us/";
            gConstants.SERVER_URL_IAP = fallbackUrl + "/iap/ins_iap";
            gConstants.SERVER_URL_IAP_SUBMISSION = fallbackUrl + "/iap/credit_transaction";
            gConstants.SEND_DEVICE_TOKEN_URL = fallbackUrl + "/notificationsetting/save_device_token"; 
        }
    }
    void SettingsDownloadSuccess(WWW request)
    {
        // A null parse result, or a response without url_fallback, leaves fallbackUrl unchanged.
        Dictionary<string, object> resultDic = cUtils.GetResponseDict(request.text);
        if (resultDic != null)
        {
			if(resultDic.ContainsKey(FallBackUrlKey))
			{
				fallbackUrl= resultDic[FallBackUrlKey].ToString();
			}

        }
    }

	void UpdateGameUrls()
    {
		// Skipped when the value equals the current BASE_URL, so an unchanged address rewrites
		// nothing and saves nothing.
		if(fallbackUrl != null && !fallbackUrl.Equals(gConstants.BASE_URL))
		{
	        gConstants.BASE_URL = fallbackUrl;
	        gConstants.SERVER_URL_USER = fallbackUrl + "/us/";
	        gConstants.SERVER_URL_IAP = fallbackUrl + "/iap/ins_iap";
	        gConstants.SERVER_URL_IAP_SUBMISSION = fallbackUrl + "/iap/credit_transaction";
	        gConstants.SEND_DEVICE_TOKEN_URL = fallbackUrl + "/notificationsetting/save_device_token";
			// Saved so that a later failed or timed-out download can restore this address through
			// LoadFromPrefsIfSaved.
			cMasterPrefs.Instance.FallBackUrl = fallbackUrl;
		}
    } 
}
