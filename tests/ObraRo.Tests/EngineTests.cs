using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace ObraRo.Tests
{
    // The client's scripts driven through the engine stand-in's frame loop (one class at a time: the engine is static).
    [Collection("Engine")]
    public class EngineTests
    {
        // LoadUISceneByCode: Start is a coroutine that waits 5 s in a nested coroutine, then
        // loads "mainui" additively.
        static (LoadUISceneByCode script, List<string> loads) NewLoader()
        {
            var loads = new List<string>();
            Application.sceneLoader = name => loads.Add(name);
            var script = new GameObject("loader").AddComponent<LoadUISceneByCode>();
            return (script, loads);
        }

        [Fact]
        public void StartCoroutineLoadsUiSceneAfterFiveSeconds()
        {
            var (script, loads) = NewLoader();
            for (int i = 0; i < 4; i++) EngineLoop.RunFrame(1f);
            Assert.Empty(loads);
            EngineLoop.RunFrame(1f);
            EngineLoop.RunFrame(1f);
            Assert.Equal(new[] { "mainui" }, loads);
            Assert.True(script); // an additive load keeps the scene's objects
            Object.DestroyImmediate(script.gameObject);
        }

        [Fact]
        public void ClearingTheFlagDuringTheWaitCancelsTheLoad()
        {
            var (script, loads) = NewLoader();
            EngineLoop.RunFrame(1f);
            script.m_bNeedToLoadUIScene = false;
            for (int i = 0; i < 6; i++) EngineLoop.RunFrame(1f);
            Assert.Empty(loads);
            Object.DestroyImmediate(script.gameObject);
        }

        // Web: an HTTP GET whose answer goes by SendMessage to the receiver's success or fail method.
        class WebReceiver : MonoBehaviour
        {
            public string answer;
            public bool failed;
            void OnAnswer(string text) { answer = text; }
            void OnFailed() { failed = true; }
        }

        static WebReceiver GetThroughWeb(string path)
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            Task.Run(() =>
            {
                HttpListenerContext ctx = http.GetContext();
                ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/answer" ? 200 : 404;
                byte[] body = Encoding.UTF8.GetBytes("{\"err\":0}");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            var receiver = new GameObject("receiver").AddComponent<WebReceiver>();
            Web.instance.Get("http://127.0.0.1:" + port + path, receiver.gameObject, "OnAnswer", "OnFailed");
            for (int i = 0; i < 500 && receiver.answer == null && !receiver.failed; i++)
            {
                EngineLoop.RunFrame(0.02f);
                Thread.Sleep(5);
            }
            http.Stop();
            return receiver;
        }

        [Fact]
        public void WebGetSendsTheAnswerToTheReceiver()
        {
            WebReceiver receiver = GetThroughWeb("/answer");
            Assert.Equal("{\"err\":0}", receiver.answer);
            Assert.False(receiver.failed);
            // An address other than plain http (a local file's) is fetched as it is given.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "{\"err\":0}");
            WebReceiver local = new GameObject("local").AddComponent<WebReceiver>();
            Web.instance.Get(new System.Uri(file).AbsoluteUri, local.gameObject, "OnAnswer", "OnFailed");
            for (int i = 0; i < 500 && local.answer == null && !local.failed; i++) { EngineLoop.RunFrame(0.02f); Thread.Sleep(5); }
            Assert.Equal("{\"err\":0}", local.answer);
        }

        [Fact]
        public void WebGetOfAMissingPageCallsTheFailMethod()
        {
            WebReceiver receiver = GetThroughWeb("/missing");
            Assert.True(receiver.failed);
            Assert.Null(receiver.answer);
        }

        // GestureManager: a fling of the village's map leaves the camera gliding, and a new drag stops it.
        [Fact]
        public void AFlingsGlideStopsAtTheNextDrag() => Village.Run(v =>
        {
            // The village settled (its loading clouds gone, the camera still), the player drags the map fast and lets go.
            Assert.True(v.Until(() => !MyUIManager.instance.m_InGameLoadManager.m_Loading1.activeSelf));
            GameObject gm = Object.FindObjectOfType<GestureManager>().gameObject;
            System.Func<float, Gesture> at = x => new Gesture { position = new Vector2(x, 300), startPosition = new Vector2(400, 300) };
            gm.SendMessage("On_SwipeStart", at(400));
            gm.SendMessage("On_Swipe", at(380));
            v.Until(() => false, 1);
            gm.SendMessage("On_Swipe", at(330));
            v.Until(() => false, 1);
            gm.SendMessage("On_SwipeEnd", at(330));
            Vector3 cam = Camera.main.transform.localPosition;
            v.Until(() => false, 2);
            Assert.NotEqual(cam, Camera.main.transform.localPosition);
            gm.SendMessage("On_SwipeStart", at(400));
            cam = Camera.main.transform.localPosition;
            v.Until(() => false, 20);
            Assert.Equal(cam, Camera.main.transform.localPosition);
            // A fling up the screen, the camera looking down on the ground as the game's does: the glide goes on
            // along the ground the way the drag went, at the camera's height.
            gm.SendMessage("On_SwipeEnd", at(400));
            Camera.main.transform.rotation = Quaternion.Euler(30, 0, 0);
            System.Func<float, Gesture> up = y => new Gesture { position = new Vector2(400, y), startPosition = new Vector2(400, 300) };
            gm.SendMessage("On_SwipeStart", up(300));
            gm.SendMessage("On_Swipe", up(320));
            v.Until(() => false, 1);
            gm.SendMessage("On_Swipe", up(370));
            v.Until(() => false, 1);
            cam = Camera.main.transform.localPosition;
            gm.SendMessage("On_SwipeEnd", up(370));
            v.Until(() => false, 20);
            Assert.Equal(cam.y, Camera.main.transform.localPosition.y);
            Assert.True(Camera.main.transform.localPosition.z < cam.z);
        });
    }
}
