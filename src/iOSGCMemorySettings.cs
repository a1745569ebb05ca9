using System.Runtime.InteropServices;
using UnityEngine;

public class iOSGCMemorySettings : MonoBehaviour
{

#if UNITY_IPHONE && !UNITY_EDITOR
	[DllImport ("__Internal", EntryPoint="_ConfigureLibGC")]
	private static extern void libGCConfig(int divisor);
#endif

	public static void ConfigureLibGC(int divisor)
	{
#if UNITY_IPHONE && !UNITY_EDITOR
		libGCConfig(divisor);
#endif
	}

	[SerializeField]
	private int divisor = 16;

	void Start () 
	{
		ConfigureLibGC (divisor);
	}

}
