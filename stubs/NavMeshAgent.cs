// Stand-in for Unity's NavMeshAgent: it keeps its destination and does not move.
namespace UnityEngine.AI;

public class NavMeshAgent : Component
{
    public float stoppingDistance;
    public Vector3 destination;
    public bool SetDestination(Vector3 target)
    {
        destination = target;
        return true;
    }
}
