/*
 * Adds no members of its own, so it behaves exactly as TPSprite.
 */
using UnityEngine; 

public class LandmineSprite : TPSprite {
}
