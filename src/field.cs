/*
 * Holds a sprite catalogue filled in the Inspector, from which other scripts fetch icons, digits,
 * letters, jewels, die effects, monsters, arrows and treasures. The monster, dungeon 2 monster,
 * arrow, treasure and soul dungeon getters return null for an index at or past the array length.
 * The number, alphabet, jewel and die getters index directly and throw on an out-of-range index.
 * Every indexed getter throws on a negative index.
 */
using UnityEngine;

public class field : MonoBehaviour {

    public Sprite m_New;
    public Sprite m_Alert;
    public Sprite m_Super;
    public Sprite m_Critical;
    public Sprite m_Bag;
    public Sprite m_Cash;
    public Sprite m_Coin;

    /// <summary>
    /// These lengths are only defaults; the serialized array length set in the Inspector replaces
    /// them.
    /// </summary>
    public Sprite[] m_Num = new Sprite[11];
    public Sprite[] m_Alphabet = new Sprite[52];
    public Sprite[] m_Jewel = new Sprite[9];
    public Sprite[] m_Die = new Sprite[6];
    public Sprite[] m_Monster = new Sprite[30];
    public Sprite m_MonsterDungeon1;
    public Sprite[] m_MonsterDungeon2 = new Sprite[30];
    public Sprite m_MonsterDungeon3;
    public Sprite[] m_Arrow = new Sprite[5];
    /// <summary>
    /// effect_treasure requests indexes 0 to 3 here.
    /// </summary>
    public Sprite[] m_Treasure = new Sprite[5];
    public Sprite[] m_MonsterSoulDungeon = new Sprite[5];


    public Sprite getSuper() {
        return m_Super;
    }


    public Sprite getCritical() {
        return m_Critical;
    }


    public Sprite getNumber(int nIndex) {
        return m_Num[nIndex];
    }


    public Sprite getAlphabet(int nIndex) {
        return m_Alphabet[nIndex];
    }


    public Sprite getBag() {
        return m_Bag;
    }


    public Sprite getJewel(int nIndex) {
        return m_Jewel[nIndex];
    }


    public Sprite getDieEffect(int nIndex) {
        return m_Die[nIndex];
    }


    public Sprite getCashIcon() {
        return m_Cash;
    }


    public Sprite getCoinIcon() {
        return m_Coin;
    }


    public Sprite getMonster(int nIndex) {
        // The upper-bound guard only; a negative nIndex still throws.
        if (m_Monster.Length <= nIndex) {
            return null;
        }

        return m_Monster[nIndex];
    }

    public Sprite getMonsterDungeon1() {
        return m_MonsterDungeon1;
    }


    public Sprite getMonsterDungeon2(int nIndex) {
        if (m_MonsterDungeon2.Length <= nIndex) {
            return null;
        }

        return m_MonsterDungeon2[nIndex];
    }


    public Sprite getMonsterDungeon3() {
        return m_MonsterDungeon3;
    }


    public Sprite getArrow(int nIndex) {
        if (m_Arrow.Length <= nIndex) {
            return null;
        }

        return m_Arrow[nIndex];
    }


    public Sprite getTreasure(int nIndex) {
        if (m_Treasure.Length <= nIndex) {
            return null;
        }

        return m_Treasure[nIndex];
    }

    public Sprite getMonsterSoulDungeon(int nIndex) {
        if (m_MonsterSoulDungeon.Length <= nIndex) {
            return null;
        }

        return m_MonsterSoulDungeon[nIndex];
    }
}
