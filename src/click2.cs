/*
 * On click, a Windows web player build checks its source value and page URL against two listed
 * domains; on a match it prints a message and loads a fixed level.
 */
using System;
using UnityEngine;

public class click2 : MonoBehaviour
{
    private void OnClick()
    {
        bool flag = false;
        if (Application.platform == RuntimePlatform.WindowsWebPlayer)
        {
            if (Application.srcValue == "4399.com" || Application.srcValue == "4399api.com")
            {
                flag = true;
            }
            // This is a substring match, so any URL containing either domain text also sets the
            // flag.
            if ((Application.absoluteURL.IndexOf("4399.com") != -1) || (Application.absoluteURL.IndexOf("4399api.com") != -1))
            {
                flag = true;
            }
            if (flag)
            {
                MonoBehaviour.print("Pirated web player");
                if (!string.IsNullOrEmpty("shootgame02"))
                {
                    Application.LoadLevel("shootgame02");
                }
            }
        }
        // This runs on every click, whatever the platform or match.
        Debug.Log("ssss");
    }
}
