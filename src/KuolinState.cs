/*
 * Enemy state object created by VihusState; its enter, update and collision hooks run no code.
 */
using UnityEngine;

public class KuolinState : VihusBaseState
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
