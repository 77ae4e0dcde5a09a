using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MapRandomTests
{
    static readonly string[] 随机库 = { "3_1_0", "3_2_0", "3_15_7" };
    static readonly string[][] 随机组包 = { new[] { "1_16_0", "1_17_0" }, new[] { "2_5_0", "2_6_0", "2_7_0" } };

    /// <summary>
    /// Fills the public fields as the inspector would, then resets as Start does.
    /// </summary>
    static MapRandom Level(params MapContentArr[] scenes)
    {
        MapRandom mapRandom = new MapRandom();
        mapRandom.mapContentArrList = scenes;
        mapRandom.mapLib = new[] { new MapLib("3_1,3_2,3_15_7", "岩石") };
        mapRandom.mapPackage = new[] { new MapLib("1_16,1_17", "螃蟹"), new MapLib("2_5,2_6,2_7", "石柱") };
        mapRandom.mapPackageIDsArr = new[] { new MapLib("1,2", "螃蟹或石柱") };
        mapRandom.ResetMapRandom();
        return mapRandom;
    }

    static MapContentArr Scene(int sceneID, params MapContent[] contents)
    {
        return new MapContentArr { SceneID = sceneID, mapContents = contents };
    }

    static MapContent 指定(int mapID, int obstacleID = 1)
    {
        return new MapContent(MapType.指定, mapID, obstacleID, 0);
    }

    static string Id(MapConfig config)
    {
        return config.mapID + "_" + config.obstacleID + "_" + config.decorationID;
    }

    static List<string> Ids(System.Func<MapConfig> next)
    {
        List<string> ids = new List<string>();
        for (MapConfig config = next(); config != null; config = next())
        {
            ids.Add(Id(config));
        }
        return ids;
    }

    /// <summary>
    /// Three elements, the first and last sharing a SceneID; a train ends the first, a bad package ID is in the second.
    /// </summary>
    static MapRandom PreloadLevel()
    {
        return Level(
            Scene(5, 指定(40), new MapContent(MapType.随机, 1, 0), new MapContent(MapType.打组, 1, 0),
                  new MapContent(MapType.火车专用, 2, 0), 指定(8, 1), 指定(8, 2)),
            Scene(6, 指定(50), new MapContent(MapType.随机组, 1, 0), new MapContent(MapType.打组, 9, 0), 指定(60)),
            Scene(5, 指定(70)));
    }

    [Fact]
    public void GetNextMapContent_ServesEveryKindThenNull()
    {
        MapRandom mapRandom = Level(
            Scene(5, new MapContent(MapType.指定, 5, 1, 2, 3, 4), new MapContent(MapType.随机, 1, 0), new MapContent(MapType.打组, 1, 0)),
            Scene(6, new MapContent(MapType.火车专用, 1, 9, 4, 5, 6), 指定(8), new MapContent(MapType.随机组, 1, 0)));

        MapConfig first = mapRandom.GetNextMapContent();
        Assert.Equal((MapType.指定, 5, 5, 1, 2, 3, 4), (first.type, first.sceneID, first.mapID, first.obstacleID, first.decorationID, first.colorID, first.fogID));
        MapConfig drawn = mapRandom.GetNextMapContent();
        Assert.Equal(MapType.指定, drawn.type);
        Assert.Contains(Id(drawn), 随机库);
        Assert.Equal("1_16_0", Id(mapRandom.GetNextMapContent()));
        Assert.Equal("1_17_0", Id(mapRandom.GetNextMapContent()));

        MapConfig train = mapRandom.GetNextMapContent();
        Assert.Equal((MapType.火车专用, 6, 1, 9, 0, 0, 0), (train.type, train.sceneID, train.mapID, train.obstacleID, train.decorationID, train.colorID, train.fogID));
        Assert.Equal("8_1_0", Id(mapRandom.GetNextMapContent()));
        List<string> package = Ids(mapRandom.GetNextMapContent);
        Assert.Contains(随机组包, p => p.SequenceEqual(package));
        Assert.Null(mapRandom.GetNextMapContent());
    }

    [Fact]
    public void GetPreMapContent_WalksBackInReverseToNull()
    {
        MapRandom mapRandom = Level(
            Scene(1, 指定(1), 指定(2), 指定(3), new MapContent(MapType.打组, 1, 0)),
            Scene(2, 指定(4), new MapContent(MapType.打组, 2, 0), 指定(6)));
        Ids(mapRandom.GetNextMapContent);

        Assert.Equal(new[] { "2_7_0", "2_6_0", "2_5_0", "4_1_0", "1_17_0", "1_16_0", "3_1_0", "2_1_0", "1_1_0" },
                     Ids(mapRandom.GetPreMapContent));
    }

    [Fact]
    public void DebugWindow_PlaysFromStartIDToEndID()
    {
        MapRandom mapRandom = Level(Scene(1, 指定(1), 指定(2), 指定(3), 指定(4), 指定(5)));
        mapRandom.isDebug = true;
        mapRandom.mapContentStartID = 2;
        mapRandom.mapContentEndID = 4;
        mapRandom.ResetMapRandom();

        Assert.Equal(new[] { "2_1_0", "3_1_0", "4_1_0" }, Ids(mapRandom.GetNextMapContent));
        Assert.Equal(new[] { "3_1_0", "2_1_0" }, Ids(mapRandom.GetPreMapContent));
    }

    [Fact]
    public void SkipMap_SkipsEntriesAndOvershootStartsNextElement()
    {
        MapRandom mapRandom = Level(Scene(1, new MapContent(MapType.打组, 2, 0), new MapContent(MapType.打组, 1, 0), 指定(3), 指定(4)), Scene(2, 指定(10), 指定(11)));
        mapRandom.GetNextMapContent();
        mapRandom.GetNextMapContent();

        // Skipping out of a package part way starts the next package at its first segment.
        Assert.Equal("1_16_0", Id(mapRandom.SkipMap(1)));
        MapConfig next = mapRandom.SkipMap(5);
        Assert.Equal(("10_1_0", 2), (Id(next), next.sceneID));
    }

    [Fact]
    public void GotoNewSceneAndMap_JumpsOrLeavesPosition()
    {
        MapRandom mapRandom = Level(Scene(1, new MapContent(MapType.打组, 2, 0), 指定(2)), Scene(2, new MapContent(MapType.打组, 1, 0), 指定(11)));
        mapRandom.GetNextMapContent();
        mapRandom.GetNextMapContent();

        // Jumping part way through a package starts the target package at its first segment.
        Assert.Equal("1_16_0", Id(mapRandom.GotoNewSceneAndMap(2, 1)));
        Assert.Null(mapRandom.GotoNewSceneAndMap(3, 1));
        Assert.Null(mapRandom.GotoNewSceneAndMap(1, 3));
        Assert.Equal(new[] { "1_17_0", "11_1_0" }, Ids(mapRandom.GetNextMapContent));
    }

    [Fact]
    public void ResetMapRandom_StartsOver()
    {
        MapRandom mapRandom = Level(Scene(1, 指定(1)), Scene(2, 指定(10)));
        Ids(mapRandom.GetNextMapContent);

        mapRandom.ResetMapRandom();
        Assert.Equal("1_1_0", Id(mapRandom.GetNextMapContent()));
    }

    [Fact]
    public void GetAllMapID_ListsCandidatesPerSceneID()
    {
        Dictionary<int, Dictionary<int, LoadMapInfo>> all = PreloadLevel().GetAllMapID();

        Assert.Equal(new[] { 5, 6 }, all.Keys.OrderBy(k => k));
        Assert.Equal(new[] { 1, 3, 8, 40, 70 }, all[5].Keys.OrderBy(k => k));
        Assert.Equal(2, all[5][8].num);
        Assert.Equal(1, all[5][40].num);
        Assert.Equal(new[] { 1, 2, 50, 60 }, all[6].Keys.OrderBy(k => k));

        // The entry after a train inside a scene adds its own candidates: 随机 1 draws map 3.
        all = Level(Scene(7, new MapContent(MapType.火车专用, 1, 0), 指定(9), new MapContent(MapType.随机, 1, 0))).GetAllMapID();
        Assert.Contains(3, all[7].Keys);
    }

    [Fact]
    public void GetAllSceneID_GivesSceneIDsInOrder()
    {
        Assert.Equal(new[] { 5, 6, 5 }, PreloadLevel().GetAllSceneID());
    }

    [Fact]
    public void GetRoadCount_CountsSegmentsPerElement()
    {
        MapRandom mapRandom = PreloadLevel();

        Assert.Equal(6, mapRandom.GetRoadCount(1));
        Assert.Equal(7, mapRandom.GetRoadCount(2));
    }

    [Fact]
    public void SceneCounts_CountEntriesAndCurrentPosition()
    {
        MapRandom mapRandom = PreloadLevel();

        Assert.Equal(5, mapRandom.GetFirstSceneID());
        Assert.Equal(6, mapRandom.GetSceneMapCount(1));
        Assert.Equal(0, mapRandom.GetSceneMapCount(4));
        mapRandom.GetNextMapContent();
        Assert.Equal(1, mapRandom.GetSceneMapID());
    }

    [Fact]
    public void MapLib_ParsesEntriesAndStopsAtMalformedOne()
    {
        MapLib mapLib = new MapLib("3_1,3_15_7", "岩石");
        Assert.Equal((2, 3, 15, 0, 7), (mapLib.Count, mapLib.GetMapID(1), mapLib.GetObstacleID(1), mapLib.GetDecorationID(0), mapLib.GetDecorationID(1)));
        MapContent content = mapLib.GetMapContentArray()[1];
        Assert.Equal((MapType.指定, 3, 15, 7), (content.type, content.mapID, content.obstacleID, content.decorationID));

        MapLib malformed = new MapLib("3_1,x_2,4_5", "坏");
        Assert.Equal((3, 3, 0, 0), (malformed.Count, malformed.GetMapID(0), malformed.GetMapID(1), malformed.GetMapID(2)));
    }
}
