using UnityEngine;
using UnityEngine.AI;

public class Enemyfollow : MonoBehaviour
{
    //https://www.youtube.com/watch?v=UjkSFoLxesw
    public NavMeshAgent agent;
    public Transform player;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Resets the path every frame, so the agent always heads for the player's current
        // position.
        agent.SetDestination(player.position);
    }
}
