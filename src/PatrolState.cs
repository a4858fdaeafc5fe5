/*
 * Moves an enemy back and forth between two scene points with its NavMeshAgent, and hands it to
 * the attack state once the "Cube" object comes within range. EnterState caches the points, the
 * player and the agent, so it must run before UpdateState.
 */
using UnityEngine;
using UnityEngine.AI;

public class PatrolState : VihusBaseState
{
    private Transform[] points;
    GameObject Piste;
    GameObject Piste2;
    Transform Pelaaja;
    private int destPoint = 0;
    private NavMeshAgent agent;
    private float kaukasuus = 5;
    public override void EnterState(VihusState vihus)
    {
        Piste = GameObject.Find("PisteA");
        Piste2 = GameObject.Find("PisteB");
        Debug.Log(Piste);
        Debug.Log(Piste2);
        points = new Transform[] { Piste.transform, Piste2.transform };
        Pelaaja = GameObject.Find("Cube").transform;
        agent = vihus.GetComponent<NavMeshAgent>();
        // With auto braking off, the agent does not slow down as it nears each point, so the
        // patrol keeps its speed through the turn.
        agent.autoBraking = false;

        GotoNextPoint();
    }
    void GotoNextPoint(){
        if (points.Length == 0)
        {
            return;
        }
        agent.destination = points[destPoint].position;
        // Advances the index with wraparound: with two points, destPoint goes 0, 1, 0, 1, so the
        // agent alternates between the points.
        destPoint = (destPoint + 1) % points.Length;
    }
    public override void UpdateState(VihusState vihus)
    {
        Debug.Log(agent.remainingDistance);
        // The pathPending check stops remainingDistance from being read before the new path is
        // ready, so the next point is not chosen too early.
        if (!agent.pathPending && agent.remainingDistance < 0.5f)
        {
            GotoNextPoint();
            
        }
        
        // With kaukasuus at 5, a player 4.8 units away triggers the switch, and one 5.1 units away
        // does not.
        if(Vector3.Distance(Pelaaja.position, vihus.transform.position) <= kaukasuus)
        {
            vihus.SwitchState(vihus.VihHyokkays);
        }
    }
    public override void OnCollisionEnter(VihusState vihus)
    {
        
    }
}
