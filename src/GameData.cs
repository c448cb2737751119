/*
 * Base class and shared store for all table-driven game content. The first access to any getter
 * reads every file listed in FILES as JSON from the Resources "Data/" folder. Each registered type
 * name then maps to a subclass, built by reflection once for every enabled entry in the file of
 * the same name. Raw JSON stays available through get and getAll. The typed objects are served by
 * getData and getKeys, which subclasses wrap in their own get and getAllKeys.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Reflection;

public class GameData
{
	public string id;
	
	const string DATA_PATH = "Data/";
	
	/// <summary>
	/// Maps a type name to the subclass built for each entry of that name's file.
	/// </summary>
	private static Dictionary<string, Type> dataTypes;
	/// <summary>
	/// The raw JSON of each file, keyed by file name. It includes entries that are disabled.
	/// </summary>
	private static Dictionary<string, JSONObject> gameData;
	/// <summary>
	/// Typed objects grouped by type name, then by entry id. It holds only enabled entries.
	/// </summary>
	private static Dictionary<string, Dictionary<string, GameData>> parsedData;
	
	public GameData(string key, JSONObject data)
	{
		id = key;
	}

	/// <summary>
	/// Every name here must exist as a TextAsset under Resources/Data. For parsed types, the file
	/// name must equal the type name, because parseData reads gameData[type].
	/// </summary>
	static string[] FILES = new string[]{
				Achievement.FILE,
				Backdrop.FILE,
				Constants.FILE,
				Character.FILE,
				CrewMember.FILE,
				Job.FILE,
				Job.JOB_ORDER_FILE,
				LeaderboardNPC.FILE,
				LeaderboardReward.FILE,
				"mission",
				"missionStory",
				"multiplier",
				"powerup",
				"saleItem",
				"sector",
				"segment",
				"ShipColor",
				"shipstat",
				"spaceship",
				"reward",
				"version"
			};
	
	private static bool loaded = false;
	
	public virtual string getType()
	{
		return "genericType";
	}
	
	private static void buildTypes()
	{
		dataTypes = new Dictionary<string, Type>();
		dataTypes[Achievement.TYPE] = typeof(Achievement);
		dataTypes[Backdrop.TYPE] = typeof(Backdrop);
		dataTypes[Character.TYPE] = typeof(Character);
		dataTypes[CrewMember.TYPE] = typeof(CrewMember);
		dataTypes[Job.TYPE] = typeof(Job);
		dataTypes[LeaderboardNPC.TYPE] = typeof(LeaderboardNPC);
		dataTypes[LeaderboardReward.TYPE] = typeof(LeaderboardReward);
		dataTypes["mission"] = typeof(Mission);
		dataTypes["missionStory"] = typeof(MissionStory);
		dataTypes["multiplier"] = typeof(Multiplier);
		dataTypes["powerup"] = typeof(Powerup);
		dataTypes["saleItem"] = typeof(SaleItem);
		dataTypes["sector"] = typeof(Sector);
		dataTypes["segment"] = typeof(Segment);
		dataTypes["ShipColor"] = typeof(ShipColor);
		dataTypes["shipstat"] = typeof(ShipStat);
		dataTypes["spaceship"] = typeof(Spaceship);
		dataTypes["reward"] = typeof(SpecialReward);
	}
	
	//loads all game data into memory
	public static void load()
	{
		// loaded is set before parseAll, so a load() call made during parsing returns at once
		// instead of reading the files again.
		if (!loaded)
        {
	        gameData = new Dictionary<string,JSONObject>();

			foreach (var file in FILES)
			{
				string textData = readTextFile(DATA_PATH + file);
				gameData[file] = new JSONObject(textData);
				Debug.Log(file+" : "+gameData[file]);
			}

			loaded = true;
			
			parseAll();
        }
	}
	
	private static void parseAll()
	{
		buildTypes();
		
		parsedData = new Dictionary<string, Dictionary<string, GameData>>();

		// Constants and the job type registry and order are set up first. Typed tables are built
		// next, and Sector.postParse runs only after all of them exist.
		Constants.parse(gameData[Constants.FILE]);

		Job.registerTypes();
		Job.loadOrder(gameData[Job.JOB_ORDER_FILE]);

		foreach (var t in dataTypes.Keys)
		{
			parseData(t);
		}

		Sector.postParse();
	}
	
	private static void parseData(string type)
	{
		Type[]parameterTypes = new Type[]{typeof(string), typeof(JSONObject)};
		// Each registered subclass must have a public (string, JSONObject) constructor. Otherwise
		// ci is null and Invoke fails.
		ConstructorInfo ci = dataTypes[type].GetConstructor(parameterTypes);
		
		parsedData[type] = new Dictionary<string, GameData>();
		
		JSONObject data = gameData[type];
		
		foreach (var id in data.keys)
		{
			//check enabled
			if (!data[id].HasField("enabled") || data[id]["enabled"].b)
			{
				var dataitem = ci.Invoke(new object[]{id, data[id]}) as GameData;
				
				parsedData[type][id] = dataitem;
			}
		}
		
		Debug.Log("Loaded "+parsedData[type].Count+" "+type+"s");
	}
	
	/// <summary>
	/// Reads the raw JSON, so it also returns entries that are disabled.
	/// </summary>
	public static JSONObject get(string type, string key)
	{
		load();
		
		return gameData[type][key];
	}

	public static JSONObject getAll(string type)
	{
		load();
		
		return gameData[type];
	}
	
	public static string[] getKeys(string type)
	{
		load();
		
	    // A copy of the keys. The order follows the dictionary and isn't guaranteed to match the
	    // file.
	    int count = parsedData[type].Keys.Count;
	    string[] keyList = new string[count];
	    parsedData[type] .Keys.CopyTo(keyList, 0);
	    return keyList;
	}
	
	public static GameData getData(string type, string id)
	{
		load();
		
		// A missing type or id is logged, but the indexer below still throws for a missing key.
		if (!parsedData.ContainsKey(type) || parsedData[type] == null)
		{
			Debug.LogError("No data of type "+type+" loaded.");
		}
		else if (!parsedData[type].ContainsKey(id) || parsedData[type][id] == null)
		{
			Debug.LogError("Could not find key "+id+" in "+type);
		}
		return parsedData[type][id];
	}

	/// <summary>
	/// Doesn't call load(), so it relies on data that was loaded earlier.
	/// </summary>
	public static bool hasData(string type, string id)
	{
		return parsedData[type].ContainsKey(id);
	}
	
	private static string readTextFile(string path)
	{
		TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
		return textAsset.text;
	}
	
	public static bool isLoaded()
	{
		return loaded;
	}
}
