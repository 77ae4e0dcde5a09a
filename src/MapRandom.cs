/*
 * Walks a configured sequence of scenes and their map entries, forward or backward, and turns each
 * step into a MapConfig. The cursor is made of four fields: SceneID (1-based position in
 * mapContentArrList), SceneMapId (the next entry in that scene), ArrayMapId (the position inside a
 * multi-map package) and RandomPackMapId (the picked package, or -1 when none is held).
 * GetNextMapContent, GetPreMapContent, SkipMap and GotoNewSceneAndMap read and move this cursor,
 * while Start and ResetMapRandom reset it. Entries either name a map directly or refer by 1-based
 * index to mapLib, mapPackage or mapPackageIDsArr, and in mapPackageIDsArr each string lists
 * 1-based mapPackage indexes. GetAllMapID separately gathers, per scene value, every map ID the
 * sequence can produce, each with a num of 1 or 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 地图随机器
/// </summary>
public class MapRandom : MonoBehaviour
{
    /// <summary>
    /// Set to the instance in Start, and null until some instance's Start has run.
    /// </summary>
    public static MapRandom self;

    public int sceneNum = 3;

    /// <summary>
    /// The cursor's SceneID is a 1-based index into this array, not the SceneID value stored in
    /// each element.
    /// </summary>
    public MapContentArr[] mapContentArrList = new MapContentArr[0];

    /// <summary>
    /// 地图随机库地图文件列表 （不能修改顺序）
    /// </summary>
    public MapLib[] mapLib = new MapLib[]
    {
        new MapLib("3_1,3_2,3_3,3_4,3_5,3_15","纯岩石")
    };

    /// <summary>
    /// 打组地图文件列表  （不能修改顺序）
    /// </summary>
    public MapLib[] mapPackage = new MapLib[]
    {
        new MapLib("1_16,1_17","连续螃蟹难"),
    };

    /// <summary>
    /// 随机组ID数组（不能修改顺序）
    /// </summary>
    public MapLib[] mapPackageIDsArr = new MapLib[]
    {
         new MapLib("1,2","连续螃蟹难"),
    };


    /// <summary>
    /// GetNextMapContent and GetPreMapContent change this as a scene's entries run out.
    /// </summary>
    public int SceneID;

    /// <summary>
    /// This is the 0-based index of the entry GetNextMapContent reads next; once the last returned
    /// entry is fully used, it sits at SceneMapId - 1.
    /// </summary>
    [HideInInspector]
    public int SceneMapId = 0;

    /// <summary>
    /// Counts the maps of the current 打组 or 随机组 package already returned; SceneMapId only moves on
    /// once this reaches the package size.
    /// </summary>
    [HideInInspector]
    public int ArrayMapId = 0;

    /// <summary>
    /// -1 makes the next 随机组 read pick a package at random, and that pick is kept until the package
    /// is used up.
    /// </summary>
    [HideInInspector]
    public int RandomPackMapId = 0;

    /// <summary>
    /// Written by ParseConfig and read straight afterwards to build the returned MapConfig.
    /// </summary>
    [HideInInspector]
    private int GroundID;
    [HideInInspector]
    private int ObstaclesID;
    [HideInInspector]
    private float Speed;
    [HideInInspector]
    private int DecorationID;
    [HideInInspector]
    private int PathID;


    /// <summary>
    /// Reloaded from mapContentArrList on every step, so it always matches SceneID at that moment.
    /// </summary>
    private MapContent[] mapIndexTable;


    void Start()
    {
        self = this;

        if (!isDebug)
        {
            SceneMapId = 0;
        }
        else
        {
            // In debug mode the walk begins at the 1-based mapContentStartID, so a value of 3
            // gives index 2; 0 or less gives index 0.
            SceneMapId = mapContentStartID - 1;
            if (SceneMapId < 0)
                SceneMapId = 0;
        }

        SceneID = 1;
        RandomPackMapId = -1;
        ArrayMapId = 0;
    }

    [ContextMenu("GetAllSceneID")]
    public int[] GetAllSceneID()
    {
        int[] temp = new int[mapContentArrList.Length];
        for (int i = 0; i < mapContentArrList.Length; i++)
        {
            temp[i] = mapContentArrList[i].SceneID;
            Debug.Log(temp[i]);
        }
        return temp;
    }

    [ContextMenu("GetAllMapID")]
    public Dictionary<int, Dictionary<int, LoadMapInfo>> GetAllMapID()
    {
        Dictionary<int, Dictionary<int, LoadMapInfo>> sceneMapList = new Dictionary<int, Dictionary<int, LoadMapInfo>>();
        for (int i = 0; i < mapContentArrList.Length; i++)
        {
            int sceneID = mapContentArrList[i].SceneID;

            MapContent[] mapContents = mapContentArrList[i].mapContents;
            // The two branches differ only in whether this scene's dictionary already exists.
            if (sceneMapList.ContainsKey(sceneID))
            {
                for (int j = 0; j < mapContents.Length; j++)
                {

                    if (mapContents[j].type == MapType.火车专用)
                    {
                        // For example, a 火车専用 entry at j = 2 with mapID 3 takes the entries at 3,
                        // 4 and 5.
                        MapContent[] trainContents = new MapContent[mapContents[j].mapID];
                        for (int n = 0; n < trainContents.Length; n++)
                        {
                            trainContents[n] = mapContents[j + n + 1];
                        }
                        // j now indexes the train's last entry, so the loop goes on with the entry
                        // after the train, which is also handed over as the train's successor.
                        j = j + mapContents[j].mapID;
                        //后一个火车集的前置地图ID加入
                        GetTrainMapContentMapIDS(sceneMapList, mapContents, trainContents, sceneID, i, j + 1);
                    }
                    else
                    {
                        GetMapContentMapIDS(mapContents[j], sceneMapList[sceneID]);
                    }
                }
            }
            else
            {
                Dictionary<int, LoadMapInfo> mapIDs = new Dictionary<int, LoadMapInfo>();
                sceneMapList.Add(sceneID, mapIDs);

                for (int j = 0; j < mapContents.Length; j++)
                {
                    if (mapContents[j].type == MapType.火车专用)
                    {
                        MapContent[] trainContents = new MapContent[mapContents[j].mapID];
                        for (int n = 0; n < trainContents.Length; n++)
                        {
                            trainContents[n] = mapContents[j + n + 1];
                        }
                        j = j + mapContents[j].mapID;
                        //后一个火车集的前置地图ID加入
                        GetTrainMapContentMapIDS(sceneMapList, mapContents, trainContents, sceneID, i, j + 1);
                    }
                    else
                    {
                        GetMapContentMapIDS(mapContents[j], mapIDs);
                    }
                }
            }
        }

        // num is 2 only where the train path saw the same map ID twice in a row.
        foreach (var sceneID in sceneMapList.Keys)
        {
            Debug.Log(sceneID + "--------------------------->");
            Dictionary<int, LoadMapInfo> temp = sceneMapList[sceneID];
            foreach (int mapID in temp.Keys)
            {
                Debug.Log("地图ID:" + mapID + "  加载次数:" + temp[mapID].num);
            }
        }

        return sceneMapList;
    }

    /// <summary>
    /// Finds the entry that follows the train. It is mapContents[j] if that lies in this scene;
    /// otherwise it is the first entry of the next element of mapContentArrList, and that element's
    /// dictionary is created under its SceneID if missing. After the last element there is no
    /// successor, so null is passed.
    /// </summary>
    private void GetTrainMapContentMapIDS(Dictionary<int, Dictionary<int, LoadMapInfo>> sceneMapList, MapContent[] mapContents, MapContent[] trainContents, int sceneID, int i, int j)
    {
        if (j >= mapContents.Length)
        {
            if (i == mapContentArrList.Length - 1)
            {
                AddToMapDiction(sceneMapList[sceneID], trainContents, sceneMapList[sceneID], null);
            }
            else
            {
                int nextSceneID = mapContentArrList[i + 1].SceneID;
                if (sceneMapList.ContainsKey(nextSceneID))
                {
                    AddToMapDiction(sceneMapList[sceneID], trainContents, sceneMapList[nextSceneID], mapContentArrList[i + 1].mapContents[0]);
                }
                else
                {
                    Dictionary<int, LoadMapInfo> nextMapIDs = new Dictionary<int, LoadMapInfo>();
                    AddToMapDiction(sceneMapList[sceneID], trainContents, nextMapIDs, mapContentArrList[i + 1].mapContents[0]);
                    sceneMapList.Add(nextSceneID, nextMapIDs);
                }
            }
        }
        else
        {
            AddToMapDiction(sceneMapList[sceneID], trainContents, sceneMapList[sceneID], mapContents[j]);
        }
    }

    public int GetRoadCount(int id)
    {
        MapContent[] mapContents = mapContentArrList[id - 1].mapContents;
        int num = 0;
        for (int i = 0; i < mapContents.Length; i++)
        {
            switch (mapContents[i].type)
            {
                case MapType.指定:
                    num++;
                    break;
                case MapType.随机:
                    num++;
                    break;
                case MapType.打组:
                    // Only the upper bound is checked here, and this break leaves the switch, so
                    // the entry adds nothing.
                    if (mapContents[i].mapID > mapPackage.Length)
                    {
                        Debug.LogError("打组ID超过组数量");
                        break;
                    }
                    MapLib MapLibTemp = mapPackage[mapContents[i].mapID - 1];
                    string[] roadArr = MapLibTemp.maps.Split(',');
                    num += roadArr.Length;
                    break;
                case MapType.随机组:
                    string temp = mapPackageIDsArr[mapContents[i].mapID - 1].maps;
                    string[] ids = temp.Split(',');
                    for (int j = 0; j < ids.Length; j++)
                    {
                        int mapPackID = int.Parse(ids[j]);
                        MapLibTemp = mapPackage[mapPackID - 1];
                        num += MapLibTemp.maps.Split(',').Length;
                    }
                    break;
            }
        }
        Debug.Log("GetRoadCount:" + num);

        return num;
    }

    /// <summary>
    /// The last road string picked, in the '_'-separated form ParseConfig reads.
    /// </summary>
    private string  roadStr = "";
    #region 预加载
    public MapConfig GetPreMapContent()
    {
        if (isDebug)
        {
            // With mapContentStartID at 3, the last entry this returns is index 2, which is the
            // first debug entry.
            if (SceneMapId <= mapContentStartID)
            {
                return null;
            }
        }

        // At the start of a scene, this moves to the previous scene. On the first scene it puts
        // SceneID back to 1 and returns null.
        if (SceneMapId <= 1)
        {
            if (SceneID > 0)
                SceneID--;
            if (SceneID <= 0)
            {
                SceneID = 1;
                return null;
            }
            else
            {
                mapIndexTable = mapContentArrList[SceneID - 1].mapContents;
                // A value of length + 1 makes the recursive call read index length - 1, which is
                // the scene's last entry.
                SceneMapId = mapIndexTable.Length + 1;//这里比实际序列多1
                ArrayMapId = 0;
                return GetPreMapContent();
            }
        }

        mapIndexTable = mapContentArrList[SceneID - 1].mapContents;
        MapContent mapContent = mapIndexTable[SceneMapId - 2];

        if (mapContent.type == MapType.指定)
        {
            SceneMapId--;
            return new MapConfig(mapContent.type,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 mapContent.mapID,
                                 mapContent.obstacleID,
                                 mapContent.decorationID,
                                 mapContent.colorID,
                                 mapContent.fogID);
        }

        if (mapContent.type == MapType.随机)
        {
            MapLib MapLibTemp = mapLib[mapContent.mapID - 1];
            string[] roadArr = MapLibTemp.maps.Split(',');
            roadStr = roadArr[UnityEngine.Random.Range(0, roadArr.Length)];
            ParseConfig(roadStr);
            roadArr = null;
            SceneMapId--;
            return new MapConfig(MapType.指定,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 GroundID,
                                 ObstaclesID,
                                 DecorationID,
                                 0,
                                 0);
        }
        if (mapContent.type == MapType.打组)
        {
            MapLib MapLibTemp = mapPackage[mapContent.mapID - 1];
            string[] roadArr = MapLibTemp.maps.Split(',');
            // Packages are read from the end: with 2 maps, an ArrayMapId of 0 gives the second map
            // and 1 gives the first.
            roadStr = roadArr[roadArr.Length - ArrayMapId - 1];
            ParseConfig(roadStr);

            ArrayMapId++;
            if (ArrayMapId >= roadArr.Length)
            {
                SceneMapId -= 1;
                ArrayMapId = 0;
            }

            return new MapConfig(MapType.指定,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 GroundID,
                                 ObstaclesID,
                                 DecorationID,
                                 0,
                                 0);
        }
        if (mapContent.type == MapType.随机组)
        {
            string str = mapPackageIDsArr[mapContent.mapID - 1].maps;
            string[] mapPackIDs = str.Split(',');
            if (RandomPackMapId < 0)
            {
                RandomPackMapId = UnityEngine.Random.Range(0, mapPackIDs.Length);
            }
            int mapPackID = int.Parse(mapPackIDs[RandomPackMapId]);
            MapLib MapLibTemp = mapPackage[mapPackID - 1];
            string[] roadArr = MapLibTemp.maps.Split(',');
            roadStr = roadArr[roadArr.Length - ArrayMapId - 1];
            ParseConfig(roadStr);

            ArrayMapId++;
            if (ArrayMapId >= roadArr.Length)
            {
                ArrayMapId = 0;
                RandomPackMapId = -1;
                SceneMapId -= 1;
            }

            return new MapConfig(MapType.指定,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 GroundID,
                                 ObstaclesID,
                                 DecorationID,
                                 0,
                                 0);
        }
        if (mapContent.type == MapType.火车专用)
        {
            // The entry's own mapID and obstacleID are returned with the 火车専用 type kept, and
            // decoration, color and fog set to 0.
            SceneMapId--;
            return new MapConfig(mapContent.type,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 mapContent.mapID,
                                 mapContent.obstacleID,
                                 0,
                                0,
                                0
                                 );
        }
        return null;
    }
    #endregion
    #region 预加载


    /// <summary>
    /// 获取下一个地图地形数据
    /// </summary>
    /// <returns></returns>
    public MapConfig GetNextMapContent()
    {
        if (isDebug)
        {
            // An end of 5 allows indices up to 4; past that, every call returns null.
            if (SceneMapId > mapContentEndID - 1)
            {
                return null;
            }
        }

        mapIndexTable = mapContentArrList[SceneID - 1].mapContents;

        // At the end of a scene, the walk restarts at the next scene's first entry. Past the last
        // scene, SceneID is clamped back to the last one and null is returned, and further calls
        // keep returning null until a reset.
        if (mapIndexTable != null && SceneMapId >= mapIndexTable.Length)
        {
            //判断是否是最后一个场景
            if (SceneID <= mapContentArrList.Length)
                SceneID++;

            if (SceneID > mapContentArrList.Length)
            {
                SceneID = mapContentArrList.Length;
                return null;
            }
            else
            {
                SceneMapId = 0;
                ArrayMapId = 0;
                //下一场景
                return GetNextMapContent();
            }
        }

        MapContent mapContent = mapIndexTable[SceneMapId];
        if (mapContent.type == MapType.指定)
        {
            SceneMapId += 1;
            return new MapConfig(mapContent.type,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 mapContent.mapID,
                                 mapContent.obstacleID,
                                 mapContent.decorationID,
                                 mapContent.colorID,
                                 mapContent.fogID);
        }

        if (mapContent.type == MapType.随机)
        {
            MapLib MapLibTemp = mapLib[mapContent.mapID - 1];
            string[] roadArr = MapLibTemp.maps.Split(',');
            // The int overload of Random.Range excludes its upper bound, so any road in the
            // library can be picked. The result is reported as 指定 with color and fog 0.
            roadStr = roadArr[UnityEngine.Random.Range(0, roadArr.Length)];
            ParseConfig(roadStr);
            roadArr = null;
            SceneMapId += 1;
            return new MapConfig(MapType.指定,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 GroundID,
                                 ObstaclesID,
                                 DecorationID,
                                 0,
                                 0);
        }
        if (mapContent.type == MapType.打组)
        {
            MapLib MapLibTemp = mapPackage[mapContent.mapID - 1];
            string[] roadArr = MapLibTemp.maps.Split(',');
            // Returns one map per call. For "1_16,1_17", the first call gives map 1 with obstacle
            // 16 and sets ArrayMapId to 1. The second gives obstacle 17, reaches 2, moves
            // SceneMapId on and clears ArrayMapId.
            roadStr = roadArr[ArrayMapId];
            ParseConfig(roadStr);

            ArrayMapId++;
            if (ArrayMapId >= roadArr.Length)
            {
                SceneMapId += 1;
                ArrayMapId = 0;
            }

            return new MapConfig(MapType.指定,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 GroundID,
                                 ObstaclesID,
                                 DecorationID,
                                 0,
                                 0);
        }
        if (mapContent.type == MapType.随机组)
        {
            string str = mapPackageIDsArr[mapContent.mapID - 1].maps;
            string[] mapPackIDs = str.Split(',');
            // A package is picked only when none is held, so every map of one random package is
            // returned in turn before the next pick.
            if (RandomPackMapId < 0)
            {
                RandomPackMapId = UnityEngine.Random.Range(0, mapPackIDs.Length);
            }
            int mapPackID = int.Parse(mapPackIDs[RandomPackMapId]);
            MapLib MapLibTemp = mapPackage[mapPackID - 1];
            string[] roadArr = MapLibTemp.maps.Split(',');
            roadStr = roadArr[ArrayMapId];
            ParseConfig(roadStr);

            ArrayMapId++;
            if (ArrayMapId >= roadArr.Length)
            {
                ArrayMapId = 0;
                RandomPackMapId = -1;
                SceneMapId += 1;
            }

            return new MapConfig(MapType.指定,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 GroundID,
                                 ObstaclesID,
                                 DecorationID,
                                 0,
                                 0);
        }
        if (mapContent.type == MapType.火车专用)
        {

            SceneMapId += 1;
            return new MapConfig(mapContent.type,
                                 mapContentArrList[SceneID - 1].SceneID,
                                 mapContent.mapID,
                                 mapContent.obstacleID,
                                 0,
                                0,
                                0
                                 );

        }
        return null;
    }
    #endregion
    /// <summary>
    /// Splits a road string on '_' into ground, obstacles, an optional decoration (0 when missing)
    /// and an optional path (1 when missing). For example, "3_15" gives GroundID 3, ObstaclesID 15,
    /// DecorationID 0 and PathID 1. A string with fewer than two parts, or with a non-number,
    /// throws.
    /// </summary>
    private void ParseConfig(string str)
    {
        string[] temp = str.Split('_');
        GroundID = int.Parse(temp[0]);
        ObstaclesID = int.Parse(temp[1]);
        if (temp.Length >= 3)
            DecorationID = int.Parse(temp[2]);
        else
            DecorationID = 0;
        if (temp.Length >= 4)
            PathID = int.Parse(temp[3]);
        else
            PathID = 1;
    }

    public int GetFirstSceneID()
    {
        // Returns the configured SceneID value of the scene the cursor is on, not its position.
        return mapContentArrList[SceneID - 1].SceneID;
    }

    /// <summary>
    /// 跳地图
    /// </summary>
    /// <param name="skipNum"></param>
    /// <returns></returns>
    public MapConfig SkipMap(int skipNum)
    {
        // Overshooting the scene end starts the next scene at its first entry, and the excess is
        // not carried over. A package left part way is not resumed.
        SceneMapId += skipNum;
        // A skipNum of 0 restarts the current entry's package from its first map.
        ArrayMapId = 0;
        RandomPackMapId = -1;
        return GetNextMapContent();
    }


    /// <summary>
    /// 跳场景
    /// </summary>
    /// <param name="sceneId"></param>
    /// <param name="mapId"></param>
    /// <returns></returns>
    public MapConfig GotoNewSceneAndMap(int sceneId, int mapId)
    {
        // Both arguments are 1-based. If either is out of range, or the scene element is null,
        // this returns null and leaves the cursor unchanged.
        if (sceneId > 0 && sceneId <= mapContentArrList.Length)
        {
            MapContentArr mapContentArr = mapContentArrList[sceneId - 1];
            if (mapContentArr != null)
            {
                if (mapId > 0 && mapId <= mapContentArr.mapContents.Length)
                {
                    SceneID = sceneId;
                    // A mapId of 1 becomes index 0, and the read below returns that entry and
                    // moves past it.
                    SceneMapId = mapId - 1;
                    ArrayMapId = 0;
                    RandomPackMapId = -1;
                    return GetNextMapContent();
                }
            }
        }

        return null;
    }

    public int GetSceneMapID()
    {
        // The 0-based index of the next entry, which also equals the number of this scene's
        // entries already passed.
        return SceneMapId;
    }

    public int GetSceneMapCount(int sceneID)
    {
        // sceneID here is a 1-based position in mapContentArrList, not a configured scene value.
        if (sceneID <= mapContentArrList.Length && sceneID > 0)
        {
            return mapContentArrList[sceneID - 1].mapContents.Length;
        }
        else
        {
            Debug.LogError("sceneID：" + sceneID + "无效！");
            return 0;
        }
    }

    /// <summary>
    /// 重载地图随机器
    /// </summary>
    public void ResetMapRandom()
    {
        // Sets the same values as Start, so a reset walk begins where a fresh one does.
        if (!isDebug)
        {
            SceneMapId = 0;
        }
        else
        {
            SceneMapId = mapContentStartID - 1;
            if (SceneMapId < 0)
                SceneMapId = 0;
        }

        SceneID = 1;
        RandomPackMapId = -1;
        ArrayMapId = 0;
    }

    /// <summary>
    /// The debug window sets the start point and bounds both walk directions. Its checks compare
    /// SceneMapId alone.
    /// </summary>
    public bool isDebug = false;
    public int mapContentStartID = 0;
    public int mapContentEndID = 0;

    /// <summary>
    /// The last map ID recorded by either AddToMapDiction overload, which AddToMapDictionTrain
    /// compares against to spot a map repeated back to back. It carries over across scenes and
    /// across calls of GetAllMapID.
    /// </summary>
    private int LoadMapInfoPreMapID = 0;
    private void AddToMapDiction(Dictionary<int, LoadMapInfo> mapIDs, MapContent[] mapContents, Dictionary<int, LoadMapInfo> nextMapIDs, MapContent nextMapContent)
    {
        for (int i = 0; i < mapContents.Length; i++)
        {
            AddToMapDictionTrain(mapIDs, mapContents[i].mapID);
            LoadMapInfoPreMapID = mapContents[i].mapID;
            if (nextMapContent != null)
            {
                AddToMapDictionTrain(nextMapIDs, nextMapContent.mapID);
            }
        }
        AddToMapDictionTrain(mapIDs, mapContents[0].mapID);
    }

    private void GetMapContentMapIDS(MapContent mapContent, Dictionary<int, LoadMapInfo> mapIDs)
    {
        try
        {
            switch (mapContent.type)
            {
                case MapType.指定:
                    AddToMapDiction(mapIDs, mapContent.mapID);
                    break;
                case MapType.打组:
                    MapLib mapLibTemp = mapPackage[mapContent.mapID - 1];
                    for (int i = 0; i < mapLibTemp.Count; i++)
                    {
                        int mapID = mapLibTemp.GetMapID(i);
                        AddToMapDiction(mapIDs, mapID);
                    }
                    break;
                case MapType.随机:
                    MapLib mapLibTemp2 = mapLib[mapContent.mapID - 1];
                    for (int i = 0; i < mapLibTemp2.Count; i++)
                    {
                        int mapID = mapLibTemp2.GetMapID(i);
                        AddToMapDiction(mapIDs, mapID);
                    }
                    break;
                case MapType.随机组:
                    string str = mapPackageIDsArr[mapContent.mapID - 1].maps;
                    string[] mapPackIDs = str.Split(',');
                    for (int i = 0; i < mapPackIDs.Length; i++)
                    {
                        int mapPackID = int.Parse(mapPackIDs[i]);
                        MapLib MapLibTemp = mapPackage[mapPackID - 1];
                        for (int j = 0; j < MapLibTemp.Count; j++)
                        {
                            int mapID = MapLibTemp.GetMapID(j);
                            AddToMapDiction(mapIDs, mapID);
                        }
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message + "  " + mapContent.type + " " + mapContent.mapID + "  " + mapContent.obstacleID);
        }
    }

    /// <summary>
    /// Dedupes without counting, so num stays 1 however often a map is seen here.
    /// </summary>
    private void AddToMapDiction(Dictionary<int, LoadMapInfo> mapIDs, int mapID)
    {
        //去重
        if (!mapIDs.ContainsKey(mapID))
        {
            mapIDs.Add(mapID, new LoadMapInfo(mapID, 1));
        }
        LoadMapInfoPreMapID = mapID;
    }

    /// <summary>
    /// An existing map is raised to num 2 only when it equals the last one recorded; a map seen
    /// again after a different one is left as it is.
    /// </summary>
    private void AddToMapDictionTrain(Dictionary<int, LoadMapInfo> mapIDs, int mapID)
    {
        //去重
        if (!mapIDs.ContainsKey(mapID))
        {
            mapIDs.Add(mapID, new LoadMapInfo(mapID, 1));
        }
        else
        {
            if (mapID == LoadMapInfoPreMapID)
            {
                mapIDs[mapID].num = 2;
            }
        }
    }

    public static int SPEED_NUM = 2;

}

/// <summary>
/// num is set to 1 or 2 by MapRandom's add methods.
/// </summary>
public class LoadMapInfo
{
    public int mapID;
    public int num;

    public LoadMapInfo(int mapID, int num)
    {
        this.mapID = mapID;
        this.num = num;
    }
}

/// <summary>
/// 地图类型
/// </summary>
public enum MapType
{
    /// <summary>
    /// 指定 entries return their own IDs. 随机, 打组 and 随机组 resolve through mapLib, mapPackage and
    /// mapPackageIDsArr, and 火车専用 is returned as it is by the walk.
    /// </summary>
    指定,
    随机,
    打组,
    随机组,
    火车专用
}
