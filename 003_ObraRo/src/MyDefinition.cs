/// <summary>
/// Shared constants and switches. The const values are compiled into the code that reads them,
/// while the static fields can be changed at run time. Object-id ranges are inclusive and mostly
/// contiguous, but they differ in width. OBJ_RANGE_11_SPECIAL sits alone between range 11's end and
/// range 12's start, and 4900 to 4999 falls between ranges 24 and 25. ID ranges span 1000 values
/// each from 1000 up, while the first runs from 1 to 999, leaving EMPTY_ID 0 outside every range.
/// Each LONG interval, cooldown and delay is twice its SHORT counterpart.
/// </summary>
public class MyDefinition
{
	public const string VERSION_MAJOR = "2";
	public const string VERSION_MINOR = "4";
	public const string VERSION_PATCH = "2";
	public const string VERSION_BUILD = "2";
	public const string PROTOCOL_VERSION = "3";
	public const int CLIENT_TYPE = 2;
	public const int EMPTY_ID = 0;

	public const int OBJ_RANGE_01_START = 1000;
	public const int OBJ_RANGE_01_END = 1099;
	public const int OBJ_RANGE_02_START = 1100;
	public const int OBJ_RANGE_02_END = 1199;
	public const int OBJ_RANGE_03_START = 1200;
	public const int OBJ_RANGE_03_END = 1299;
	public const int OBJ_RANGE_04_START = 1300;
	public const int OBJ_RANGE_04_END = 1399;
	public const int OBJ_RANGE_05_START = 1400;
	public const int OBJ_RANGE_05_END = 1599;
	public const int OBJ_RANGE_06_START = 1600;
	public const int OBJ_RANGE_06_END = 1649;
	public const int OBJ_RANGE_07_START = 1650;
	public const int OBJ_RANGE_07_END = 1699;
	public const int OBJ_RANGE_08_START = 1700;
	public const int OBJ_RANGE_08_END = 1999;
	public const int OBJ_RANGE_09_START = 2000;
	public const int OBJ_RANGE_09_END = 2099;
	public const int OBJ_RANGE_10_START = 2100;
	public const int OBJ_RANGE_10_END = 2199;
	public const int OBJ_RANGE_11_START = 2200;
	public const int OBJ_RANGE_11_END = 2398;
	public const int OBJ_RANGE_11_SPECIAL = 2399;
	public const int OBJ_RANGE_12_START = 2400;
	public const int OBJ_RANGE_12_END = 2599;
	public const int OBJ_RANGE_13_START = 2600;
	public const int OBJ_RANGE_13_END = 2699;
	public const int OBJ_RANGE_14_START = 2700;
	public const int OBJ_RANGE_14_END = 2799;
	public const int OBJ_RANGE_15_START = 2800;
	public const int OBJ_RANGE_15_END = 2899;
	public const int OBJ_RANGE_16_START = 2900;
	public const int OBJ_RANGE_16_END = 2999;
	public const int OBJ_RANGE_17_START = 3000;
	public const int OBJ_RANGE_17_END = 3299;
	public const int OBJ_RANGE_18_START = 3300;
	public const int OBJ_RANGE_18_END = 3599;
	public const int OBJ_RANGE_19_START = 3600;
	public const int OBJ_RANGE_19_END = 3899;
	public const int OBJ_RANGE_20_START = 3900;
	public const int OBJ_RANGE_20_END = 4199;
	public const int OBJ_RANGE_21_START = 4200;
	public const int OBJ_RANGE_21_END = 4399;
	public const int OBJ_RANGE_22_START = 4400;
	public const int OBJ_RANGE_22_END = 4699;
	public const int OBJ_RANGE_23_START = 4700;
	public const int OBJ_RANGE_23_END = 4799;
	public const int OBJ_RANGE_24_START = 4800;
	public const int OBJ_RANGE_24_END = 4899;
	public const int OBJ_RANGE_25_START = 5000;
	public const int OBJ_RANGE_25_END = 5999;
	public const int OBJ_RANGE_26_START = 6000;
	public const int OBJ_RANGE_26_END = 6999;
	public const int OBJ_RANGE_27_START = 7000;
	public const int OBJ_RANGE_27_END = 7999;
	public const int OBJ_RANGE_28_START = 8000;
	public const int OBJ_RANGE_28_END = 8999;
	public const int OBJ_RANGE_29_START = 9000;
	public const int OBJ_RANGE_29_END = 9999;
	public const int OBJ_RANGE_30_START = 10000;
	public const int OBJ_RANGE_30_END = 10999;

	public const int ID_RANGE_1_START = 1;
	public const int ID_RANGE_1_END = 999;
	public const int ID_RANGE_2_START = 1000;
	public const int ID_RANGE_2_END = 1999;
	public const int ID_RANGE_3_START = 2000;
	public const int ID_RANGE_3_END = 2999;
	public const int ID_RANGE_4_START = 3000;
	public const int ID_RANGE_4_END = 3999;
	public const int ID_RANGE_5_START = 4000;
	public const int ID_RANGE_5_END = 4999;
	public const int ID_RANGE_6_START = 5000;
	public const int ID_RANGE_6_END = 5999;

	public const int MAX_QUEUE_COUNT = 5;
	public const int MAX_RETRY = 3;
	public const int MAX_REPEAT = 3;
	public const int MAX_SLOT = 6;
	public const int INTERVAL_LONG = 60;
	public const int INTERVAL_SHORT = 30;
	public const int COOLTIME_LONG = 300;
	public const int COOLTIME_SHORT = 150;
	public const int DELAY_LONG = 30;
	public const int DELAY_SHORT = 15;
	public const int MIN_COUNT = 2;
	public const string NEXT_SCENE_KEY = "pelderix";

	public static int s_MaxListCount = 200;
	public static int s_MaxRetryCount = 3;
	public static PveEditModeEnum s_PveEditMode = PveEditModeEnum.Play;
	public static bool s_bUseLog = true;
	public static string s_MainSceneName = "main";
	public static string s_LoadingSceneName = "loading";
	public static int s_ConnectTimeout = 10;
	public static string s_ServerAddress = "tcp://203.0.113.10:2012";
	public static string s_DevServerAddress = "tcp://192.168.40.232:2012";
	// Start-up switches read by MyNetManager, GameClient, GameStageFsm (cub: patch and login flow) and loading.
	public static bool EnablePingPongLogger = true;
	public static bool IsNetworkEnabled = true;
	public static bool cub = true;
	public static bool Instance_ReloadMap = true;
	// Switches and hit-test margins (tiles) read by the map, AI and attack cache code.
	public static bool ServerMode = true;
	public static bool HasDBUsing = true;
	public static bool IS_LOCAL_REAL = true;
	public static bool g_bUseAC = true;
	public const int TileSize = 1;
	public const int BUILD_CLICK_OFFSET = 1;
	public const int DIM_LR_UD_OFFSET = 0;
}
