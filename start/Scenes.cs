// The host's part of the scenes (Unity loads a scene file; here there are none): when the client
// loads a scene, the objects that scene holds are created by name with their components, and each
// field the scene would wire in the inspector gets a blank placeholder of its type.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace ObraRoStart
{
    public static partial class Scenes
    {
        public const string First = "logo";

        /// <summary>Scene name -> the root objects it holds: (object name, its components).</summary>
        static readonly Dictionary<string, (string name, Type[] components)[]> s_Scenes = new Dictionary<string, (string, Type[])[]>
        {
            { First, new[] { ("RelaxLogo", new[] { typeof(RelaxLogo) }) } },
            { "login", new[] {
                ("MyGameManager", new[] { typeof(MyGameManager) }),
                ("PlatformManager", new[] { typeof(PlatformManager) }),
                ("UITopMsgBoxRoot", new[] { typeof(MsgBoxManager) }),
                ("UIUtility", new[] { typeof(UIStaticData) }),
                ("Title", new[] { typeof(Title) }),
                ("loginui", new[] { typeof(loginui) }) } },
            { "loading", new[] { ("loading", new[] { typeof(loading) }) } },
            { "main", new[] {
                ("A*", new[] { typeof(AstarPath) }),
                ("IsoMapManager", new[] { typeof(IsoMapManager) }),
                ("GameCamera", new[] { typeof(Camera), typeof(LoadUISceneByCode) }) } },
            { "mainui", new[] {
                ("MyUIManager", new[] { typeof(MyUIManager), typeof(EllipseTargetIndicator), typeof(RewardTouchManager),
                    typeof(ItemActionManager), typeof(ChatDataManager), typeof(BuildPanel), typeof(GestureManager),
                    typeof(InGameloadManager), typeof(DamageDisplayManager), typeof(OverlayManager), typeof(tkOverlayManager),
                    typeof(AttackMenuManager), typeof(VisitMenuManager), typeof(UIObjLoader), typeof(EventUIManager),
                    typeof(PushMsgManager), typeof(NoticeMsgMgr), typeof(PeldeRixTime) }),
                ("MyCommutityManager", new[] { typeof(MyGuildManager), typeof(MyMailManager), typeof(MyRankManager), typeof(MyEventManager) }),
                ("AdviceManager", new[] { typeof(AdviceManager) }),
                ("UINewTutorialRoot", new[] { typeof(NewTutorialManager) }) } },
        };

        /// <summary>The scene's links between its objects that the inspector would hold.</summary>
        static readonly Dictionary<string, Action<Func<string, GameObject>>> s_Wiring = new Dictionary<string, Action<Func<string, GameObject>>>
        {
            { "login", find => {
                Title title = find("Title").GetComponent<Title>();
                title.m_LoginGO = find("loginui");
                // The login button sends TryLogin to loginui when it is clicked.
                UIButtonMessage click = title.loginbutton.gameObject.AddComponent<UIButtonMessage>();
                click.target = title.m_LoginGO;
                click.functionName = "TryLogin";
            } },
            { "loading", find => find("loading").GetComponent<loading>().m_SliderObject.AddComponent<UISlider>() },
            { "mainui", find => {
                // The interface's huds are objects of the scene with their scripts.
                MyUIManager ui = find("MyUIManager").GetComponent<MyUIManager>();
                Wire(ui.m_ScreenShotHUD.AddComponent<ScreenShotHud>());
                Wire(ui.m_ReplayHudObj.AddComponent<ReplayHud>());
                // The select menu object is the one that carries the SelectManager.
                ui.m_SelectMenuObj = ui.m_SelectManager.gameObject;
                ui.m_GameUICamera.AddComponent<UICamera>();
                Wire(ui.m_MainHudObj.AddComponent<GameMenuManager>());
                Wire(ui.m_GuildBuildingMark.AddComponent<UIGuildDraw>());
            } },
            { "main", find => {
                find("GameCamera").tag = "MainCamera";
                // The village's two layers (data/README.md): ground tiles 32x32, objects 64x64.
                IsoMapLayer tiles = Child<IsoMapLayer>(find("IsoMapManager"), "TileLayer");
                tiles.m_GuidTileSetString = "7f3c0a10-0000-4000-8000-000000000001";
                tiles.TILE_COUNT = new Vector2(32, 32);
                tiles.TILE_SIZE = new Vector2(128, 64);
                tiles.GRID_SIZEX = 64;
                tiles.GRID_SIZEY = 32;
                IsoObjectLayer objects = Child<IsoObjectLayer>(find("IsoMapManager"), "ObjectLayer");
                objects.m_GuidObjectSetString = "7f3c0a10-0000-4000-8000-000000000002";
                objects.TILE_COUNT = new Vector2(64, 64);
                objects.TILE_SIZE = new Vector2(64, 32);
                objects.GRID_SIZEX = 32;
                objects.GRID_SIZEY = 16;
            } },
        };

        // Each job's scene links, in its own file (start/Scenes.<job>.cs).
        static partial void WireVillage(string scene, Func<string, GameObject> find);
        static partial void WireBattle(string scene, Func<string, GameObject> find);
        static partial void WireShop(string scene, Func<string, GameObject> find);
        static partial void WireSocial(string scene, Func<string, GameObject> find);
        static partial void WireOptions(string scene, Func<string, GameObject> find);
        static partial void WireUnits(string scene, Func<string, GameObject> find);
        static partial void WireReplay(string scene, Func<string, GameObject> find);
        static partial void WireSkills(string scene, Func<string, GameObject> find);
        static partial void WireItems(string scene, Func<string, GameObject> find);
        static partial void WireFriends(string scene, Func<string, GameObject> find);

        static T Child<T>(GameObject parent, string name) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            T c = go.AddComponent<T>();
            Wire(c);
            return c;
        }

        public static void Load(string scene)
        {
            Console.WriteLine("[start] scene " + scene);
            if (!s_Scenes.TryGetValue(scene, out var roots)) return;
            var created = new List<GameObject>();
            foreach (var (name, components) in roots)
            {
                if (GameObject.Find(name) != null) continue; // kept by DontDestroyOnLoad
                GameObject go = new GameObject(name);
                go.SetActive(false);
                foreach (Type t in components) if (go.GetComponent(t) == null) go.AddComponent(t);
                foreach (Type t in components) Wire(go.GetComponent(t));
                created.Add(go);
            }
            // A scene loaded again (a relogin) whose objects were kept keeps the links made the first time.
            Func<string, GameObject> found = name => created.Find(go => go.name == name);
            if (created.Count == roots.Length)
            {
                if (s_Wiring.TryGetValue(scene, out var wire)) wire(found);
                WireVillage(scene, found); WireBattle(scene, found); WireShop(scene, found); WireSocial(scene, found); WireOptions(scene, found);
                WireUnits(scene, found); WireReplay(scene, found); WireSkills(scene, found); WireItems(scene, found); WireFriends(scene, found);
            }
            // As in Unity, every object of the scene is in place before the first Awake runs.
            foreach (GameObject go in created) go.SetActive(true);
        }

        /// <summary>Gives each empty inspector field of an engine or widget type a blank placeholder.</summary>
        internal static void Wire(Component c)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.GetValue(c) is UnityEngine.Object o && o) continue;
                    // A script of the field's type on the same object is the one the scene links.
                    if (typeof(Component).IsAssignableFrom(f.FieldType) && c.GetComponent(f.FieldType) is Component own)
                    {
                        f.SetValue(c, own);
                        continue;
                    }
                    object placeholder = Placeholder(f.FieldType, c.name + "." + f.Name, c.transform);
                    if (placeholder != null) f.SetValue(c, placeholder);
                }
            }
        }

        static object Placeholder(Type type, string name, Transform parent)
        {
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                GameObject go = new GameObject(name);
                go.transform.parent = parent;
                // A label or slider object of the scene carries its widget.
                if (type == typeof(GameObject) && (name.Contains("Label") || name.Contains("Lbl"))) go.AddComponent<UILabel>();
                if (type == typeof(GameObject) && name.Contains("Slider")) go.AddComponent<UISlider>();
                if (type == typeof(GameObject)) return go;
                if (type == typeof(Transform)) return go.transform;
                return go.AddComponent(type);
            }
            return null;
        }
    }
}
