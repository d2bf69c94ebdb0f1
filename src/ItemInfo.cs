/*
 * Describes one bag item by its name, its type and its sprite; the constructor leaves the sprite
 * null.
 */
using UnityEngine;

public enum ItemType
{
    /// <summary>
    /// Clue is 1 and Tool is 2, the item type number in a data row.
    /// </summary>
    Clue = 1,
    Tool = 2
}

public class ItemInfo
{
    public string m_Name;
    public ItemType m_Type;
    public Sprite m_Sprite;

    public ItemInfo(string name, ItemType type)
    {
        m_Name = name;
        m_Type = type;
    }
}
