/*
 * Hooks each enemy state implements; VihusState calls them on its current state.
 */
using UnityEngine;

public abstract class VihusBaseState
{

    public abstract void EnterState(VihusState vihus);
    public abstract void UpdateState(VihusState vihus);
    public abstract void OnCollisionEnter(VihusState vihus);
}
