/// <summary>
/// Monster stats by soul field index: fields 0 and 1 have set HP, attack and crit values, and every
/// other index gets 999999999.
/// </summary>
public class DEF_SOUL_FIELD
{
		
		public static int MONSTER_HP(int nFIELD)
		{
			if(nFIELD == 0) return 100000;
			if(nFIELD == 1) return 300000;
			return 999999999;
		}// MONSTER_HP

		public static int MONSTER_ATT(int nFIELD)
		{
			if(nFIELD == 0) return 30000;
			if(nFIELD == 1) return 300000;
			return 999999999;
		}// MONSTER_ATT

		public static int MONSTER_CRT(int nFIELD)
		{
			if(nFIELD == 0) return 30000;
			if(nFIELD == 1) return 300000;
			return 999999999;
		}// MONSTER_CRT
}
