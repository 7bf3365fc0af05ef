using UnityEngine;

/// <summary>
/// Marks the panel of the title screen where the user types in; Title finds it to show or hide it.
/// </summary>
public class UserInputPanel : MonoBehaviour
{
}
