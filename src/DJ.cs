using System;
using UnityEngine;
/// <summary>
/// The levels' music player. It loops its musicTracks exactly as MenuDJ does; MenuOptions finds it
/// on the object tagged DJ and sets its volume.
/// </summary>
[Serializable]
public class DJ : MenuDJ
{
}
