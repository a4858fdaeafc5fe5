/*
 * Enemy state object created by VihusState; its three hooks run no code.
 */
using UnityEngine;

public class VihusAmmusState : VihusBaseState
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
