using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using LitJson;

using ScottGarland;

/// <summary>
/// Start-up tables, and the save. The save is one JSON text under the "gSave" key of
/// EncryptedPlayerPrefs, the same text that goes to the game server and comes back from it. It
/// holds every public static field (not const, not readonly) of the classes that keep the
/// player's progress, keyed "Class.field", plus the honor emblem necklaces of
/// DEF_Balancing_Emble in their own text.
/// </summary>
public partial class DEF
{
    /// <summary>
    /// The save text last written or read.
    /// </summary>
    public static string gSaveData = string.Empty;

    static readonly Type[] SAVE_CLASS = new Type[]
    {
        typeof(DEF),
        typeof(DEF_COSTUME),
        typeof(Datamanager),
        typeof(DEF_MISSION),
        typeof(DEF_Balancing_Emble_Father),
        typeof(item_mission_day_stage),
    };

    /// <summary>
    /// DEF fields that are not progress: addresses, run-time flags, the server clock, scratch text,
    /// the rule tables that Define fills, and the focused soul weapons, which LOAD_DATA takes
    /// again from the lists.
    /// </summary>
    static readonly string[] SAVE_SKIP = new string[]
    {
        "FACEBOOK_URL", "TSTORE_URL", "ANDROID_URL", "ANDROID_ORIGINAL_URL", "IOS_URL",
        "ANDROID_MOREGAME_URL", "IOS_MOREGAME_URL", "ANDROID_ADMOB_BIG", "IOS_ADMOB_BIG",
        "ANDROID_UNITY_AD", "IOS_UNITY_AD", "LEADER_BOARD_IOS", "LEADER_BOARD_ANDROID",
        "ANDROID_SMART_CHECK_URL", "IOS_SMART_CHECK_URL", "LICENSE", "UPDATE", "BANNER_URL",
        "gBACKKEY", "LOAD", "gPAD", "gServerTime", "gServerTimeBase", "gClientFrame", "gSaveData",
        "gD", "gH", "gM", "gS", "MODE_TIME", "MODE_WAIT_TIME", "SKILL_LEVEL", "SKILL_PLUS",
        "gFocusSoulSword", "gFocusSoulHelmet", "gFocusSoulArmor", "gFocusSoulShield",
        "gFocusSoulWing", "gFocusSoulAccessory", "gFocusSoulWait",
    };

    const string SAVE_KEY_EMBLE = "DEF_Balancing_Emble.gEmbleNackace";

    /// <summary>
    /// The new player's state that the field initializers of DEF.State.cs leave out, set when DEF
    /// is first used, so that the state is whole before any save is loaded.
    /// </summary>
    static DEF()
    {
        for (int i = 0; i < gPetList.Length; i++)
        {
            gPetList[i] = new struct_save_pet();
            gPetList[i].Init(-1);
        }
        for (int i = 0; i < gJewel.Length; i++)
        {
            gJewel[i] = 0;
        }
        // Four treasure slots are open, the others are bought.
        for (int i = 0; i < gTreasure.Length; i++)
        {
            gTreasure[i] = i < 4 ? 0 : -1;
        }
        // -1: a shirt, pants, sock or wing not owned, an empty father emblem place or slot.
        for (int i = 0; i < gCostumeShirt.Length; i++)
        {
            gCostumeShirt[i] = -1;
            gCostumePants[i] = -1;
            gCostumeSock[i] = -1;
            gCostumeWing[i] = -1;
        }
        for (int i = 0; i < gFatherItem.Length; i++)
        {
            gFatherItem[i] = -1;
        }
        for (int i = 0; i < gFatherItemSetting.Length; i++)
        {
            gFatherItemSetting[i] = -1;
        }
        // No accessory owned or set in any tab.
        for (int i = 0; i < gAccesory.Length; i++)
        {
            gAccesory[i] = -1;
        }
        for (int i = 0; i < gSetAccesory.Length; i++)
        {
            gSetAccesory[i] = -1;
            gSetAccesory2nd[i] = -1;
            gSetAccesory3rd[i] = -1;
        }
        UPDATE_20190408();
    }

    /// <summary>
    /// Sets up the rule tables, then loads the stored save over the new player's state (Story.Init
    /// calls it at start). The label, when given, gets a line per step.
    /// </summary>
    public static void Define(UILabel nDebug = null)
    {
        TempDebug(nDebug, "DEF.Define Tables\n");
        struct_soulweapon_sword.Init();
        DEF_Balancing_Emble.Init();

        // Pet level that opens each of the 8 skill slots, and the plus that doubles it. The first
        // opens at 50, where a rebirth restarts a pet past the first plus (pop_reset) so that it
        // opens at once, and as event 3 asks ("Open skills at the pet lv. 50").
        int[] tSkillLevel = new int[] { 50, 75, 100, 150, 200, 300, 400, 500 };
        int[] tSkillPlus = new int[] { 5, 10, 20, 40, 60, 100, 200, 500 };
        for (int i = 0; i < SKILL_LEVEL.Length; i++)
        {
            SKILL_LEVEL[i] = tSkillLevel[i];
            SKILL_PLUS[i] = tSkillPlus[i];
        }

        TempDebug(nDebug, "DEF.Define LOAD_DATA\n");
        LOAD_DATA();

        UPDATE_201809();
        UPDATE_20190408();
        TempDebug(nDebug, "DEF.Define End\n");
    }

    /// <summary>
    /// Stores the progress under "gSave". RootInit.gSaveBlock stops it.
    /// </summary>
    public static void SAVE()
    {
        if (RootInit.gSaveBlock)
            return;

        gSaveTime = gServerTime;
        gSaveData = getSaveData();
        EncryptedPlayerPrefs.SetString("gSave", gSaveData);
    }

    /// <summary>
    /// Writes the stored preferences to the device's storage.
    /// </summary>
    public static void SAVE_DEVICE()
    {
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The user data that the editor's data edit in RootInit works on: the stored save.
    /// </summary>
    public static string getUserData()
    {
        return EncryptedPlayerPrefs.GetString("gSave");
    }

    public static string getSaveData()
    {
        JsonWriter tWriter = new JsonWriter();
        tWriter.WriteObjectStart();
        for (int c = 0; c < SAVE_CLASS.Length; c++)
        {
            FieldInfo[] tFields = SAVE_CLASS[c].GetFields(BindingFlags.Public | BindingFlags.Static);
            for (int i = 0; i < tFields.Length; i++)
            {
                if (!IsSaveField(SAVE_CLASS[c], tFields[i]))
                    continue;
                tWriter.WritePropertyName(SAVE_CLASS[c].Name + "." + tFields[i].Name);
                WriteSaveValue(tWriter, tFields[i].FieldType, tFields[i].GetValue(null));
            }
        }
        if (DEF_Balancing_Emble.gEmbleNackace[0] != null)
        {
            tWriter.WritePropertyName(SAVE_KEY_EMBLE);
            tWriter.Write(DEF_Balancing_Emble.SaveData());
        }
        tWriter.WriteObjectEnd();
        return tWriter.ToString();
    }

    /// <summary>
    /// Reads a save text back into the fields (null: the one stored under "gSave"). Fields the
    /// text has no value for keep theirs; an empty text loads nothing. RootInit.gLoadBlock stops
    /// it.
    /// </summary>
    public static void LOAD_DATA(string nData = null)
    {
        if (RootInit.gLoadBlock)
            return;

        if (nData == null)
            nData = EncryptedPlayerPrefs.GetString("gSave");
        if (string.IsNullOrEmpty(nData))
            return;

        JsonData tData = JsonMapper.ToObject(nData);
        for (int c = 0; c < SAVE_CLASS.Length; c++)
        {
            FieldInfo[] tFields = SAVE_CLASS[c].GetFields(BindingFlags.Public | BindingFlags.Static);
            for (int i = 0; i < tFields.Length; i++)
            {
                string tKey = SAVE_CLASS[c].Name + "." + tFields[i].Name;
                if (!IsSaveField(SAVE_CLASS[c], tFields[i]) || !tData.ContainsKey(tKey))
                    continue;
                tFields[i].SetValue(null, ReadSaveValue(tData[tKey], tFields[i].FieldType, tFields[i].GetValue(null)));
            }
        }
        if (tData.ContainsKey(SAVE_KEY_EMBLE))
        {
            if (DEF_Balancing_Emble.gEmbleNackace[0] == null)
                DEF_Balancing_Emble.Init();
            DEF_Balancing_Emble.LoadData((string)tData[SAVE_KEY_EMBLE]);
        }

        for (int i = 0; i <= (int)SoulWeapon.ACCESSORY; i++)
            SetFocusSoulWeapon((SoulWeapon)i);

        gSaveData = nData;
    }

    static bool IsSaveField(Type nClass, FieldInfo nField)
    {
        if (nField.IsLiteral || nField.IsInitOnly)
            return false;
        if (nClass == typeof(DEF) && Array.IndexOf(SAVE_SKIP, nField.Name) >= 0)
            return false;
        return CanSave(nField.FieldType);
    }

    /// <summary>
    /// Numbers, text, enums, BigInteger, the game's save classes, their arrays (one or two
    /// dimensions, or arrays of arrays) and lists, and plain classes of such fields. Unity objects,
    /// other structs and scratch builders are not saved.
    /// </summary>
    static bool CanSave(Type nType)
    {
        if (nType == typeof(int) || nType == typeof(long) || nType == typeof(short) || nType == typeof(byte)
            || nType == typeof(float) || nType == typeof(double) || nType == typeof(bool)
            || nType == typeof(string) || nType.IsEnum || nType == typeof(BigInteger))
            return true;
        if (nType.IsArray)
            return nType.GetArrayRank() <= 2 && CanSave(nType.GetElementType());
        if (nType.IsGenericType && nType.GetGenericTypeDefinition() == typeof(List<>))
            return CanSave(nType.GetGenericArguments()[0]);
        if (nType == typeof(struct_soulmode_weapon) || nType == typeof(struct_soulstone) || nType == typeof(struct_save_pet))
            return true;
        return nType.IsClass && !nType.IsAbstract
            && !typeof(UnityEngine.Object).IsAssignableFrom(nType)
            && !typeof(Delegate).IsAssignableFrom(nType)
            && nType != typeof(System.Text.StringBuilder)
            && nType.GetConstructor(Type.EmptyTypes) != null;
    }

    static void WriteSaveValue(JsonWriter nWriter, Type nType, object nValue)
    {
        if (nValue == null)
        {
            nWriter.Write((string)null);
        }
        else if (nType == typeof(int) || nType == typeof(short) || nType == typeof(byte))
        {
            nWriter.Write(Convert.ToInt32(nValue));
        }
        else if (nType == typeof(long) || nType.IsEnum)
        {
            nWriter.Write(Convert.ToInt64(nValue));
        }
        else if (nType == typeof(float))
        {
            nWriter.Write((float)nValue);
        }
        else if (nType == typeof(double))
        {
            nWriter.Write((double)nValue);
        }
        else if (nType == typeof(bool))
        {
            nWriter.Write((bool)nValue);
        }
        else if (nType == typeof(string))
        {
            nWriter.Write((string)nValue);
        }
        else if (nType == typeof(BigInteger))
        {
            nWriter.Write(nValue.ToString());
        }
        else if (nType == typeof(struct_soulmode_weapon))
        {
            nWriter.Write(((struct_soulmode_weapon)nValue).getSaveData());
        }
        else if (nType == typeof(struct_soulstone))
        {
            nWriter.Write(((struct_soulstone)nValue).getSaveData());
        }
        else if (nType == typeof(struct_save_pet))
        {
            struct_save_pet tPet = (struct_save_pet)nValue;
            nWriter.WriteObjectStart();
            nWriter.WritePropertyName("Index"); nWriter.Write(tPet.Index);
            nWriter.WritePropertyName("Level"); nWriter.Write(tPet.Level);
            nWriter.WritePropertyName("Plus"); nWriter.Write(tPet.Plus);
            nWriter.WritePropertyName("State"); nWriter.Write(tPet.State);
            nWriter.WritePropertyName("Skill"); nWriter.Write(tPet.Skill);
            nWriter.WritePropertyName("Exp"); nWriter.Write(tPet.Exp);
            nWriter.WritePropertyName("ATT"); nWriter.Write(tPet.getATT.ToString());
            nWriter.WriteObjectEnd();
        }
        else if (nType.IsArray && nType.GetArrayRank() == 2)
        {
            Array tArray = (Array)nValue;
            nWriter.WriteArrayStart();
            for (int i = 0; i < tArray.GetLength(0); i++)
            {
                nWriter.WriteArrayStart();
                for (int j = 0; j < tArray.GetLength(1); j++)
                    WriteSaveValue(nWriter, nType.GetElementType(), tArray.GetValue(i, j));
                nWriter.WriteArrayEnd();
            }
            nWriter.WriteArrayEnd();
        }
        else if (nType.IsArray || nType.IsGenericType)
        {
            Type tElement = nType.IsArray ? nType.GetElementType() : nType.GetGenericArguments()[0];
            nWriter.WriteArrayStart();
            foreach (object tItem in (IEnumerable)nValue)
                WriteSaveValue(nWriter, tElement, tItem);
            nWriter.WriteArrayEnd();
        }
        else
        {
            nWriter.WriteObjectStart();
            FieldInfo[] tFields = nType.GetFields(BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < tFields.Length; i++)
            {
                if (tFields[i].IsInitOnly || !CanSave(tFields[i].FieldType))
                    continue;
                nWriter.WritePropertyName(tFields[i].Name);
                WriteSaveValue(nWriter, tFields[i].FieldType, tFields[i].GetValue(nValue));
            }
            nWriter.WriteObjectEnd();
        }
    }

    /// <summary>
    /// The value of the JSON for a field or element of nType. nNow is the value it has now: an
    /// array keeps its present length when the saved one is shorter.
    /// </summary>
    static object ReadSaveValue(JsonData nData, Type nType, object nNow)
    {
        if (nData == null)
            return nType.IsValueType ? nNow : null;

        if (nType == typeof(int))
            return (int)SaveLong(nData);
        if (nType == typeof(short))
            return (short)SaveLong(nData);
        if (nType == typeof(byte))
            return (byte)SaveLong(nData);
        if (nType == typeof(long))
            return SaveLong(nData);
        if (nType.IsEnum)
            return Enum.ToObject(nType, SaveLong(nData));
        if (nType == typeof(float))
            return (float)SaveDouble(nData);
        if (nType == typeof(double))
            return SaveDouble(nData);
        if (nType == typeof(bool))
            return (bool)nData;
        if (nType == typeof(string))
            return (string)nData;
        if (nType == typeof(BigInteger))
            return new BigInteger((string)nData);
        if (nType == typeof(struct_soulmode_weapon))
            return new struct_soulmode_weapon((string)nData);
        if (nType == typeof(struct_soulstone))
            return new struct_soulstone((string)nData);
        if (nType == typeof(struct_save_pet))
        {
            struct_save_pet tPet = new struct_save_pet();
            tPet.Load((int)SaveLong(nData["Index"]));
            tPet.LoadLevel((int)SaveLong(nData["Level"]));
            tPet.LoadPlus((int)SaveLong(nData["Plus"]));
            tPet.LoadState((int)SaveLong(nData["State"]));
            tPet.LoadSkill((int)SaveLong(nData["Skill"]));
            tPet.LoadExp((int)SaveLong(nData["Exp"]));
            tPet.setATT(new BigInteger((string)nData["ATT"]));
            return tPet;
        }
        if (nType.IsArray && nType.GetArrayRank() == 2)
        {
            Array tNow = (Array)nNow;
            int nRow = nData.Count;
            int nColumn = nRow > 0 ? nData[0].Count : 0;
            if (tNow != null)
            {
                nRow = Math.Max(nRow, tNow.GetLength(0));
                nColumn = Math.Max(nColumn, tNow.GetLength(1));
            }
            Array tArray = Array.CreateInstance(nType.GetElementType(), nRow, nColumn);
            for (int i = 0; i < nRow; i++)
            {
                for (int j = 0; j < nColumn; j++)
                {
                    object tItemNow = null;
                    if (tNow != null && i < tNow.GetLength(0) && j < tNow.GetLength(1))
                        tItemNow = tNow.GetValue(i, j);
                    if (i < nData.Count && j < nData[i].Count)
                        tArray.SetValue(ReadSaveValue(nData[i][j], nType.GetElementType(), tItemNow), i, j);
                    else if (tItemNow != null)
                        tArray.SetValue(tItemNow, i, j);
                }
            }
            return tArray;
        }
        if (nType.IsArray)
        {
            Array tNow = (Array)nNow;
            int nLength = nData.Count;
            if (tNow != null)
                nLength = Math.Max(nLength, tNow.Length);
            Array tArray = Array.CreateInstance(nType.GetElementType(), nLength);
            for (int i = 0; i < nLength; i++)
            {
                object tItemNow = (tNow != null && i < tNow.Length) ? tNow.GetValue(i) : null;
                if (i < nData.Count)
                    tArray.SetValue(ReadSaveValue(nData[i], nType.GetElementType(), tItemNow), i);
                else if (tItemNow != null)
                    tArray.SetValue(tItemNow, i);
            }
            return tArray;
        }
        if (nType.IsGenericType)
        {
            Type tElement = nType.GetGenericArguments()[0];
            IList tList = (IList)Activator.CreateInstance(nType);
            for (int i = 0; i < nData.Count; i++)
                tList.Add(ReadSaveValue(nData[i], tElement, null));
            return tList;
        }

        object tObject = Activator.CreateInstance(nType);
        FieldInfo[] tFields = nType.GetFields(BindingFlags.Public | BindingFlags.Instance);
        for (int i = 0; i < tFields.Length; i++)
        {
            if (tFields[i].IsInitOnly || !CanSave(tFields[i].FieldType) || !nData.ContainsKey(tFields[i].Name))
                continue;
            tFields[i].SetValue(tObject, ReadSaveValue(nData[tFields[i].Name], tFields[i].FieldType, tFields[i].GetValue(tObject)));
        }
        return tObject;
    }

    static long SaveLong(JsonData nData)
    {
        if (nData.IsInt)
            return (int)nData;
        if (nData.IsLong)
            return (long)nData;
        if (nData.IsDouble)
            return (long)(double)nData;
        if (nData.IsBoolean)
            return (bool)nData ? 1 : 0;
        return long.Parse((string)nData, CultureInfo.InvariantCulture);
    }

    static double SaveDouble(JsonData nData)
    {
        if (nData.IsDouble)
            return (double)nData;
        if (nData.IsString)
            return double.Parse((string)nData, CultureInfo.InvariantCulture);
        return SaveLong(nData);
    }
}
