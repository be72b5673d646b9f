using UnityEngine;

public class DEF_FIGHT_COSTUME
{
		public enum SORT	// 전투복의 종류
		{
			SWORD,	// 검
			ARMOR,	// 방어구
			HELMET,	// 투구
			SHIELD,	// 방패
			WING,	// 날개
			BELT,	// 벨트
		}// SORT
		
		
		/// <summary>
		/// Returns -1 for every sort.
		/// </summary>
		public static int NOW_COSTUME_STAR(DEF_FIGHT_COSTUME.SORT nSort)
		{
			return (-1);
		}// NOW_COSTUME_STAR
		
		
}
