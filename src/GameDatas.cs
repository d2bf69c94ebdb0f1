using System;

/// <summary>
/// The rows of a data table, as JsonUtility reads them.
/// </summary>
[Serializable]
public class GameDatas
{
    public GameDataInfo[] Infos;
}

/// <summary>
/// One row; for BagItems: item name, sprite name, item type number.
/// </summary>
[Serializable]
public class GameDataInfo
{
    public string[] Texts;
}
