using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

namespace ObraRo.Tests
{
    [Collection("Engine")]
    public class OptionsTests
    {
        static AIObject Building(global::ObjectTypeEnum type)
        {
            return MyGameManager.instance.m_ActivePlayer.GetIsoObjMapT(type).Values.First().m_AIO;
        }

        [Fact]
        public void ANewPlayerMeetsTheFirstTutorialFromTheStartAndTheServerKeepsIt() => Village.NewPlayer(v =>
        {
            // The phone build plays the tutorials; the client asked which the new account has done.
            Assert.True(MyGameManager.instance.CanPlayTutorial());
            Assert.Contains(v.Log, s => s.Contains("TUTORIAL_START_TYPE_REQUEST_REQ -> "));
            NewTutorialManager tutor = MyUIManager.instance.m_NewTutorialMgr;
            TutorNoticeManager notices = tutor.m_TutorNoticeMgrGO.GetComponent<TutorNoticeManager>();
            // The player looks at the castle: the hut tutorial starts, its notice arrow points at the hut.
            Assert.True(v.Until(() => notices.m_items.Count == 1 && notices.m_items[0].m_instArrow != null));
            Assert.Same(Building(global::ObjectTypeEnum.HUT).gameObject, notices.m_items[0].m_target);
            // The player follows the arrow to the hut: step 0 starts, the arrow goes, the server keeps the tutorial.
            Assert.True(v.Until(() => v.Log.Any(s => s.Contains("TUTORIAL_START_TYPE_REQ -> "))));
            Assert.Empty(notices.m_items);
            Assert.Equal((ulong)TutorialTypeEnum.FORCED_BUILD_HUT, v.Player.CompleteTutorials);
            // Its talk box, tapped, moves on to the last step, which ends the tutorial.
            Assert.True(v.Until(() => !tutor.IsRunningTutorrial()));
            Assert.True(tutor.m_TutorGOList[0].GetComponent<NewTutorial>().IsComplete());
            // The select menu's tutorial button asks first; agreed, the server counts all tutorials done.
            MyUIManager.instance.m_SelectManager.OnResetTutorial();
            PopupSpecialWindow box = Object.FindObjectsOfType<PopupSpecialWindow>().First(w => w.m_ForcedFinishForTutorialReqWindow.activeSelf);
            box.SendMessage("OnOKBtn", box.gameObject);
            Assert.True(v.Until(() => v.Player.CompleteTutorials == ulong.MaxValue));
        });

        [Fact]
        public void AnAccountThatHasDoneTheTutorialsIsNotShownThemAgain() => Village.Run(v =>
        {
            // The server told the client at login: touching the castle starts nothing.
            Assert.Equal(ulong.MaxValue, v.Player.CompleteTutorials);
            MyUIManager.instance.m_SelectManager.RegisterSelected(Building(global::ObjectTypeEnum.CASTLE));
            v.Until(() => false, 30);
            NewTutorialManager tutor = MyUIManager.instance.m_NewTutorialMgr;
            Assert.False(tutor.IsRunningTutorrial());
            Assert.True(tutor.m_TutorGOList[0].GetComponent<NewTutorial>().IsComplete());
            Assert.Empty(tutor.m_TutorNoticeMgrGO.GetComponent<TutorNoticeManager>().m_items);
        });

        [Fact]
        public void OptionsAreKeptInPlayerPrefsAndApplied() => Village.Run(v =>
        {
            // The menu's option button opens the popup.
            MyUIManager.instance.OpenOptionPopupWindow(null);
            OptionPopupWindow popup = MyUIManager.instance.mOptionWin;
            // It opens on the account tab: a guest is offered the sign-in, not the sign-out.
            OptionAccountWindow account = popup.m_OptionAccountWindow.GetComponent<OptionAccountWindow>();
            Assert.True(account.m_BtnHiveLogin.activeSelf);
            Assert.False(account.m_BtnHiveLogout.activeSelf);
            popup.OnClickOptionTab();
            OptionWindow body = popup.m_OptionWindowBody.GetComponent<OptionWindow>();
            AudioSource music = MyAudioManager.audioManager.transform.GetChild(0).GetComponent<AudioSource>();
            Assert.True(music.isPlaying);
            // The buttons' messages: sound off mutes the listener, music off stops the town
            // music, the next language is taken.
            body.SendMessage("OnSoundOn", body.m_BtnSoundOnOff);
            body.SendMessage("OnMusicOn", body.m_BtnMusicOnOff);
            body.SendMessage("OnLangNextClick", body.gameObject);
            Assert.True(v.Until(() => UIStaticData.m_CurLang == "Japanese"));
            Assert.Equal(0, PlayerPrefs.GetInt("SoundOn", 1));
            Assert.Equal(0f, AudioListener.volume);
            Assert.Equal(0, PlayerPrefs.GetInt("MusicOn", 1));
            Assert.False(music.isPlaying);
            Assert.False(body.m_BtnMusicOnOff.GetComponent<UISelectionButton>().Selected);
            Assert.Equal("Japanese", PlayerPrefs.GetString("CurLang"));
            Assert.Equal("日本語", body.m_LabelCurLang.GetComponent<UILabel>().text);
            Assert.False(NGUIText.doWrapText);
        });

        [Fact]
        public void TheSoundVolumeSetInAnEarlierRunIsKeptAtTheStart() => Village.Alone(() =>
        {
            // The option window's slider set 0.5 in an earlier run.
            UIStaticData.ChangeSoundVolume(0.5f);
            GameServer.StandInServer server = new GameServer.StandInServer { Log = s => { } };
            server.Start(0, 0);
            try
            {
                ObraRoStart.Assets.Serve(server);
                ObraRoStart.Program.Run(server, 300, () => UIStaticData.m_bDoneInitLang);
                Assert.Equal(0.5f, UIStaticData.m_fSoundVolume);
                Assert.Equal(0.5f, AudioListener.volume);
            }
            finally
            {
                server.Stop();
            }
        });

        [Fact]
        public void PatchCachesTheListedBundlesAndRefusesOneWhoseCrcDoesNotMatch() => Village.Alone(() =>
        {
            // The start, with the first listed bundle's crc off by one bit (it is fetched last).
            GameServer.StandInServer server = new GameServer.StandInServer { Log = s => { } };
            server.Start(0, 0);
            try
            {
                ObraRoStart.Assets.Serve(server);
                server.PatchFiles[0].Crc ^= 1;
                ObraRoStart.Program.Run(server, 1500, () => Object.FindObjectsOfType<RMsgBox>().Any(b => b.m_Msg.GetComponent<UILabel>().text == Localization.Localize("FAIL_PATCH")));
                // The others were fetched, checked and cached; the refused one is not, and the patch did not end.
                Assert.NotEqual(PATCH.PATCH_END, ABundleLoader.s_Patch);
                Assert.All(server.PatchFiles.Skip(1), f => Assert.True(Caching.IsVersionCached(PatchManager.GetDataUrl() + f.File, f.MinExeVersion)));
                Assert.False(Caching.IsVersionCached(PatchManager.GetDataUrl() + server.PatchFiles[0].File, 1));
                Assert.Contains(Object.FindObjectsOfType<RMsgBox>(), b => b.m_Msg.GetComponent<UILabel>().text == Localization.Localize("FAIL_PATCH"));
            }
            finally
            {
                server.Stop();
            }
        });

        [Fact]
        public void PatchFetchesANewerVersionOfABundleKeptFromAnEarlierRun() => Village.Alone(() =>
        {
            // The first listed bundle kept in the cache at version 1 from an earlier run; the server now lists version 2.
            GameServer.StandInServer server = new GameServer.StandInServer { Log = s => { } };
            server.Start(0, 0);
            try
            {
                ObraRoStart.Assets.Serve(server);
                GameServer.PatchFile bundle = server.PatchFiles[0];
                string url = server.PatchUrl + "DownloadFile/" + bundle.File;
                string kept = (string)typeof(Caching).GetMethod("FileFor", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { url, 1 });
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(kept));
                System.IO.File.Copy(System.IO.Path.Combine(server.PatchDir, bundle.File), kept);
                bundle.FileVersion = 2;
                ObraRoStart.Program.Run(server, 1500, () => ABundleLoader.s_Patch == PATCH.PATCH_END);
                Assert.Equal(PATCH.PATCH_END, ABundleLoader.s_Patch);
                Assert.Equal(url, PatchManager.GetDataUrl() + bundle.File);
                // The newer version was fetched and cached.
                Assert.True(Caching.IsVersionCached(url, 2));
            }
            finally
            {
                server.Stop();
            }
        });

        [Fact]
        public void PolicyAndTermsShowInTheWebViewsFromThisMachine() => Village.Run(v =>
        {
            // The option tab's privacy policy button opens the web view over its area.
            MyUIManager.instance.OpenOptionPopupWindow(null);
            MyUIManager.instance.mOptionWin.OnClickOptionTab();
            OptionWindow body = MyUIManager.instance.mOptionWin.m_OptionWindowBody.GetComponent<OptionWindow>();
            body.OnClickPrivacyPolicy();
            Assert.True(v.Until(() => Object.FindObjectOfType<UniWebView>() != null && Object.FindObjectOfType<UniWebView>().IsShown));
            // The page the code names came from the stand-in server, by its path and query.
            Assert.Contains(v.Log, s => s.Contains("GET /news.php?m=policy -> 200"));
            body.OnClickWebViewClose();
            v.Until(() => false, 2);
            Assert.Null(Object.FindObjectOfType<UniWebView>());
            // The account tab's terms open in the web view window, also from this machine.
            MyUIManager.instance.mOptionWin.OnClickAccountTab();
            MyUIManager.instance.mOptionWin.m_OptionAccountWindow.GetComponent<OptionAccountWindow>().OnClickPrivacyPolicy();
            Assert.True(v.Until(() => Object.FindObjectOfType<UniWebView>() != null && Object.FindObjectOfType<UniWebView>().IsShown));
            Assert.Contains(v.Log, s => s.Contains("GET /terms/policy/view/M14 -> 200"));
            Assert.True(MyUIManager.instance.WebViewWin.IsActivated());
            // Its close button closes window and view.
            MyUIManager.instance.WebViewWin.m_CloseButtonGO.SendMessage("OnClick");
            v.Until(() => false, 2);
            Assert.False(MyUIManager.instance.WebViewWin.IsActivated());
            Assert.Null(Object.FindObjectOfType<UniWebView>());
        });

        [Fact]
        public void PushListIsRegisteredSavedOnPauseAndReadBack() => Village.Run(v =>
        {
            // A castle upgrade of an hour registers its reminder, as AIBuilding does.
            PushMsgManager push = MyUIManager.instance.m_CPushInfos;
            AIObject castle = Building(global::ObjectTypeEnum.CASTLE);
            push.RegisterPushMsg(castle, PushMsgInfoType.UpGrade, global::ObjectTypeEnum.CASTLE, 2);
            push.ChangeRemainedTime(castle, 3600);
            string file = PeldeRixSerializer.GetFilePath(PeldeRixSerializer.PushFileName);
            System.DateTime before = System.DateTime.UtcNow.AddSeconds(-1);
            // The app pauses: the reminder goes to the platform and the list to pushs.bytes.
            MyUIManager.instance.gameObject.SendMessage("OnApplicationPause", true);
            Assert.True(System.IO.File.GetLastWriteTimeUtc(file) >= before);
            PushSerializeData saved = push.m_Data;
            // Back in the app the list is read back from the file.
            MyUIManager.instance.gameObject.SendMessage("OnApplicationPause", false);
            Assert.NotSame(saved, push.m_Data);
            PushMsgInfo info = push.m_Data.m_DicAIPushMsgIDs[castle.m_IO.m_UniqueId];
            Assert.Equal(PushMsgInfoType.UpGrade, info.m_Type);
            Assert.Equal(1, info.m_iPushID);
            Assert.InRange(info.m_RemainedTime, 3500, 3600);
        });

        /// <summary>
        /// The app goes to the background in a war: the war's result is kept in rcombatret.bytes,
        /// PlayerPrefs says so. Back after a long pause, the client starts again and logs in: the menu
        /// reads the result back (under the war's serial the server gives at login) and sends it.
        /// </summary>
        static void CutOffByAPauseAndStartedAgain(Village v)
        {
            MyUIManager.instance.gameObject.SendMessage("OnApplicationPause", true);
            Assert.True(System.IO.File.Exists(PeldeRixSerializer.GetFilePath(PeldeRixSerializer.CombatResultFileName)));
            Assert.Equal(1, PlayerPrefs.GetInt("HaveCombatResult"));
            MyGameManager.instance.restartgame();
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NormalMyWorld), 3000));
        }

        [Fact]
        public void AWarCutOffByAPauseIsEndedAtTheNextLogin() => Village.Run(v =>
        {
            // A war started from the village: an enemy searched, a knight put down.
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            MyUIManager.instance.m_GameMenuManager.OnSearchEnemy(null, 0, 10);
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWarPreview), 900));
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowWar)));
            GameServer.Player enemy = v.Player.WarEnemy;
            CutOffByAPauseAndStartedAgain(v);
            Assert.True(v.Until(() => v.Log.Any(s => s.Contains("COMBAT_RESULT_REQ_LOGIN -> 459 SNoEndWarResultResponse {ret=RET_SUCCESS"))));
            Assert.True(MyGameManager.instance.m_ActivePlayer.czm.m_CombatResultInLogin);
            Assert.Equal(enemy.DbKey, MyGameManager.instance.m_ActivePlayer.czm.m_EnemyID);
            Assert.Null(v.Player.WarEnemy);
            Assert.Single(enemy.DefenceResults);
            Assert.Equal(0, PlayerPrefs.GetInt("HaveCombatResult"));
        });

        [Fact]
        public void APveWarCutOffByAPauseIsEndedAtTheNextLogin() => Village.Run(v =>
        {
            // A PvE war on map 1 (as PveMapListWindow.OnClickAttack starts it): a knight put down.
            v.Train(global::ObjectTypeEnum.KNIGHT, 1);
            v.AttackPveMap(1);
            int knight = MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList.FindIndex(u => u.m_ObjType == global::ObjectTypeEnum.KNIGHT);
            MyUIManager.instance.m_AttackMenuManager.TryAutoDeploy(knight, 0, new Vector2(8, 8));
            Assert.True(v.Until(() => Village.InStage(GameStageFsm.GameStageState.NowPveAttack)));
            // Cut off and started again: the PvE result goes back as ENDPVEWAR_NEXT; the server ends the map's war.
            CutOffByAPauseAndStartedAgain(v);
            Assert.True(v.Until(() => v.Log.Any(s => s.Contains("ENDPVEWAR_NEXT_REQ -> 483 SNoEndPveWarResultResponse {ret=RET_SUCCESS"))));
            Assert.True(MyGameManager.instance.m_ActivePlayer.czm.m_CombatResultInLogin);
            Assert.Equal(1, MyGameManager.instance.m_ActivePlayer.czm.m_PveMapID);
            Assert.False(v.Player.PveStarted);
            Assert.True(v.Player.PveRecords.ContainsKey(1));
            Assert.Equal(0, v.Player.Units[(int)global::ObjectTypeEnum.KNIGHT]);
            Assert.Equal(0, PlayerPrefs.GetInt("HaveCombatResult"));
            // The map's result waits in the village's popup queue behind the nickname window a new
            // account gets; the player names himself, and the result shows. Its home button leaves it in the village.
            PveWarResultWindow win = MyUIManager.instance.PveResultWin;
            Assert.True(v.Until(() => win.m_bRegistedPopUpQ));
            NickNameCreateWindow nick = MyUIManager.instance.mCreateNickWin;
            nick.m_InputNickName.GetComponent<UIInput>().value = "Hero1";
            nick.OnNickNameInputSubmit();
            PopupSpecialWindow box = Object.FindObjectsOfType<PopupSpecialWindow>().Last(w => w.gameObject.activeInHierarchy);
            box.gameObject.SendMessage("OnOKBtn", box.gameObject);
            Assert.True(v.Until(() => win.IsActivated()));
            win.gameObject.SendMessage("OnClickGotoHome", null);
            Assert.True(v.Until(() => !win.IsActivated()));
            Assert.True(Village.InStage(GameStageFsm.GameStageState.NormalMyWorld));
        });

        [Fact]
        public void CombatResultAndMapFilesAreWrittenAndReadBack() => Village.Run(v =>
        {
            // A war cut off keeps its result in rcombatret.bytes (SecureStore) and says so in PlayerPrefs.
            CombatResult result = new CombatResult { m_EnemyID = 7, m_Victory = true, m_RankPoint = 12 };
            MyGameManager.instance.m_ActivePlayer.czm = result;
            MyUIManager.instance.SaveWarRet(false);
            Assert.True(System.IO.File.Exists(PeldeRixSerializer.GetFilePath(PeldeRixSerializer.CombatResultFileName)));
            Assert.Equal(1, PlayerPrefs.GetInt("HaveCombatResult"));
            // Back in the village the menu reads it back and sends it again, as a login's result.
            MyUIManager.instance.m_GameMenuManager.Init(true);
            CombatResult read = MyGameManager.instance.m_ActivePlayer.czm;
            Assert.NotSame(result, read);
            Assert.Equal(12, read.m_RankPoint);
            Assert.True(read.m_CombatResultInLogin);
            Assert.Equal(0, PlayerPrefs.GetInt("HaveCombatResult"));
            // The server holds no war of it open: refused, the client lets the saved result go.
            Assert.True(v.Until(() => v.Log.Any(s => s.Contains("COMBAT_RESULT_REQ_LOGIN -> 459 SNoEndWarResultResponse {ret=FAILED"))));
            // The map's cell file: read into the tile layer and written again, byte for byte.
            byte[] before = System.IO.File.ReadAllBytes(MySerializer.cellPath);
            Assert.True(IsoMapManager.m_TileLayer.LoadCell());
            Assert.True(IsoMapManager.m_TileLayer.SaveCell());
            Assert.Equal(before, System.IO.File.ReadAllBytes(MySerializer.cellPath));
            // The map's object file (the data's is put back after): the village's placed objects
            // written, read back into the object layer as the next start reads the file (afresh: the
            // engine keeps an asset it loaded) and written again. A record's time left runs on real
            // time (AIObject.GetRealRemainedTime), so a file is compared with one written right after it is read.
            byte[] shipped = System.IO.File.ReadAllBytes(MySerializer.objectPath);
            System.Func<byte[]> saveAndLoad = () =>
            {
                Assert.True(IsoMapManager.m_ObjectLayer.Save());
                byte[] saved = System.IO.File.ReadAllBytes(MySerializer.objectPath);
                Resources.UnloadAsset(Resources.Load(MySerializer.objectPath_rel));
                Assert.True(IsoMapManager.m_ObjectLayer.Load());
                return saved;
            };
            try
            {
                int placed = IsoMapManager.instance.m_IsoObjectManager.GetRemoveList().Count;
                saveAndLoad();
                Assert.Equal(placed, IsoMapManager.instance.m_IsoObjectManager.GetRemoveList().Count);
                Assert.Single(IsoMapManager.instance.m_IsoObjectManager.GetRemoveList().Values, o => o.m_AIO.m_AIRecord.m_ObjectTypeEnum == global::ObjectTypeEnum.CASTLE);
                // The buildings go on (the hut and the mine make their workers again): the file keeps the placed objects alone.
                v.Until(() => false, 60);
                byte[] again = saveAndLoad();
                Assert.Equal(placed, IsoMapManager.instance.m_IsoObjectManager.GetRemoveList().Count);
                Assert.True(IsoMapManager.m_ObjectLayer.Save());
                Assert.Equal(again, System.IO.File.ReadAllBytes(MySerializer.objectPath));
            }
            finally
            {
                System.IO.File.WriteAllBytes(MySerializer.objectPath, shipped);
            }
        });

        [Fact]
        public void DroppedConnectionReconnectsAndTheServerTakesThePlayerBack() => Village.Run(v =>
        {
            // The connection drops as a failed read closes it; the client connects again and
            // asks for its player (1901), which the server gives back (1803).
            v.Server.HeartbeatSeconds = 1;
            UnityTcpSession dropped = MyGameManager.instance.m_ActivePlayer.dor;
            dropped.mSession.Close(CloseEventCode.Abnormal, "num get zero");
            Assert.True(v.Until(() => MyGameManager.instance.m_ActivePlayer.m_SessionProxy.m_State == ObraRo.PlayerSessionProxyStateEnum.edf
                && MyGameManager.instance.m_ActivePlayer.dor != dropped));
            Assert.Contains(v.Log, s => s.Contains("recv 1901 reconnect key " + v.Player.DbKey + " -> 1803"));
            // The new connection carries the game on: the server answers the player on it.
            int answered = v.Log.Count(s => s.Contains("RESETPINGPONGTIMER_REQ -> 595"));
            GamePacketSend.instance.SendPause(0);
            Assert.True(v.Until(() => v.Log.Count(s => s.Contains("RESETPINGPONGTIMER_REQ -> 595")) == answered + 1));
            // Its heartbeats (1950) are answered (1901).
            Assert.True(v.Until(() => v.Log.Any(s => s.Contains("recv 1901 heartbeat ack"))));
        });

        [Fact]
        public void ReconnectToAServerThatIsGoneEndsInTheClientsMessage() => Village.Run(v =>
        {
            // The server is gone: the five tries three seconds apart fail, and the client says so.
            v.Server.Stop();
            MyGameManager.instance.m_ActivePlayer.dor.mSession.Close(CloseEventCode.Abnormal, "num get zero");
            Assert.True(v.Until(() => Object.FindObjectsOfType<RMsgBox>().Any(b => b.m_Msg.GetComponent<UILabel>().text == Localization.Localize("FAIL_JOIN")), 900));
            Assert.Equal(ObraRo.PlayerSessionProxyStateEnum.E_EXIT, MyGameManager.instance.m_ActivePlayer.m_SessionProxy.m_State);
        });
    }
}
