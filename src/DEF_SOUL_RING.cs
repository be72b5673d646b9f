/*
 * Soul ring inventory and balancing rules over state held in DEF. A ring is packed as one int,
 * skill*10+star (DATA builds it, SORT and STAR split it). DEF.gSoulRingCount counts owned rings
 * per packed value, and DEF.gSoulRingSetting holds the packed ring placed in each slot. Drops,
 * assembly and disassembly change those counts through USE_HAVE_INFO. The Balancing_ and Info_
 * methods give prices and percentages, and the text and sprite helpers build display strings in
 * one shared builder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class DEF_SOUL_RING
{
		
		/// <summary>
		/// Only values 0 to 7 come out of the random rolls (value % 8) in drops and assembly;
		/// BOSS_DUNGEON and RATE_CASH have no percent table.
		/// </summary>
		public enum SKILL
		{
			PET_ATT=0,
			PET_CRT,
			HERO_ATT,
			HERO_CRT,
			EMBLE,
			SHOP,
			MONSTER_JEWEL,
			MONSTER_GOLD,
			BOSS_DUNGEON,
			RATE_CASH
		}// SKILL
		
		

		

		/// <summary>
		/// Percent tables are read by Info_Skill_Percent at the index it is given;
		/// Balancing_Skill_Percent passes star minus one, so index 0 is a one-star ring.
		/// </summary>
		public static int[] PET_ATT_PERCENT	=	new int[] 
		{500, 1000, 5000,  25000, 250000, 5000000, 6,7,8,9,10};
		public static int[] PET_CRT_PERCENT	=	new int[] 
		{500, 1000, 5000,  25000, 250000, 5000000, 6,7,8,9,10};
		public static int[] HERO_ATT_PERCENT	=	new int[] 
		{500, 1000, 5000,  25000, 250000, 5000000, 6,7,8,9,10};
		public static int[] HERO_CRT_PERCENT	=	new int[] 
		{500, 1000, 5000,  25000, 250000, 5000000, 6,7,8,9,10};
		public static int[] EMBLE_PERCENT	=	new int[] 
		{20, 50, 120,  400, 1200, 6000, 6,7,8,9,10};
		public static int[] SHOP_PERCENT	=	new int[] 
		{500, 1000, 5000,  25000, 250000, 5000000, 6,7,8,9,10};
		public static int[] MONSTER_JEWEL_PERCENT	=	new int[] 
		{500, 1000, 5000,  25000, 250000, 5000000, 6,7,8,9,10};
		public static int[] MONSTER_GOLD_PERCENT	=	new int[] 
		{500, 1000, 5000,  25000, 250000, 5000000, 6,7,8,9,10};


		
		/// <summary>
		/// Slot indices line up with SKILL values, since Balancing_Skill_Percent reads slot
		/// (int)skill; a negative entry is treated there as an empty slot.
		/// </summary>
		public static int SETTING_INFO(int nSlot)
		{
			return DEF.gSoulRingSetting[nSlot];				
		}// SETTING_INFO
		
		
		/// <summary>
		/// Subtracts one when this packed value is set in any slot, so the equipped copy is not
		/// counted as spare: count 3 with one set gives 2. Only one is subtracted even if two slots
		/// hold the same value.
		/// </summary>
		public static int	HAVE_INFO(int nData)
		{
			int n = DEF.gSoulRingCount[nData];
			if(IS_SETTING(nData))
			{
				n--;
			}
			return n;
		}// HAVE_INFO
		
		
		public static bool IS_SETTING(int nData)
		{
			for(int n=0;n<DEF.gSoulRingSetting.Length;n++)
			{
				if(DEF.gSoulRingSetting[n]==nData)
				{
					return true;
				}
			}
			return false;
		}// IS_SETTING
		
		
		/// <summary>
		/// The slot is written only while its current value is above -100; at -100 or lower nothing
		/// changes and false is returned.
		/// </summary>
		public static bool CHANGE_SETTING_INFO(int nSlot, int nData)
		{
			if(DEF.gSoulRingSetting[nSlot]>-100)
			{
				DEF.gSoulRingSetting[nSlot] = nData;
				return true;
			}
			return false;
		}// CHANGE_SETTING_INFO
		
		/// <summary>
		/// Callers pass -1 to consume and 1 to gain; the result is true in every case.
		/// </summary>
		public static bool USE_HAVE_INFO(int nData, int nCount)
		{
			DEF.gSoulRingCount[nData]+= nCount;
			return true;
		}// USE_HAVE_INFO
		
		public static SKILL SORT(int nInfoData)
		{
			// Integer division drops the star digit: 52 / 10 = 5, which is SHOP.
			return (SKILL)(nInfoData/10);
		}
		
		public static int STAR(int nInfoData)
		{
			// The star is the last decimal digit: 52 % 10 = 2.
			return ((nInfoData%10));
		}
		
		public static int DATA(int nSkill, int nStar)
		{
			// Inverse of SORT and STAR: DATA(5, 2) = 52; a star of 10 or more would carry into the
			// skill digit.
			return (nSkill*10 +nStar);
		}
		
		/// <summary>
		/// This property and the ones after it forward straight to DEF fields, so reads and writes
		/// act on the shared state there.
		/// </summary>
		public static long GOLD
		{
			get{return DEF.gSoulGold;}
			set{DEF.gSoulGold = value;}
		}
		
		public static int LEVEL_BAG_POTION
		{
			get{return DEF.gSoulPotionBagLevel;}
			set{DEF.gSoulPotionBagLevel = value;}
		}
		public static int LEVEL_BAG_RING
		{
			get{return DEF.gSoulRingBagLevel;}
			set{DEF.gSoulRingBagLevel = value;}
		}
		public static int LEVEL_BAG_WEAPON
		{
			get{return DEF.gSoulWeaponBagLevel;}
			set{DEF.gSoulWeaponBagLevel = value;}
		}
		public static int LEVEL_BAG_RELICE
		{
			get{return DEF.gSoulReliceBagLevel;}
			set{DEF.gSoulReliceBagLevel = value;}
		}
		
		
		
		
		public static int COUNT_POTION(int nField)
		{
			return DEF.gSoulPotionFieldCount[nField];
		}
		/// <summary>
		/// Adds nCount to the field's potion count; a negative value spends potions.
		/// </summary>
		public static void POTION_USE(int nField, int nCount)
		{
			DEF.gSoulPotionFieldCount[nField]+= nCount;
		}
		
		
		
		
		public static int COUNT_RING
		{
			get{return DEF.gSoulRingFieldCount;}
			set{DEF.gSoulRingFieldCount = value;}
		}
		public static int COUNT_WEAPON
		{
			get{return DEF.gSoulWeaponFieldCount;
			}
			set{
				DEF.gSoulWeaponFieldCount = value;
			}
		}
		public static int COUNT_RELICE
		{
			get{return DEF.gSoulReliceFieldCount;}
			set{DEF.gSoulReliceFieldCount = value;}
		}
		
		
		
		
		public static int FIELD
		{
			get{return DEF.gSoulFieldIndex;}
			set{DEF.gSoulFieldIndex = value;}
		}
		public static int BEST_FIELD
		{
			get{return DEF.gSoulFieldBest;}
			set{DEF.gSoulFieldBest = value;}
		}
		
		
		
		
		public static void SAVE()
		{
			// In the Windows editor the save is skipped; on any other platform DEF.SAVE runs.
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				return;
			}
			DEF.SAVE();
		}// SAVE
		
		
		public static int Balancing_POTION_GOLD(int nField)
		{
			if(nField == 0) return 100;
			if(nField == 1) return 500;
			if(nField == 2) return 1000;
			if(nField == 3) return 1500;
			if(nField == 4) return 2000;
			// Fields 0 to 4 have set prices; any other field costs 10000.
			return 10000;
		}// Balancing_POTION_GOLD
		
		/// <summary>
		/// Consumes one ring at star nSelectStar for each skill in nNeedList, then adds one random
		/// ring one star higher and returns its packed value. Example: needs {0, 3} at star 2
		/// lowers the counts for 2 and 32 by one and adds a ring such as 53.
		/// </summary>
		public static int Balancing_ASSEMBLE_RESULT(int[] nNeedList, int nSelectStar)
		{
			for(int n=0; n < nNeedList.Length; n++)
			{
				USE_HAVE_INFO(DEF_SOUL_RING.DATA(nNeedList[n], nSelectStar), -1);
			}
			// Range(0,100) yields 0 to 99, so % 8 gives 0 to 7, with skills 0 to 3 drawn 13 times
			// in 100 and 4 to 7 drawn 12 times.
			int nSKILL = UnityEngine.Random.Range(0,100)%8;
			int nRES = DEF_SOUL_RING.DATA(nSKILL, nSelectStar+1);
			USE_HAVE_INFO(nRES,  1);
			return nRES;
		}// Balancing_ASSEMBLE_RESULT
		
		public static int Balancing_DISASSEMBLE_GET(int nStar)
		{
			// Range(0,1000) % 8 is even across the skills because 1000 is a multiple of 8; the new
			// ring keeps the given star.
			int nSKILL = UnityEngine.Random.Range(0,1000)%8;
			int nRES = DEF_SOUL_RING.DATA(nSKILL, nStar);
			USE_HAVE_INFO(nRES,  1);
			return nRES;
		}// Balancing_DISASSEMBLE_GET
		
		
		public static int Balancing_RUBY_for_openslot(int nSlot)
		{
			// The same 3000 for any slot.
			return 3000;
		}// Balancing_RUBY_for_openslot
		
		public static int Balancing_CASH_UPGRADE(int tLevel)
		{
			// Adds 5000 per level to 30000, capped at 50000: level 2 gives 40000, and level 4 or
			// higher gives 50000.
			int nRES = 30000+(tLevel*5000);
			nRES = nRES>50000?50000:nRES;
			return nRES;
			
		}// Balancing_CASH_UPGRADE
		
		public static int Balancing_ASSEMBLE_CASH(int nStar)
		{
			if(nStar == 0) return 1000;
			if(nStar == 1) return 3000;
			if(nStar == 2) return 5000;
			if(nStar == 3) return 10000;
			if(nStar == 4) return 20000;
			// Stars 0 to 4 have set prices; any other star costs 20000.
			return 20000;
		}// Balancing_ASSEMBLE_CASH
		
		public static int Balancing_Skill_Percent(SKILL nSlot) // 실제 세팅된 옵션퍼센트
		{
			// Only the set ring's star is used; the table comes from the slot. Example: ring 23 in
			// slot HERO_ATT has star 3 and reads HERO_ATT_PERCENT[2] = 5000.
			int R = SETTING_INFO((int)nSlot);
			if(R < 0) return 0;
			int nStar = (STAR(R)-1);
			return Info_Skill_Percent(nSlot, nStar);
		}// Balancing_Skill_Percent
		
		public static int Info_Skill_Percent(SKILL nSlot, int nStar)
		{
			switch(nSlot)
			{
				case SKILL.PET_ATT:
					return PET_ATT_PERCENT[nStar];

				case SKILL.PET_CRT:
					return PET_CRT_PERCENT[nStar];
					
				case SKILL.HERO_ATT:
					return HERO_ATT_PERCENT[nStar];

				case SKILL.HERO_CRT:
					return HERO_CRT_PERCENT[nStar];

				case SKILL.EMBLE:
					return EMBLE_PERCENT[nStar];

				case SKILL.SHOP:
					return SHOP_PERCENT[nStar];
					
				case SKILL.MONSTER_JEWEL:
					return MONSTER_JEWEL_PERCENT[nStar];
					
				case SKILL.MONSTER_GOLD:
					return MONSTER_GOLD_PERCENT[nStar];
			}
			// BOSS_DUNGEON, RATE_CASH and any other value without a table give 0.
			return 0;
		}// Info_Skill_Percent
		
		
		/// <summary>
		/// Bag capacity by bag level 0 to 9; the SIZE_BAG_ methods index these arrays directly, so
		/// levels outside 0 to 9 are out of range.
		/// </summary>
		public static int[] DATA_SIZE_BAG_POTION = new int[]{20, 40, 60, 80, 100, 150, 200, 300, 500, 1000};
		public static int[] DATA_SIZE_BAG_RING =   new int[]{10, 20, 30, 40, 50, 75, 100, 150, 250, 500};
		public static int[] DATA_SIZE_BAG_WEAPON = new int[]{10, 20, 30, 40, 50, 75, 100, 150, 250, 500};
		public static int[] DATA_SIZE_BAG_RELICE = new int[]{10, 20, 30, 40, 50, 75, 100, 150, 250, 500};

		
		public static int SIZE_BAG_POTION(int nLevel)
		{
			return DATA_SIZE_BAG_POTION[nLevel];
		}// SIZE_BAG_POTION
		
		public static int SIZE_BAG_RING(int nLevel)
		{
			return DATA_SIZE_BAG_RING[nLevel];
		}// SIZE_BAG_RING
		
		public static int SIZE_BAG_WEAPON(int nLevel)
		{
			return DATA_SIZE_BAG_WEAPON[nLevel];
		}// SIZE_BAG_WEAPON
		
		public static int SIZE_BAG_RELICE(int nLevel)
		{
			return DATA_SIZE_BAG_RELICE[nLevel];
		}// SIZE_BAG_RELICE
		
		
		
		
		
		public static int GET_ITEM_GOLD(bool nDouble)
		{
			// Gold is 10 plus 10 per field index, doubled when asked, and is added to GOLD before
			// being returned: field 3 doubled gives 80.
			int nGOLD = 10+(FIELD*10);
			if(nDouble)
			{
				nGOLD = nGOLD*2;
			}
			GOLD+= nGOLD;
			return nGOLD;
		}// GET_ITEM_GOLD
		
		public static int GET_ITEM_RING()
		{
			int nRATE = 0;
			
			// Drop chance in percent by field; a field outside 0 to 10 keeps 0 and never drops a
			// ring.
			switch(FIELD)
			{
				case 0: nRATE =  1; break;
				case 1: nRATE =  3; break;
				case 2:case 3:case 4: nRATE =  5; break;
				case 5:case 6:case 7: nRATE =  10; break;
				case 8:case 9:case 10: nRATE =  15; break;
			}// switch
			
			// Range(0,1000) % 100 gives 0 to 99, each value ten times, so nRATE > nRES passes
			// nRATE percent of the time: field 1 drops on rolls 0 to 2.
			int nRES = UnityEngine.Random.Range(0,1000)%(100);
			// A drop also needs room: COUNT_RING must be below the ring bag size for the current
			// bag level.
			if(nRATE > nRES && COUNT_RING < SIZE_BAG_RING(LEVEL_BAG_RING))
			{ // 기존 가방확인부분 삽입
				COUNT_RING++;
				int nSTAR = 1;
				int nSKILL = UnityEngine.Random.Range(0,1000)%8;
				int nRES2 = DEF_SOUL_RING.DATA(nSKILL, nSTAR);
				USE_HAVE_INFO(nRES2,  1);
				
				// Returns the star, 1, on a drop and -1 otherwise; the packed ring value is not
				// returned.
				return nSTAR;
			}
			return -1;
		}// GET_ITEM_RING
		
		public static int GET_ITEM_WEAPON()
		{
			return -1;
		}// GET_ITEM_WEAPON
		
		public static int GET_ITEM_RELICE()
		{
			return -1;
		}// GET_ITEM_RELICE
		
		/// <summary>
		/// Shared by spriteRing and TEXT_INFOMATION; each call empties it first, so a result must
		/// be taken with ToString before the next call.
		/// </summary>
		public static StringBuilder gTempStr= new StringBuilder();
		
		public static string spriteRing(int nSort, int nStar)
		{
			gTempStr.Remove(0,gTempStr.Length);
			switch((SKILL)nSort)
			{
				case SKILL.PET_ATT: gTempStr.Append("PETATT_"); break;
				case SKILL.PET_CRT: gTempStr.Append("PETCRT_"); break;
				case SKILL.HERO_ATT: gTempStr.Append("ATT_"); break;
				case SKILL.HERO_CRT: gTempStr.Append("CRT_"); break;
				case SKILL.EMBLE: gTempStr.Append("EMBLE_"); break;
				case SKILL.SHOP: gTempStr.Append("SHOP_"); break;
				case SKILL.MONSTER_JEWEL: gTempStr.Append("JEWEL_"); break;
				case SKILL.MONSTER_GOLD: gTempStr.Append("MONGOLD_"); break;
			}
			// Star 4 and below map to tier 1, star 5 to tier 5 and anything higher to tier 6: (2,
			// 5) gives ATT_5. Skills 8 and 9 get no prefix.
			if(nStar <= 1 || nStar == 2 || nStar == 3 || nStar == 4)
			{
				gTempStr.Append("1");
			}
			else if(nStar == 5)
			{
				gTempStr.Append("5");
			}
			else 
			{
				gTempStr.Append("6");
			}
			return gTempStr.ToString();
		}// spriteRing


		public static string TEXT_INFOMATION(int nSlot, bool nSetting, int nStar)
		{
			gTempStr.Remove(0,gTempStr.Length);
			// When nSetting is true the percent comes from the slot's set ring; otherwise nStar is
			// used directly as the table index, not star minus one.
			if(nSetting)
			{
				gTempStr.Append(Balancing_Skill_Percent((SKILL)nSlot));
			}
			else
			{
				gTempStr.Append(Info_Skill_Percent((SKILL)nSlot, nStar));
			}
			gTempStr.Append("%");
			// The percent plus a % sign replaces {P} in the skill text, which then fills [TEXT],
			// while the ring name fills [RING].
			return GLOBAL.TEXT_SOULRING_INFO.Replace("[RING]", GLOBAL.SOULRING_NAME[nSlot])
											.Replace("[TEXT]", GLOBAL.SOULRING_TEXT[nSlot].Replace("{P}", gTempStr.ToString())
											);
		}// TEXT_INFOMATION

		public static string TEXT_SLOT(int nSlot)
		{
			return GLOBAL.TEXT_SOULRING_SLOT.Replace("[RING]", GLOBAL.SOULRING_NAME[nSlot]);
		}// TEXT_SLOT


}// DEF_SOUL_RING
