/*
 * Shows Unity Ads videos and grants the reward tied to each request's source. ShowUnityAds sets
 * the static gShowVideo flag to block overlapping requests. AfterReward applies the reward and
 * arms gTimer, which FixedUpdate advances until it reaches 100 and then clears the flag. Awake
 * initializes the ad service with an ID chosen by platform.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MyUnityAds : MonoBehaviour
{
	/// <summary>
	/// Zero means idle. A positive value counts up each fixed step, so a start of 100 finishes on
	/// the next step, while 70 takes 30 steps.
	/// </summary>
	public static int gTimer;
	/// <summary>
	/// True while a request or its cooldown is active, so repeat calls return at once without
	/// showing another ad.
	/// </summary>
	public static bool gShowVideo = false;
	public static bool gLessVideoAD = false;

	public enum FROM {
		BUY_FREE_CASH,
		BUY_FREE_COIN,
		BUY_FREE_JEWEL,
		BUY_FREE_KEY,
		OPEN_TREASURE,
		FREE_SKILL_JEWEL,
		FREE_SKILL_ATT,
		FREE_SKILL_SPEED,
		FREE_SKILL_PET,
		FREE_TEST
	}

	public void OnClick_Test()
	{
		ShowUnityAds(FROM.FREE_TEST);
	}

	void Awake()
	{
		if(Advertisement.isSupported)
		{
			if(Application.platform == RuntimePlatform.Android)
				Advertisement.Initialize(DEF.ANDROID_UNITY_AD);
			else
				Advertisement.Initialize(DEF.IOS_UNITY_AD);
		}
		else
		{
			DEF.DEBUG("################ UNITY ADS ################ : Platform not supported");
		}
	}

	void FixedUpdate()
	{
		if(gTimer > 0)
		{
			gTimer ++;
			if(gTimer >= 100)
			{
				gTimer = 0;
				gShowVideo = false;
				Debug.Log("---------- End ShowUnityAds ---------- ");
			}
		}
	}

	/// <summary>
	/// Always returns true. It tries the rewarded zone first, then the default placement. If
	/// neither is ready, it grants the reward without a video.
	/// </summary>
	public static bool ShowUnityAds(FROM nSort)
	{
		if(gShowVideo)
			return true;

		Debug.Log("---------- OnClick ShowUnityAds ---------- ");	
		gTimer = 0;
		gShowVideo = true;
		MyTapjoy.gFrom = nSort;

		// TEST VIP
		if(DEF.gVideoVIP < 0)
		{
			// A negative gVideoVIP skips the ad and rewards at once.
			AfterReward(nSort);
			return true;
		}

		if(Advertisement.IsReady("rewardedVideoZone"))
		{
			Advertisement.Show("rewardedVideoZone", new ShowOptions
	            {
	                resultCallback = (result) =>
	                {
	                	Debug.Log("################# UNITY AD END #################" + result.ToString());
						if(result == ShowResult.Finished)
						{
							AfterReward(nSort);
						}
	                	else
	                	{
		                	// Skipped or failed views clear the flag here, because no timer is
		                	// armed to reset it.
		                	gShowVideo = false;
	                	}
					}
	            });	
			return true;

		} else {

			if(Advertisement.IsReady())
			{
				Debug.Log("################# UNITY AD NO REWARD #################");
				ShowOptions option = new ShowOptions();
				option.resultCallback = (result) =>
				{
					Debug.Log("################# UNITY AD NO REWARD END #################" + result.ToString());
					if(result == ShowResult.Finished)
					{
						AfterReward(nSort);
					}
					else
					{
						gShowVideo = false;
					}
				};
	    		Advertisement.Show(null, option);
				return true;
			}
		}

		// With no ad ready, the timer starts at 70, so the flag is released after 30 fixed steps
		// instead of one.
		AfterReward(nSort, 70);
		return true;
	}

	/// <summary>
	/// Shop and treasure sources only set flags read by those screens. Skill sources complete a
	/// mission and store the first free-use time in UTC ticks only when it is unset. They then
	/// start the skill, count the free use and save.
	/// </summary>
	public static void AfterReward(FROM nSort, int nTimer = 100)
	{
		Debug.Log("---------- Video Result AfterReward ---------- ");

		gTimer = nTimer;

		// 광고 유도형 무료 아이템 처리
		if(nSort == FROM.BUY_FREE_CASH)
			page_shop.gFreeCash = true;
		else if(nSort == FROM.BUY_FREE_COIN)
			page_shop.gFreeCoin = true;
		else if(nSort == FROM.BUY_FREE_JEWEL)
			page_shop.gFreeJewel = true;
		else if(nSort == FROM.BUY_FREE_KEY)
			page_shop.gFreeKey = true;
		else if(nSort == FROM.OPEN_TREASURE)
			pop_treasure_result.gVideo = true;

		else if(nSort == FROM.FREE_SKILL_JEWEL)
		{
			DEF_MISSION.MissionComplete();
			if(DEF.gSkillJEWELFreeTime == 0)
				DEF.gSkillJEWELFreeTime = System.DateTime.UtcNow.Ticks;
			Datamanager.SkillStart(Datamanager.SKILL.JEWEL, 1202);
			Datamanager.plusSkillFreeCount();
			DEF.SAVE();
			DEF.SAVE_DEVICE();
		}
		else if(nSort == FROM.FREE_SKILL_ATT)
		{
			DEF_MISSION.MissionComplete();
			if(DEF.gSkillATTFreeTime == 0)
				DEF.gSkillATTFreeTime = System.DateTime.UtcNow.Ticks;
			Datamanager.SkillStart(Datamanager.SKILL.ATT, 1202);
			Datamanager.plusSkillFreeCount();
			DEF.SAVE();
			DEF.SAVE_DEVICE();
		}
		else if(nSort == FROM.FREE_SKILL_SPEED)
		{
			DEF_MISSION.MissionComplete();
			if(DEF.gSkillSPDFreeTime == 0)
				DEF.gSkillSPDFreeTime = System.DateTime.UtcNow.Ticks;
			Datamanager.SkillStart(Datamanager.SKILL.SPEED, 1202);
			Datamanager.plusSkillFreeCount();
			DEF.SAVE();
			DEF.SAVE_DEVICE();
		}
		else if(nSort == FROM.FREE_SKILL_PET)
		{
			DEF_MISSION.MissionComplete();
			if(DEF.gSkillPETFreeTime == 0)
				DEF.gSkillPETFreeTime = System.DateTime.UtcNow.Ticks;
			Datamanager.SkillStart(Datamanager.SKILL.PET, 1202);
			Datamanager.plusSkillFreeCount();
			DEF.SAVE();
			DEF.SAVE_DEVICE();
		}

		// Incremented on every call, including FREE_TEST, which grants nothing else.
		DEF.gAverageUnity ++;
	}

}
