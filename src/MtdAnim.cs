/*
 * An animator state behaviour with no overrides, so it adds nothing to state handling.
 */
using UnityEngine;

public class MtdAnim : StateMachineBehaviour
{

}
