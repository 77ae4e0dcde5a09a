using System;
using System.Reflection;

/// <summary>
/// Does the engine's part: creates MapRandom, fills its fields as the inspector would and sends it
/// Start; then reads the level as the game's scripts do, through MapRandom.self.
/// </summary>
public static class Program
{
    public static void Main()
    {
        MapRandom mapRandom = new MapRandom();
        mapRandom.mapLib = new MapLib[] { new MapLib("3_1,3_2,3_15_7", "纯岩石") };
        mapRandom.mapPackage = new MapLib[] { new MapLib("1_16,1_17", "连续螃蟹难"), new MapLib("2_5,2_6_3,2_7", "石柱") };
        mapRandom.mapPackageIDsArr = new MapLib[] { new MapLib("1,2", "螃蟹或石柱") };
        mapRandom.mapContentArrList = new MapContentArr[]
        {
            new MapContentArr
            {
                SceneID = 1,
                mapContents = new MapContent[]
                {
                    new MapContent(MapType.指定, 5, 1),
                    new MapContent(MapType.随机, 1, 0),
                    new MapContent(MapType.打组, 1, 0),
                }
            },
            new MapContentArr
            {
                SceneID = 2,
                mapContents = new MapContent[]
                {
                    new MapContent(MapType.火车专用, 2, 9),
                    new MapContent(MapType.指定, 8, 1),
                    new MapContent(MapType.指定, 8, 2),
                    new MapContent(MapType.指定, 6, 1),
                    new MapContent(MapType.随机组, 1, 0),
                }
            },
            new MapContentArr
            {
                SceneID = 1,
                mapContents = new MapContent[]
                {
                    new MapContent(MapType.指定, 4, 3),
                    new MapContent(MapType.打组, 2, 0),
                }
            },
        };

        // Start is private: the engine sends it, so here it is invoked by reflection.
        typeof(MapRandom).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mapRandom, null);

        // The two [ContextMenu] items, as the editor's menu runs them.
        mapRandom.GetAllSceneID();
        mapRandom.GetAllMapID();

        Console.WriteLine("GetNextMapContent:");
        for (MapConfig config = MapRandom.self.GetNextMapContent(); config != null; config = MapRandom.self.GetNextMapContent())
        {
            Print(config);
        }
        Console.WriteLine("GetPreMapContent:");
        for (MapConfig config = MapRandom.self.GetPreMapContent(); config != null; config = MapRandom.self.GetPreMapContent())
        {
            Print(config);
        }
    }

    static void Print(MapConfig config)
    {
        Console.WriteLine(config.type + " sceneID " + config.sceneID + " mapID " + config.mapID + " obstacleID " + config.obstacleID + " decorationID " + config.decorationID);
    }
}
