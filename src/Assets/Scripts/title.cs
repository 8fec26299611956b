/*
 * Draws a start screen with one image-styled button. Pressing it loads "scene1".
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class title : MonoBehaviour
{

    public GUIStyle style;

    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
        StartPrompt();
        GUILayout.EndArea();
    }

    public virtual void StartPrompt()
    {
        int originalWidth = 400;
        int originalHeight = 400;
        // Screen.width / 2 is integer division, done before the result becomes a float.
        float screenX = Screen.width / 2;
        float screenY = Screen.height / 2;
        int boxHeight = originalHeight / 2;
        int boxWidth = originalWidth / 2;
        GUI.BeginGroup(new Rect(screenX - boxWidth, screenY - boxHeight, originalWidth, originalHeight));
        int buttonW = 800;
        int buttonH = 400;
        // Replaces the skin's button style for every GUI.Button drawn after this line, not just
        // this one.
        GUI.skin.button = style;
        // With the numbers here the button's rect is at (-200, 134) inside the group, because 400
        // / 2 / 3 truncates to 66.
        if (GUI.Button(new Rect(boxWidth - buttonW / 2, boxHeight - buttonH / 2 / 3, buttonW, buttonH), string.Empty))
        {
            Application.LoadLevel("scene1");
        }
        GUI.EndGroup();
    }

    public virtual void Main()
    {
    }
}
