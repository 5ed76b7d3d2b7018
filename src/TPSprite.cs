/*
 * Declares an empty class deriving from TPObject that adds nothing to it.
 */
using UnityEngine;

public class TPSprite : TPObject
{
}
