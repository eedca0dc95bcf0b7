/*
 * Shared enumerations and two serializable structs: game flow states, mode kinds, bottle rarity,
 * movement and fly-in patterns, objects for the 3D mode, reward sources, button sprites, popups,
 * block speeds and dialog results. Apart from the structs, nothing here holds data or logic.
 */
using UnityEngine;

public enum GAME_STATE
{
    START,
    IDLE,
    SHOP,
    UNLOCK,
    AIMING,
    SHOOT,
    RESULTS,
    MODE_SELECT,
};

public enum ModeType
{
    Level,
    HighScore
};


public enum bottleRarity
{
    common,
    rare,
    special
}

public enum MOVESTATES
{
    STATIC,
    MOVELEFTRIGHT,
    MOVEUPDOWN,
    SPINNING,
}

public enum FLYANIMTYPE
{
    FLYFROMLEFT,
    FLYFROMRIGHT,
    FLYFROMTOP,
    FLYFROMBOTTOM
}

public enum threeDimensionMode_Objects
{
    Ladder,
    Box,
    Tree,
    RectGrass,
    Cart
}

/// <summary>
/// Serializable, so Unity can store and edit arrays of it in the Inspector; each entry pairs a
/// platform position with the object kind to place there.
/// </summary>
[System.Serializable]
public struct threeDimensionMode_Level
{
    public Vector2 m_platformPos;

    public threeDimensionMode_Objects m_object;
}

/// <summary>
/// Serializable pairing of a scene object with a float offset stored next to it.
/// </summary>
[System.Serializable]
public struct threeDimensionMode_Object
{
    public GameObject m_gameObject;
    public float m_yAdditivePos;
}

/// <summary>
/// Values are implicit from 0 in order, so inserting a member renumbers every member after it.
/// </summary>
public enum REWARD_TYPES
{
    SHOP,
    SHARE,
    RATEUS,
    MOREGAMES,
    WATCHVIDEO,
    LIKEUS,
    FOLLOWUS,
    FOLLOW_TWITCH,
    SUBSCRIBE,
    LEADERBOARD,
    CHANGEMODE,
    INAPP,
    DOWNLOADGAMEBOTTLE,
    LIKEFLIPPYPAGE
}

public enum UpperLeftButtonSpr
{
    Settings,
    Return,
    Home
}

public enum PopUps
{
    Badges,
    CoinsIAP,
    UnlockBottleNotEnoughCoins,
    NoAdsAvailable,
    ShowChangeLog
}

public enum StackMode_BlockSpeed
{
    Normal,
    Fast,
    Slow
};

public enum MNDialogResult
{
    YES,
    NO,
    RATED,
    REMIND,
    DECLINED,
    CLOSED
}
