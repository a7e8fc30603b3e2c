/*
 * Reads the weekend sale flag into the static isWeekendSale. Start loads the saved value from
 * prefs first, then, if online, downloads a settings file for the current platform in a coroutine
 * polled once per frame. On success, general_settings.is_weekend_sale, if present, becomes the
 * flag and is saved to prefs. On an HTTP error, the saved value is reloaded. On timeout, the
 * request is disposed and the flag is left as it is.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class cSaleSettings : MonoBehaviour
{
    /// <summary>
    /// Counted in frames, not milliseconds: 20000 one-frame steps is about 333 seconds at 60 fps.
    /// </summary>
    private const float TIME_OUT = 20000f;
    private const string GENERAL_SETTINGS_KEY = "general_settings";
    private const string Key_Is_Weekend_Sale = "is_weekend_sale";

    		
    private float timeElapsed;
    
    /// <summary>
    /// Static so other code can read it without an instance; it holds the prefs value from Start
    /// until a download replaces it.
    /// </summary>
    public static int isWeekendSale=0;
    
    void Start ()
    {
        isWeekendSale = cMasterPrefs.Instance.SaleServerCheck;
        DownloadSettings();
    }
   
    private void DownloadSettings()
    {
        if(cUtils.IsNetWorkAvailable())
        {        
            // The platform name is part of the file name, so each platform reads its own settings.
            string url = "https://settings.example/sale/settings_" + gSimulation.platform.ToString() + ".txt";
            WWW request = new WWW(url);
            timeElapsed = 0;
            StartCoroutine( this.ExecuteRequest( request ) );
        }

    }

    IEnumerator ExecuteRequest(WWW request)
    {
        bool isTimedOut = false;
        
        while( !request.isDone )
        {
            if(timeElapsed < TIME_OUT)
            {
                timeElapsed++;
                yield return 0;  
            }
            else
            {
                Debug.LogError("ERROR!! Sale settings call timed out");
                isTimedOut = true;
                // The request is disposed and the coroutine ends here, so neither the success path
                // nor the prefs path runs after a timeout.
                request.Dispose();
                yield break;
            }
        }
        
        //if not over time out time, then success or fail indicates success or failure
        //http failure does not consider time
        if(!isTimedOut && request.error == null )
        {
           SettingsDownloadSuccess(request);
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
        // The same prefs value Start already loaded, so an error leaves the flag as Start set it.
        isWeekendSale = cMasterPrefs.Instance.SaleServerCheck;
        Debug.Log("Loaded From Prefs");        
    }
    
    
    void SettingsDownloadSuccess( WWW request )
    {
        Debug.Log("SettingsDownloadSuccess");
        Dictionary<string, object> resultDic = cUtils.GetResponseDict(request.text);
        if(resultDic != null)
        {
            if(resultDic.ContainsKey(GENERAL_SETTINGS_KEY))
            {
                // Only the general_settings section is read; other top-level keys are ignored.
                ParsekeyDictionary(resultDic[GENERAL_SETTINGS_KEY] as Dictionary<string, object>);
            }
        }
    }
    
    void ParsekeyDictionary (Dictionary<string, object> keyDic)
    {
        if (keyDic.ContainsKey (Key_Is_Weekend_Sale)) {
            // Convert.ToInt32 accepts either a number or a numeric string, so both 1 and "1" give
            // 1.
            isWeekendSale = Convert.ToInt32 (keyDic [Key_Is_Weekend_Sale]);
            // Saved so that the next Start, or a failed download, starts from this value.
            cMasterPrefs.Instance.SaleServerCheck = isWeekendSale;

        }
    }
}
