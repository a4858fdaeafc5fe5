// Patrol
//Minä en saanut tätä taistelevin toimimaan sen jälkeen 

 //Sekunttimittari https://stackoverflow.com/questions/7519889/how-do-i-make-something-wait-for-time-seconds-to-actually-be-3-seconds

using UnityEngine;

public class PatrolNew : MonoBehaviour
{
    public GameObject ammo;
    public float kaukasuus;

    private bool Ammu=false;//ei ole kauan sen jälkeen vikoja
    public Transform other;
    public Transform[] points;
    /// <summary>
    /// Index of the patrol point to visit next. It wraps around so the route loops.
    /// </summary>
    private int destPoint = 0;
    private UnityEngine.AI.NavMeshAgent agent;
    float timePassed=0f;
    float timePassed2=0f;
    

    void Start ()
     {
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        // Without auto-braking the agent keeps its speed near each point and flows on to the next
        // one.
        agent.autoBraking = false;
        GotoNextPoint();
     }

    void GotoNextPoint() 
    {
        // With no points assigned, the agent is given no patrol destination.
        if (points.Length == 0)
            return;
        agent.destination = points[destPoint].position;
        // Advances and wraps the index, e.g. with three points the order is 0, 1, 2, 0, 1.
        destPoint = (destPoint + 1) % points.Length;
    }

    void Update () 
        {
        // Within kaukasuus of other, each 5 seconds spent in range arms a shot that fires once
        // timePassed2 passes 1 second, and the agent chases other only while no shot is armed. Out
        // of range it moves to the next point once within 0.5 units of the current one.
        if(Vector3.Distance(other.position,transform.position)<=kaukasuus)
        {
            timePassed=timePassed+Time.deltaTime;
            if(timePassed>5f)
            {
                Ammu=true;
                timePassed=0f;
            }
            if(Ammu==true)
                {
                    timePassed2=timePassed2+Time.deltaTime;
                    if(timePassed2>1f)
                    {
                        Instantiate(ammo,transform.position,ammo.transform.rotation);
                        Ammu=false;
                    }

                }
            else
            {
                agent.SetDestination(other.position);
            }
            
        }
        else
            if (!agent.pathPending && agent.remainingDistance < 0.5f)
                GotoNextPoint();
            
    }

}
