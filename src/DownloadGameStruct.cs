/*
 * Serializable record describing another game: its name, icon and two store links.
 */
using UnityEngine;

[System.Serializable]
public struct DownloadGameStruct
{
    public string m_GameName;
    public Sprite m_gameIcon;
    public string m_AndroidLink;
    public string m_AppleLink;

}
