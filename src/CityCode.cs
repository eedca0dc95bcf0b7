/*
 * Shared enumerations for game modes, wind direction, city prop prefabs, target states, audio
 * clips and animation types. They carry no logic and only give names to integer values.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Modes.
/// </summary>
public enum GameModes
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so inserting one shifts the value
    /// of every member after it.
    /// </summary>
    Level,
    Endless,
    Impossible,
    Zen,
    Space,
    BottleCap,
    Free,
    CapLevel,
    Tower,
    Challenge,
    City,
    Marker,
    Drone,
    Table,
    Lava,
    Fidget,
    Inferno,
    Stack,
    Voice,
    Shoot,
    Trash,
    Target,
    Kick,
    ThreeDimension
}

public enum WindDirection
{
    LEFT,
    RIGHT
}

/// <summary>
/// City prefabs.
/// </summary>
public enum CityPrefabs
{
    /// <summary>
    /// Numbering starts at 16 and then counts up by one, so CAR is 17 and BALLOON is 33.
    /// </summary>
    BIRD = 16,
    CAR,
    CAT,
    CLOWN,
    HOTDOG,
    LAMPOST,
    TABLE,
    PHONE_BOOTH,
    SCAFFOLDING,
    TRUCK,
    WOMAN,
    STOP_LIGHT,
    DOG,
    BUS,
    BENCH,
    TREE,
    HYDRANT,
    BALLOON

}

public enum TARGET_STATE
{
    IDLE,
    AIM,
    SHOOT
}

public enum AudioClips
{
    buttonDown,
    WinSpacey,
    plunkBlip,
    spaceSwoosh,
    rocketBoom,
    rocketShoot,
    fastSwoosh,
    tableFail,
    tableHit,
    masterFlipTune,
    gunReload,
    throwBottle,
    bottleDead,
    BottleHit,

    /// <summary>
    /// Length takes the value 14, one past the last clip, so it equals the number of clips before
    /// it.
    /// </summary>
    Length
};

public enum ANIM_TYPE
{
    SHAKE_ONCE,
    LOOP_ALPHA_INOUT,
    NONE
};
