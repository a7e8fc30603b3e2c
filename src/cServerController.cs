using UnityEngine;
using Debug = DebugUtility.Debug;

/// <summary>
/// Reports to the game's servers: bad data to the error queue and purchases to the IAP server.
/// Each post logs the server's answer or the error.
/// </summary>
public class cServerController
{
	public static readonly cServerController Instance = new cServerController();

	private cServerController()
	{
	}

	public void SendBadData(gConstants.ErrorCodes errorCode, string data)
	{
		WWWForm form = NewForm();
		form.AddField(gConstants.KEY_ERROR_CODE, (int)errorCode);
		form.AddField(gConstants.KEY_DATA, data);
		Post(gConstants.SEND_BAD_PREFS_URL, form);
	}

	public void SetIAPData(string productId)
	{
		WWWForm form = NewForm();
		form.AddField(gConstants.KEY_PID, productId);
		form.AddField(gConstants.KEY_IAP_SDK_VERSION, gConstants.IAP_SDK_VERSION);
		form.AddField(gConstants.KEY_ENVIRONMENT_ID, gConstants.BUILD_ENVIRONMENT_ID);
		Post(gConstants.SERVER_URL_IAP, form);
	}

	private static WWWForm NewForm()
	{
		WWWForm form = new WWWForm();
		form.AddField(gConstants.KEY_PLATFORM, gSimulation.platform.ToString());
		return form;
	}

	private static void Post(string url, WWWForm form)
	{
		WWW request = new WWW(url, form);
		if (request.isDone && request.error == null)
			Debug.Log("Server answered " + url + ": " + request.text);
		else
			Debug.LogError("Server error " + url + ": " + request.error);
	}
}
