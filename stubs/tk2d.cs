// Stand-ins for 2D Toolkit (tk2d): tk2dButton, which on release sends its ActionUp method name to its
// target object by SendMessage (a disabled button gets no mouse messages, so it ignores clicks);
// tk2dSpriteCollectionData, an empty class that an interface only names; and the namespace
// tk2dRuntime.TileMap that a script imports. Written from the game's calls, not tk2d's code.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    /// <summary>The method a release sends.</summary>
    public string ActionUp;
    /// <summary>The object that receives it; the scene sets it.</summary>
    public GameObject targetObject;

    void OnMouseUp() => targetObject.SendMessage(ActionUp);
}

public class tk2dSpriteCollectionData { }

namespace tk2dRuntime.TileMap { }
