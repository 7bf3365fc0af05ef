// The player at the screen: the start clicks what a person would click to go on, once it shows.
using System;
using UnityEngine;

namespace ObraRoStart
{
    public static class User
    {
        static UIButton s_Clicked;

        public static void Act()
        {
            // The title screen: once the lobby has answered and the login button shows, log in.
            Title title = UnityEngine.Object.FindObjectOfType<Title>();
            if (title != null && title.loginbutton != null && !ReferenceEquals(title.loginbutton, s_Clicked)
                && title.loginbutton.gameObject.activeInHierarchy && PlayerPrefs.HasKey("Port") && !string.IsNullOrEmpty(PlatformManager.GetLoginID()))
            {
                s_Clicked = title.loginbutton;
                Console.WriteLine("[user] click " + title.loginbutton.name);
                title.loginbutton.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
