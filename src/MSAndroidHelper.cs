/*
 * Reads an integer OS version from a static Java method on an Android helper class, logs it and
 * returns it.
 */
using UnityEngine;

public class MSAndroidHelper {

	public static int GetAPILevel()
	{
		int result = 0;

		using(AndroidJavaClass activityClass = new AndroidJavaClass("alvezo.com.msandroidhelper.MSAndroidHelper"))
		{
			if (activityClass!=null)
			{
				result = activityClass.CallStatic<int>("GetOSVersion");
				Debug.Log("Result="+result);
			}
		}

		return result;
	}
	
}
