/*
 * Builds localized texts for cloud data transfer and pet stones by filling placeholders when they
 * are read. Each cloud property picks a Korean or English template from RootInit.LANGUAGE. It then
 * swaps [ID] for a Google label on Android and a Game Center label on every other platform. The
 * pet stone getters turn a sort code into a PET_NAME entry for [S]. Set_Combination rewrites EVENT
 * and RELIC_TEXT_INFO in place.
 */
using UnityEngine;
using System;

public partial class GLOBAL
{
    public static string CLOUD_LOAD_TIP
    {
        get
        {
			// Only the exact value "Korean" selects Korean, and any other language value falls
			// through to the English text below.
			if (RootInit.LANGUAGE == "Korean")
			{
				string temp = "데이터 이동시 사용된 [ID]로 로그인이 되어있어야 합니다.";

				// Every platform other than Android, the editor included, gets the Game Center
				// wording.
				if (Application.platform == RuntimePlatform.Android)
				{
					temp = temp.Replace("[ID]", "구글 계정");
				}
				else
				{
					temp = temp.Replace("[ID]", "게임센터 계정");
				}

				return temp;
			}

			// 영어
			string temp1 = "You must be logged in with the [ID] used to move data.";

			if (Application.platform == RuntimePlatform.Android)
			{
				temp1 = temp1.Replace("[ID]", "Google Account");
			}
			else
			{
				temp1 = temp1.Replace("[ID]", "Game Center Account");
			}

			return temp1;
        }
    }

    public static string CLOUD_SAVE_TIP
    {
        get
        {
			string temp = string.Empty;

			if (RootInit.LANGUAGE == "Korean")
			{
				temp = "데이터 적용 시 현재 [ID]으로 로그인이 되어있어야 합니다.";
			}
			else
			{
				temp = "When applying data, you must be logged in as [ID].";
			}

			// Unlike CLOUD_LOAD_TIP, the label comes from the ID_GOOGLE or ID_APPLE field rather
			// than from a literal.
			if (Application.platform == RuntimePlatform.Android)
			{
				temp = temp.Replace("[ID]", ID_GOOGLE);
			}
			else
			{
				temp = temp.Replace("[ID]", ID_APPLE);
			}

			return temp;
        }
    }

    public static string CLOUD_NEED_ID_TIP
    {
        get
        {
			string temp = string.Empty;

			if (RootInit.LANGUAGE == "Korean")
			{
				temp = "데이터 이동을 하기 위해서는 [ID]이 로그인 되어 있어야 합니다";
			}
			else
			{
				temp = "To move data, [ID] must be logged in";
			}

			if (Application.platform == RuntimePlatform.Android)
			{
				temp = temp.Replace("[ID]", ID_GOOGLE);
			}
			else
			{
				temp = temp.Replace("[ID]", ID_APPLE);
			}

			return temp;
        }
    }

    public static string CLOUD_DIFFER_USER
    {
        get
        {
			string temp = string.Empty;

			if (RootInit.LANGUAGE == "Korean")
			{
				// Only [ID] is replaced, so [ffdd00] stays in the returned text as written.
				temp = "게임 중 계정이 변경 되었습니다.[ffdd00]\n(처음 다운로드 후 게임에 로그인 하였던 [ID]이 필요합니다)";
			}
			else
			{
				temp = "Account changed during game [ffdd00] \n (You need [ID] that you logged into the game after the first download)";
			}

			if (Application.platform == RuntimePlatform.Android)
			{
				temp = temp.Replace("[ID]", ID_GOOGLE);
			}
			else
			{
				temp = temp.Replace("[ID]", ID_APPLE);
			}

			return temp;
        }
    }

	/// <summary>
	/// nSort 10, 20, 30, 40 or 50 selects PET_NAME[0] to [4], so nSort 30 fills [S] with
	/// PET_NAME[2]; any other nSort returns an empty string. nIndex indexes PET_STONE_NAME
	/// directly.
	/// </summary>
	public static string get_PET_STONE_NAME(int nSort, int nIndex)
	{
		string temp = string.Empty;

		if (nSort == 10)
		{
			temp = PET_STONE_NAME[nIndex].Replace("[S]", PET_NAME[0]);
		}
		else if (nSort == 20)
		{
			temp = PET_STONE_NAME[nIndex].Replace("[S]", PET_NAME[1]);
		}
		else if (nSort == 30)
		{
			temp = PET_STONE_NAME[nIndex].Replace("[S]", PET_NAME[2]);
		}
		else if (nSort == 40)
		{
			temp = PET_STONE_NAME[nIndex].Replace("[S]", PET_NAME[3]);
		}
		else if (nSort == 50)
		{
			temp = PET_STONE_NAME[nIndex].Replace("[S]", PET_NAME[4]);
		}

		return temp;
	}


	/// <summary>
	/// Uses the same sort-code mapping as get_PET_STONE_NAME, but over PET_STONE_TEXT.
	/// </summary>
	public static string get_PET_STONE_TEXT(int nSort, int nIndex)
	{
		string temp = string.Empty;

		if (nSort == 10)
		{
			temp = PET_STONE_TEXT[nIndex].Replace("[S]", PET_NAME[0]);
		}
		else if (nSort == 20)
		{
			temp = PET_STONE_TEXT[nIndex].Replace("[S]", PET_NAME[1]);
		}
		else if (nSort == 30)
		{
			temp = PET_STONE_TEXT[nIndex].Replace("[S]", PET_NAME[2]);
		}
		else if (nSort == 40)
		{
			temp = PET_STONE_TEXT[nIndex].Replace("[S]", PET_NAME[3]);
		}
		else if (nSort == 50)
		{
			temp = PET_STONE_TEXT[nIndex].Replace("[S]", PET_NAME[4]);
		}

		return temp;
	}



	/// <summary>
	/// Writes the results back into EVENT and RELIC_TEXT_INFO, so a second call finds no
	/// placeholders and changes nothing. For RELIC_TEXT_INFO, [%1] gets the rebirth word and [%2]
	/// the emble point word.
	/// </summary>
	public static void Set_Combination()
    {
        EVENT[0] = EVENT[0].Replace("[%]", VILLAGE_NAME[3]);
        EVENT[4] = EVENT[4].Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_DUNGEON_1));

		EVENT[6] = EVENT[6].Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_REBIRTH));

		// Text : 유물 설명
		RELIC_TEXT_INFO
			= RELIC_TEXT_INFO.Replace("[%1]", GetStringGlobal(GLOBAL.TAG.WORD_REBIRTH))
			.Replace("[%2]", GetStringGlobal(GLOBAL.TAG.WORD_EMBLE_POINT));
	}
}
