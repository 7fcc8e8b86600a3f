/*
 * Declares an empty serializable component with no fields or callbacks.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class jetjs : MonoBehaviour
{
}
