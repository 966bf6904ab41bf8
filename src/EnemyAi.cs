/*
 * Drives an enemy that chases and attacks the object tagged "Player" using a NavMeshAgent and
 * Animator parameters. Each frame it checks distance: within AlertDistance it turns and paths
 * toward the player, and within the agent's stopping distance it sets the attack flag and picks an
 * attack code once until an animator state tagged "RTA" rearms it. Die clears the flags and
 * disables the collider, agent and this component.
 */
using UnityEngine;

public class EnemyAi : MonoBehaviour
{
    [SerializeField] float AlertDistance;
    private UnityEngine.AI.NavMeshAgent _agent;
    private Transform Player;
    private Animator animator;
    bool Dead;
    bool canAttack;
    string attack = "Attack";
    string attackCode = "_AttackCode";
    string follow = "Follow";
    /// <summary>
    /// Each enemy's Start overwrites this, so with several enemies it holds the last one started.
    /// </summary>
    public static EnemyAi instance;


    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        canAttack = true;
        _agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!Dead)
        {
            CheckEnemy();
        }
        AnimatorRestore();
    }

    void LookAt()
    {
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Player.position - transform.position), 5 * Time.deltaTime);
    }

    void CheckEnemy()
    {
        if (Vector3.Distance(transform.position, Player.position) < AlertDistance)
        {
            LookAt();
            animator.SetBool(follow, true);
            _agent.SetDestination(Player.position);
            if (Vector3.Distance(transform.position, Player.position) < _agent.stoppingDistance)
            {
                animator.SetBool(attack, true);
                if (canAttack)
                {
                    canAttack = false;
                    // Integer Random.Range excludes the upper bound, so the code is 1 or 2.
                    animator.SetInteger(attackCode, Random.Range(1, 3));
                }
            }
            else
            {
                animator.SetBool(attack, false);
            }
        }

        else
        {
            animator.SetBool(follow, false);
            // Targeting its own position stops the agent where it stands.
            _agent.SetDestination(transform.position);
        }
    }

    void AnimatorRestore()
    {
        // Reaching a base-layer state tagged "RTA" rearms canAttack and zeroes the code, so only
        // one attack code is chosen per attack cycle.
        if (animator.GetCurrentAnimatorStateInfo(0).IsTag("RTA"))
        {
            canAttack = true;
            animator.SetInteger(attackCode, 0);
        }
    }

    public void Die()
    {
        animator.SetBool(attack, false);
        animator.SetBool(follow, false);
        if (GetComponent<Rigidbody>())
        {
            Destroy(GetComponent<Rigidbody>());
        }
        GetComponent<CapsuleCollider>().enabled = false;
        GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        enabled = false;
    }
}
