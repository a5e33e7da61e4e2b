/*
 * Provides static one-call unlocks for the game's Google Play achievements, so gameplay code can
 * trigger one without holding a reference to this component. Each UnlockAch_N logs its call and
 * asks GooglePlayConnection.CheckState whether to proceed. Only when that returns true does it
 * pass the string in And_Ach_N to UnlockAchievementById on the GooglePlayManager singleton. When
 * the check is false the unlock is dropped: nothing here records or retries it, so a caller that
 * still wants it must call the method again later.
 */
using UnityEngine;
using SA.Common.Pattern;

public class StaticAchievements : MonoBehaviour {

	/*
	 * ID's of achievements
	*/
	
	public static string And_Ach_1 = "xxx-xxssddQAQ";
	public static string And_Ach_2 = "xxx-xxssddQAg";
	public static string And_Ach_3 = "xxx-xxssddQAw";
	public static string And_Ach_4 = "xxx-xxssddQBA";
	public static string And_Ach_5 = "xxx-xxssddQBQ";
	public static string And_Ach_6 = "xxx-xxssddQBg";
	public static string And_Ach_7 = "xxx-xxssddQBw";
	public static string And_Ach_8 = "xxx-xxssddQCA";
	public static string And_Ach_9 = "xxx-xxssddQCQ";
	public static string And_Ach_10 = "xxx-xxssddQCg";
	public static string And_Ach_11 = "xxx-xxssddQCw";
	public static string And_Ach_12 = "xxx-xxssddQDA";
	public static string And_Ach_13 = "xxx-xxssddQDQ";
	public static string And_Ach_14 = "xxx-xxssddQDg";
	public static string And_Ach_15 = "xxx-xxssddQDw";
	public static string And_Ach_16 = "xxx-xxssddQEA";
	public static string And_Ach_17 = "xxx-xxssddQEQ";
	public static string And_Ach_18 = "xxx-xxssddQEg";
	public static string And_Ach_19 = "xxx-xxssddQEw";
	public static string And_Ach_20 = "xxx-xxssddQFA";
	public static string And_Ach_21 = "xxx-xxssddQFQ";
	public static string And_Ach_22 = "xxx-xxssddQFg";
	public static string And_Ach_23 = "xxx-xxssddQFw";
	public static string And_Ach_24 = "xxx-xxssddQGA";
	public static string And_Ach_25 = "xxx-xxssddQGQ";
	public static string And_Ach_26 = "xxx-xxssddQGg";
	public static string And_Ach_27 = "xxx-xxssddQGw";
	public static string And_Ach_28 = "xxx-xxssddQHA";
	public static string And_Ach_29 = "xxx-xxssddQHQ";
	public static string And_Ach_30 = "xxx-xxssddQHg";
	
	public static string IOS_Ach_1 = "";
	public static string IOS_Ach_2 = "";
	public static string IOS_Ach_3 = "";
	public static string IOS_Ach_4 = "";
	public static string IOS_Ach_5 = "";
	public static string IOS_Ach_6 = "";
	public static string IOS_Ach_7 = "";
	public static string IOS_Ach_8 = "";
	public static string IOS_Ach_9 = "";
	public static string IOS_Ach_10 = "";
	public static string IOS_Ach_11 = "";
	public static string IOS_Ach_12 = "";
	public static string IOS_Ach_13 = "";
	public static string IOS_Ach_14 = "";
	public static string IOS_Ach_15 = "";
	public static string IOS_Ach_16 = "";
	public static string IOS_Ach_17 = "";
	public static string IOS_Ach_18 = "";
	public static string IOS_Ach_19 = "";
	public static string IOS_Ach_20 = "";

	/// <summary>
	/// Reads And_Ach_1 at call time. The And_Ach fields are public static and not readonly, so
	/// whatever value was assigned before the call is the ID that gets sent.
	/// </summary>
	public static void UnlockAch_1()
	{
		Debug.Log("StaticAchievements.UnlockAch_1 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_1);
		}
	}
	
	/// <summary>
	/// Same pattern for And_Ach_2. The log line is written before the check, so it appears even
	/// when no unlock request goes out.
	/// </summary>
	public static void UnlockAch_2()
	{
		Debug.Log("StaticAchievements.UnlockAch_2 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_2);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_3 through the GooglePlayManager singleton, gated on CheckState returning
	/// true.
	/// </summary>
	public static void UnlockAch_3()
	{
		Debug.Log("StaticAchievements.UnlockAch_3 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_3);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_4. Calling it again sends the same ID again, because no local flag remembers
	/// an earlier unlock.
	/// </summary>
	public static void UnlockAch_4()
	{
		Debug.Log("StaticAchievements.UnlockAch_4 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_4);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_5 when CheckState is true and does nothing further otherwise.
	/// </summary>
	public static void UnlockAch_5()
	{
		Debug.Log("StaticAchievements.UnlockAch_5 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_5);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_6; no value is returned, so callers cannot tell whether the request was
	/// sent.
	/// </summary>
	public static void UnlockAch_6()
	{
		Debug.Log("StaticAchievements.UnlockAch_6 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_6);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_7 only while CheckState reports true.
	/// </summary>
	public static void UnlockAch_7()
	{
		Debug.Log("StaticAchievements.UnlockAch_7 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_7);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_8 via the shared GooglePlayManager instance.
	/// </summary>
	public static void UnlockAch_8()
	{
		Debug.Log("StaticAchievements.UnlockAch_8 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_8);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_9; a false check skips it silently apart from the earlier log line.
	/// </summary>
	public static void UnlockAch_9()
	{
		Debug.Log("StaticAchievements.UnlockAch_9 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_9);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_10, gated on CheckState like every method here.
	/// </summary>
	public static void UnlockAch_10()
	{
		Debug.Log("StaticAchievements.UnlockAch_10 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_10);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_11 when the connection check passes.
	/// </summary>
	public static void UnlockAch_11()
	{
		Debug.Log("StaticAchievements.UnlockAch_11 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_11);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_12; the method number and the field number always match.
	/// </summary>
	public static void UnlockAch_12()
	{
		Debug.Log("StaticAchievements.UnlockAch_12 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_12);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_13 through UnlockAchievementById when CheckState is true.
	/// </summary>
	public static void UnlockAch_13()
	{
		Debug.Log("StaticAchievements.UnlockAch_13 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_13);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_14; nothing is queued when the check fails.
	/// </summary>
	public static void UnlockAch_14()
	{
		Debug.Log("StaticAchievements.UnlockAch_14 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_14);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_15 when CheckState returns true.
	/// </summary>
	public static void UnlockAch_15()
	{
		Debug.Log("StaticAchievements.UnlockAch_15 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_15);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_16 through the singleton manager.
	/// </summary>
	public static void UnlockAch_16()
	{
		Debug.Log("StaticAchievements.UnlockAch_16 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_16);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_17, gated on the connection check.
	/// </summary>
	public static void UnlockAch_17()
	{
		Debug.Log("StaticAchievements.UnlockAch_17 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_17);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_18; repeat calls resend the same ID.
	/// </summary>
	public static void UnlockAch_18()
	{
		Debug.Log("StaticAchievements.UnlockAch_18 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_18);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_19 only after CheckState returns true.
	/// </summary>
	public static void UnlockAch_19()
	{
		Debug.Log("StaticAchievements.UnlockAch_19 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_19);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_20 via GooglePlayManager.
	/// </summary>
	public static void UnlockAch_20()
	{
		Debug.Log("StaticAchievements.UnlockAch_20 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_20);
		}
	}
	/// <summary>
	/// Sends And_Ach_21, using whatever value the static field holds at call time.
	/// </summary>
	public static void UnlockAch_21()
	{
		Debug.Log("StaticAchievements.UnlockAch_21 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_21);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_22 when the connection check passes.
	/// </summary>
	public static void UnlockAch_22()
	{
		Debug.Log("StaticAchievements.UnlockAch_22 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_22);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_23; nothing is sent when CheckState is false.
	/// </summary>
	public static void UnlockAch_23()
	{
		Debug.Log("StaticAchievements.UnlockAch_23 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_23);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_24 through UnlockAchievementById.
	/// </summary>
	public static void UnlockAch_24()
	{
		Debug.Log("StaticAchievements.UnlockAch_24 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_24);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_25, gated like the others.
	/// </summary>
	public static void UnlockAch_25()
	{
		Debug.Log("StaticAchievements.UnlockAch_25 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_25);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_26 once CheckState reports true.
	/// </summary>
	public static void UnlockAch_26()
	{
		Debug.Log("StaticAchievements.UnlockAch_26 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_26);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_27 via the manager singleton.
	/// </summary>
	public static void UnlockAch_27()
	{
		Debug.Log("StaticAchievements.UnlockAch_27 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_27);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_28; no local record of the unlock is kept.
	/// </summary>
	public static void UnlockAch_28()
	{
		Debug.Log("StaticAchievements.UnlockAch_28 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_28);
		}
	}
	
	/// <summary>
	/// Sends And_Ach_29 when the check passes.
	/// </summary>
	public static void UnlockAch_29()
	{
		Debug.Log("StaticAchievements.UnlockAch_29 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_29);
		}
	}
	
	/// <summary>
	/// Unlocks And_Ach_30, the highest-numbered And_Ach field.
	/// </summary>
	public static void UnlockAch_30()
	{
		Debug.Log("StaticAchievements.UnlockAch_30 calisti");
		if(GooglePlayConnection.CheckState()) {
			SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById(And_Ach_30);
		}
	}
}
