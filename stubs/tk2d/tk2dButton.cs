// Stand-in for 2D Toolkit's button: a press and release on its object sends messageName to
// targetObject while the button is enabled; a disabled button ignores the touch.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
    bool pressed;

    void OnMouseDown()
    {
        pressed = enabled;
    }

    void OnMouseUp()
    {
        if (pressed && enabled && targetObject != null && messageName != "")
            targetObject.SendMessage(messageName);
        pressed = false;
    }
}
