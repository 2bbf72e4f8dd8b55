/*
 * Starts the Unity Analytics SDK with a fixed app ID when Unity calls this component's Start,
 * before its first frame.
 */
using UnityEngine;
using UnityEngine.Cloud.Analytics;

public class UnityAnalyticsIntegration : MonoBehaviour
{
	public string ProductName;
	public string ProductVersion;
	
	private static string SYSTEM_INFO_NAME = "BELNELIN_SI_CHECK1";
	private static string PRODUCT_INFO_NAME = "BELNELIN_PI_CHECK1";
	
	void Start()
	{
		UnityAnalytics.StartSDK("YOUR_UNITY_ANALYTICS_APP_ID");
	}
}
