/*
 * Declares an empty class with no members or behaviour.
 */
using UnityEngine;

class TPCode_DON_MOVE2 {
}
