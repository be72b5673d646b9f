/*
 * Event progress rules: DoEvent advances the shared event counter in DEF when the reported event
 * is the active one and its clear target is still ahead, then raises gRefresh so other code can
 * react. ClearCount supplies that target and Reward the payout for each event.
 */
using System.Text;
using UnityEngine;

public class DEF_EVENT
{

		/// <summary>
		/// Set to true by DoEvent after each counter advance; nothing in this class sets it back to
		/// false.
		/// </summary>
		public static bool gRefresh= false;
		
		public const int EVENT1_SHOP = 1;
		public const int EVENT2_HERO = 2;
		public const int EVENT3_PET = 3;
		public const int EVENT4_STAGE50 = 4;
		public const int EVENT5_DUNGEON = 5;
		public const int EVENT6_STAGE100 = 6;
		public const int EVENT7_RESET = 7;
		public const int EVENT8_STAGE200 = 8;
		
		public static StringBuilder m_TempStr= new StringBuilder();
		public static StringBuilder m_TempStrTerm= new StringBuilder();
		
		
		public static void DoEvent(int nEvent)
		{
			if(DEF.Event ==  nEvent)
			{
				// ClearCount returns 1 for every event, so this passes only while DEF.EventCount
				// is below 1; with EventCount 0 the test 1 > 0 advances, and once it reaches 1
				// further calls do nothing.
				if(ClearCount(nEvent)> DEF.EventCount)
				{
					DEF.EventCountUP();
					gRefresh= true;
				}
			}
		}// DoEvent 
		
		
		public static int ClearCount(int nSort)
		{
			if(nSort == EVENT1_SHOP ) return 1;
			if(nSort == EVENT2_HERO ) return 1;
			if(nSort == EVENT3_PET ) return 1;
			if(nSort == EVENT4_STAGE50) return 1;
			if(nSort == EVENT5_DUNGEON) return 1;
			if(nSort == EVENT6_STAGE100) return 1;
			if(nSort == EVENT7_RESET) return 1;
			if(nSort == EVENT8_STAGE200) return 1;
			return 1;
		}// ClearCount 
		
		
		public static int Reward(int nSort)
		{
			if(nSort == EVENT1_SHOP ) return 100;
			if(nSort == EVENT2_HERO ) return 200;
			if(nSort == EVENT3_PET ) return 500;
			if(nSort == EVENT4_STAGE50) return 500;
			if(nSort == EVENT5_DUNGEON) return 300;
			if(nSort == EVENT6_STAGE100) return 1000;
			if(nSort == EVENT7_RESET) return 500;
			// EVENT8_STAGE200 and any unlisted value fall through to 1000.
			return 1000;
		}// Reward 
		
}
