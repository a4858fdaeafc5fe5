/*
 * Drives the enemy through its states, passing Unity's Update and collision events to the current
 * state. Start makes one instance of each state and enters patrol.
 */
using UnityEngine;
using UnityEngine.AI;

public class VihusState : MonoBehaviour
{
    private VihusBaseState currentState;
    public VihusAmmusState AmmusState;
    public PatrolState Patrolling;
    public KuolinState Vihuskuoli;
    public HyokkaysState VihHyokkays;
    void Start()
    {
        Vihuskuoli = new KuolinState();
        VihHyokkays = new HyokkaysState();
        AmmusState = new VihusAmmusState();
        Patrolling = new PatrolState();
        currentState = Patrolling;
        currentState.EnterState(this);
    }
    private void OnCollisionEnter(Collision collision)
    {
        currentState.OnCollisionEnter(this);
    }
    void Update()
    {
        currentState.UpdateState(this);
    }
    public void SwitchState(VihusBaseState state)
    {
        // The current state is set before EnterState runs, so if EnterState switches state again,
        // that later switch is the one kept.
        currentState = state;
        state.EnterState(this);
    }
}
