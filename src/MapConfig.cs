/*
 * Holds the data that describes a sequence of map segments. MapContent entries are grouped per
 * scene in MapContentArr, and each names a map either directly or through a 1-based index into a
 * MapLib list. MapLib keeps a comma-separated list of map_obstacle[_decoration] strings and parses
 * it lazily into three parallel ID arrays. MapConfig is one resolved segment, carrying the scene
 * value with concrete map, obstacle, decoration, color and fog IDs.
 */
using System;
using UnityEngine;
/// <summary>
/// 地图配置
/// </summary>
public class MapConfig
{
    /// <summary>
    /// 地图类型
    /// </summary>
    public MapType type = MapType.指定;

    /// <summary>
    /// 地形ID
    /// </summary>
    public int sceneID;
    /// <summary>
    /// 地图ID
    /// </summary>
    public int mapID;
    /// <summary>
    /// 障碍物ID
    /// </summary>
    public int obstacleID;
    /// <summary>
    /// 装饰物ID
    /// </summary>
    public int decorationID;

    /// <summary>
    /// 颜色ID
    /// </summary>
    public int colorID;
    /// <summary>
    /// 雾ID
    /// </summary>
    public int fogID;

    /// <summary>
    /// Copies every argument to its field unchanged, with no range check.
    /// </summary>
    public MapConfig(MapType type, int sceneID, int mapID, int obstacleID, int decorationID, int colorID, int fogID)
    {
        this.type = type;
        this.sceneID = sceneID;
        this.mapID = mapID;
        this.obstacleID = obstacleID;
        this.decorationID = decorationID;
        this.colorID = colorID;
        this.fogID = fogID;
    }


}

/// <summary>
/// One scene's entries in play order. SceneID is the configured scene value copied into each
/// result, and it is separate from this object's 1-based position in a list.
/// </summary>
[Serializable]
public class MapContentArr
{
    public MapContent[] mapContents;

    public int SceneID = 1;
}

/// <summary>
/// What mapID means depends on type: a map ID for 指定, or a 1-based index into a MapLib array for
/// the others. For 火车専用 it is read elsewhere as the count of the entries that follow it.
/// </summary>
[Serializable]
public class MapContent
{
    /// <summary>
    /// 地图类型
    /// </summary>
    public MapType type = MapType.指定;

    /// <summary>
    /// 地图ID或者是地图地图库的Id或者是地图组的Id
    /// </summary>
    public int mapID = 1;

    /// <summary>
    /// 障碍物ID或者是障碍物库ID
    /// </summary>
    public int obstacleID = 1;

    /// <summary>
    /// 装饰物ID
    /// </summary>
    public int decorationID = 1;

    /// <summary>
    /// 颜色ID
    /// </summary>
    public int colorID = 0;
    /// <summary>
    /// 天气云雾ID
    /// </summary>
    public int fogID = 0;

    /// <summary>
    /// Declaring the other constructor would remove the implicit parameterless one, so this keeps
    /// it. It leaves the field defaults of 1 for mapID, obstacleID and decorationID, and 0 for
    /// colorID and fogID.
    /// </summary>
    public MapContent()
    {

    }

    /// <summary>
    /// The optional parameters default to the same values the field initializers use.
    /// </summary>
    public MapContent(MapType type, int mapID, int obstacleID, int decorationID = 1, int colorID = 0, int fogID = 0)
    {
        this.type = type;
        this.mapID = mapID;
        this.obstacleID = obstacleID;
        this.decorationID = decorationID;
        this.colorID = colorID;
        this.fogID = fogID;
    }
}


/// <summary>
/// The three ID arrays are private and not marked for serialization, so they start null and are
/// filled on first access from maps.
/// </summary>
[Serializable]
public class MapLib
{
    public string maps = "3_1,3_2,3_3,3_4,3_5,3_15";
    public string info = "地图库描述";

    int[] mapIDs;
    int[] obstacleIDs;
    int[] decorationIDs;

    public MapLib() { }

    public MapLib(string maps, string info)
    {
        this.maps = maps;
        this.info = info;
    }


    public int GetMapID(int index)
    {
        if (mapIDs == null || mapIDs.Length == 0)
        {
            ParseData();
        }
        // index is 0-based into the parsed entries, and an index out of range throws.
        return mapIDs[index];
    }


    public int GetObstacleID(int index)
    {
        if (obstacleIDs == null || obstacleIDs.Length == 0)
        {
            ParseData();
        }
        return obstacleIDs[index];
    }

    public int GetDecorationID(int index)
    {
        if (obstacleIDs == null || decorationIDs.Length == 0)
        {
            ParseData();
        }
        return decorationIDs[index];
    }

    public MapContent[] GetMapContentArray()
    {
        // Parses again on every call, so any change to maps since the last parse is picked up.
        ParseData();
        MapContent[] temp = new MapContent[mapIDs.Length];
        for (int i = 0; i < temp.Length; i++)
        {
            // Each entry becomes a 指定 entry with color and fog 0. For example, "3_15" gives mapID
            // 3, obstacleID 15 and decorationID 0.
            temp[i] = new MapContent(MapType.指定, mapIDs[i], obstacleIDs[i], decorationIDs[i], 0, 0);
        }
        return temp;
    }

    /// <summary>
    /// A malformed entry, such as one with no underscore or a non-number, throws; the exception is
    /// logged and parsing stops there. The arrays keep their full length, with that entry and the
    /// ones after it left 0. Because the length is then non-zero, the lazy getters do not parse
    /// again.
    /// </summary>
    private void ParseData()
    {
        try
        {
            string[] strArr = maps.Split(',');
            mapIDs = new int[strArr.Length];
            obstacleIDs = new int[strArr.Length];
            decorationIDs = new int[strArr.Length];

            for (int i = 0; i < strArr.Length; i++)
            {
                string[] temp = strArr[i].Split('_');
                mapIDs[i] = int.Parse(temp[0]);
                obstacleIDs[i] = int.Parse(temp[1]);
                // Without a third part, the decoration stays at the array default of 0.
                if (temp.Length > 2)
                {
                    decorationIDs[i] = int.Parse(temp[2]);
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }
    }

    public int Count
    {
        get
        {
            if (obstacleIDs == null || obstacleIDs.Length == 0)
            {
                ParseData();
            }
            // The count is the number of comma-separated entries, for example 6 for the default
            // maps string.
            return mapIDs.Length;
        }
    }


}
