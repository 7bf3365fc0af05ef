using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    /// <summary>
    /// The jobs' tests begin where the player does: the start runs the client from its first scene to
    /// its own village against a fresh stand-in server. Dispose leaves no scene behind.
    /// The client is written for one run per process (its singletons, pools and caches are static),
    /// so each test runs as a new run of the program: Village.Run(v => ...) (or Village.Alone(() => ...)
    /// for a test that starts the client itself) loads the program's assemblies afresh in their own
    /// load context and runs the body there. The body may capture nothing but the test's own instance.
    /// </summary>
    public sealed class Village : IDisposable
    {
        static bool s_InNewRun;

        public static void Run(Action<Village> body) { InNewRun(body, nameof(RunHere)); }
        /// <summary>As Run, for a new player: the account has done no tutorial.</summary>
        public static void NewPlayer(Action<Village> body) { InNewRun(body, nameof(NewPlayerHere)); }
        public static void Alone(Action body) { InNewRun(body, nameof(AloneHere)); }
        static void RunHere(Action<Village> body) { using (Village v = new Village(true)) body(v); }
        static void NewPlayerHere(Action<Village> body) { using (Village v = new Village(false)) body(v); }
        static void AloneHere(Action body) { Fresh(); body(); }

        static void InNewRun(Delegate body, string here)
        {
            if (s_InNewRun) { typeof(Village).GetMethod(here, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { body }); return; }
            var run = new NewRun(AppContext.BaseDirectory);
            try
            {
                Assembly tests = run.LoadFromAssemblyPath(typeof(Village).Assembly.Location);
                Type village = tests.GetType(typeof(Village).FullName);
                village.GetField(nameof(s_InNewRun), BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
                MethodInfo m = (MethodInfo)tests.ManifestModule.ResolveMethod(body.Method.MetadataToken);
                object target = null;
                if (body.Target != null)
                    target = m.DeclaringType.GetField("<>9", BindingFlags.Static | BindingFlags.Public)?.GetValue(null) ?? Activator.CreateInstance(m.DeclaringType);
                MethodInfo h = village.GetMethod(here, BindingFlags.Static | BindingFlags.NonPublic);
                // Types named at run time (BinaryFormatter's files) resolve in the new run too.
                using (run.EnterContextualReflection())
                    h.Invoke(null, new object[] { Delegate.CreateDelegate(h.GetParameters()[0].ParameterType, target, m) });
            }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            finally { run.Unload(); }
        }

        /// <summary>The program's own assemblies, loaded afresh; the framework and the test framework are shared.</summary>
        sealed class NewRun : System.Runtime.Loader.AssemblyLoadContext
        {
            readonly string m_Dir;
            public NewRun(string dir) : base(isCollectible: true) { m_Dir = dir; }
            protected override Assembly Load(AssemblyName name)
            {
                // BinaryFormatter keeps the types it met: it comes afresh with the run.
                if (name.Name.StartsWith("xunit") || name.Name.StartsWith("Microsoft")
                    || name.Name.StartsWith("System") && name.Name != "System.Runtime.Serialization.Formatters") return null;
                string path = Path.Combine(m_Dir, name.Name + ".dll");
                return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
            }
        }

        public readonly GameServer.StandInServer Server;
        public readonly System.Collections.Generic.List<string> Log = new System.Collections.Generic.List<string>();

        Village(bool tutorialsDone)
        {
            Fresh();
            GameServer.GameWorld.TutorialsDone = tutorialsDone;
            Server = new GameServer.StandInServer { Log = s => { lock (Log) Log.Add(s); } };
            Server.Start(0, 0);
            ObraRoStart.Assets.Serve(Server);
            ObraRoStart.Program.Run(Server, 3000, () => InStage(GameStageFsm.GameStageState.NormalMyWorld));
        }

        /// <summary>An empty engine and the run's own files; the run's accounts have done the tutorials.</summary>
        public static void Fresh()
        {
            EngineLoop.Reset();
            GameServer.GameWorld.TutorialsDone = true;
            // The client keeps some files beside persistentDataPath (as on Android): a folder of the run's own.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "obraro-test-" + Path.GetRandomFileName(), "files");
        }

        public static bool InStage(GameStageFsm.GameStageState state)
        {
            return GameObject.Find("MyGameManager") != null && MyGameManager.instance.GameStage != null && MyGameManager.instance.GameStage.currentState != null
                && MyGameManager.instance.GameStage.currentState.Equals(state);
        }

        /// <summary>Logs in again (MyGameManager.TryRelogin: the loading scene, the login, the village asked of the server) to the own village.</summary>
        public static void Relogin()
        {
            MyGameManager.instance.TryRelogin();
            ObraRoStart.Program.Frames(600, () => !InStage(GameStageFsm.GameStageState.NormalMyWorld));
            Assert.False(InStage(GameStageFsm.GameStageState.NormalMyWorld));
            ObraRoStart.Program.Frames(3000, () => InStage(GameStageFsm.GameStageState.NormalMyWorld));
            Assert.True(InStage(GameStageFsm.GameStageState.NormalMyWorld));
        }

        /// <summary>The player's account as the stand-in server keeps it.</summary>
        public GameServer.Player Player { get { return Server.World.Find(PlatformManager.GetLoginID()); } }

        /// <summary>Runs frames until done() (at most frames of them); true when done.</summary>
        public bool Until(Func<bool> done, int frames = 600)
        {
            // The stand-in answers under a lock on the player: what is seen under it is a whole answer's work.
            Func<bool> whole = () => { GameServer.Player p = Player; if (p == null) return done(); lock (p) return done(); };
            ObraRoStart.Program.Frames(frames, whole);
            return whole();
        }

        /// <summary>
        /// Units of a kind trained in the village's army camp as the player trains them, once the loading
        /// clouds are gone: the camp's window, the kind's button pressed n times, the camp filled now with gems.
        /// </summary>
        public void Train(global::ObjectTypeEnum type, int n)
        {
            Assert.True(Until(() => !MyUIManager.instance.m_InGameLoadManager.m_Loading1.activeSelf));
            GameServer.Building camp = System.Linq.Enumerable.Single(Player.Buildings, b => b.Type == (int)global::ObjectTypeEnum.ATTACKCAMP);
            AIArmyCamp ai = (AIArmyCamp)IsoMapManager.instance.m_IsoObjectManager.GetAIObject(GenerateID.MakeGuid((ulong)camp.Id, Relation.OWN, camp.Type));
            MyUIManager.instance.OpenCampWindow(null, ai, true);
            CampPopupWindow win = MyUIManager.instance.mCampPopupWin;
            CampUnitButton button = System.Linq.Enumerable.Single(win.m_UnitItemIconSlot, b => b.m_Item.m_ObjectType == type);
            int had = Player.Units[(int)type];
            for (int i = 1; i <= n; i++)
            {
                win.SendMessage("OnProduceUnitBtn", button.gameObject);
                Assert.True(Until(() => ai.GetUsedQSize() == i));
            }
            win.OnClickFillCamp();
            OKSimpleWindow ok = System.Linq.Enumerable.Last(UnityEngine.Object.FindObjectsOfType<OKSimpleWindow>(), w => w.gameObject.activeInHierarchy);
            ok.gameObject.SendMessage("OnOkBtnClick", ok.gameObject);
            Assert.True(Until(() => Player.Units[(int)type] == had + n && CampItem(type).m_Stack == had + n));
            win.CloseWindow();
        }

        /// <summary>A PvE map attacked as PveMapListWindow.OnClickAttack starts it, to the war's preview.</summary>
        public void AttackPveMap(int map)
        {
            MyUIManager.instance.m_InGameLoadManager.m_iPveMapID = map;
            MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToPveAttack;
            Assert.True(Until(() => InStage(GameStageFsm.GameStageState.NowPveAttackPreview), 900));
        }

        /// <summary>The client's item of the units of a kind in the army camp.</summary>
        public UsingGachaItem CampItem(global::ObjectTypeEnum type)
        {
            return MyGameManager.instance.m_ActivePlayer.m_ItemManager.m_UsingItems.Find(i => i.m_ObjectType == type
                && i.m_ParentType == (int)global::ObjectTypeEnum.ATTACKCAMP);
        }

        public void Dispose()
        {
            Server.Stop();
            // The engine is shared by the tests: leave no scene of the run behind.
            Application.sceneLoader = null;
            EngineLoop.Reset();
        }
    }
}
