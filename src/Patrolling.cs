/*
 * Walks a NavMeshAgent back and forth between PointA and PointB, with Tunrback telling which way
 * it is heading. When other comes within 5 units the patrol stops. The agent then chases other;
 * after 5 seconds in range a shot is armed, and an ammo copy spawns a second later.
 */
using UnityEngine;
using UnityEngine.AI;

public class Patrolling : MonoBehaviour
{
    public Transform PointA;
    public Transform PointB;
    public bool Tunrback;
    public NavMeshAgent navmeshAgent;
    public Transform other;//shoot pti pistä tästä alkaa
    public GameObject ammo;
    float kaukasuus=5f;
    bool Ammu=false;//ei ole kauan sen jälkeen vikoja
    float timePassed=0f;
    float timePassed2=0f;
    // Start is called before the first frame update
    void Start()
    {

    }

    



    void Update()
    {
        //Saa toimii sekuntti jälkeen 5 sekuntin päästä ja odottaa viis sekunttia
        if(Vector3.Distance(other.position,transform.position)<=kaukasuus)
        {
            timePassed=timePassed+Time.deltaTime;
            // timePassed only grows while other is in range. Leaving range keeps its value rather
            // than resetting it.
            if(timePassed>5f)
            {//https://answers.unity.com/questions/1399600/how-to-delay-script-start-for-examplesl.html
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
                navmeshAgent.SetDestination(other.position);
            }
            
        }
       
        else if(Tunrback==true)
        {
            navmeshAgent.SetDestination(PointA.position);
            // Arrival means the path is computed and the remaining distance is within
            // stoppingDistance. Checking pathPending first avoids reading a distance from a path
            // not yet computed.
            if (!navmeshAgent.pathPending && navmeshAgent.remainingDistance <= navmeshAgent.stoppingDistance)
            {
                navmeshAgent.SetDestination(PointB.position);
                Tunrback=false;
            }
        }
        else
        {
            navmeshAgent.SetDestination(PointB.position);
            if (!navmeshAgent.pathPending && navmeshAgent.remainingDistance <= navmeshAgent.stoppingDistance)
            {
                Tunrback=true;
            }
        }
    }
}
