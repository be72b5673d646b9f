/// <summary>
/// Maps a stat label to display text: STATE returns Korean words for Local.KR and English
/// abbreviations for every other Local value, so EN and ETC give the same result.
/// </summary>
public class DEF_Langauge
{
		
		public enum Local
		{
			KR,
			EN,
			ETC
		}// Local
		
		public enum Word
		{
			ATT,
			CRT,
			AUTO_S,
			PWR_S,
			PET_S,
			GOLD,
			HP,
			DEF,
			PET_ATT
		}// Word
		
		public static string STATE(Local nLoc, Word nWord)
		{
			if(nLoc == Local.KR)
			{
				switch (nWord)
				{
					case Word.ATT: return "공격력";
					case Word.CRT: return "크리티컬";
					case Word.AUTO_S: return "자동스킬";
					case Word.PWR_S: return "파워스킬";
					case Word.PET_S: return "펫업스킬";
					case Word.GOLD: return "골드획득";
					case Word.HP: return "체력";
					case Word.DEF: return "방어력";
					case Word.PET_ATT: return "펫공격력";
				}// switch nWord
			}// if
			else
			{
				switch (nWord)
				{
					case Word.ATT: return "ATT";
					case Word.CRT: return "CRT";
					case Word.AUTO_S: return "SKILL-AUTO";
					case Word.PWR_S: return "SKILL-PWR";
					case Word.PET_S: return "SKILL-PET";
					case Word.GOLD: return "GOLD";
					case Word.HP: return "HP";
					case Word.DEF: return "DEF";
					case Word.PET_ATT: return "PET-ATT";
				}// switch nWord
			}// else
			// Reached only for a Word value outside the named members, such as a cast integer,
			// because every named member returns inside either switch.
			return string.Empty;
		}// STATE
}
