// Stand-in for the Prime31 Facebook plug-in (a sign-in and posting service): it sends nothing anywhere and logs each call.
using UnityEngine;

public static class FacebookBinding
{
	public static void init(string appId) { Debug.Log("FacebookBinding.init(" + appId + ")"); }
	public static void login() { Debug.Log("FacebookBinding.login()"); }
	public static void logout() { Debug.Log("FacebookBinding.logout()"); }
	public static void postMessage(string message) { Debug.Log("FacebookBinding.postMessage(" + message + ")"); }
}
