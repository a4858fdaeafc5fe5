/*
 * Enemy state that PatrolState switches to when the player comes near; its enter, update and
 * collision hooks run no code.
 */
using UnityEngine;
using UnityEngine.AI;

public class HyokkaysState : VihusBaseState
{
    public override void EnterState(VihusState vihus)
    {
        
    }

    public override void UpdateState(VihusState vihus)
    {
        
    }
    public override void OnCollisionEnter(VihusState vihus)
    {
       
    }
}
