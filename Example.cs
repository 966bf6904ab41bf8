// Plays the engine's part: builds a scene, starts EnemyAi, runs its frames and prints them.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;

// The constructor argument is the tag, which the stub's FindGameObjectWithTag matches.
var player = new GameObject("Player");
var enemy = new GameObject();
var agent = enemy.AddComponent<NavMeshAgent>();
agent.stoppingDistance = 2;
var animator = enemy.AddComponent<Animator>();
enemy.AddComponent<Rigidbody>();
enemy.AddComponent<CapsuleCollider>();
var ai = enemy.AddComponent<EnemyAi>();
const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
// Reflection is needed because the field and Start are private; the field is set before Start
// runs.
typeof(EnemyAi).GetField("AlertDistance", Private).SetValue(ai, 10f);
typeof(EnemyAi).GetMethod("Start", Private).Invoke(ai, null);
Time.deltaTime = 0.02f;
// Each pair is one frame. The player moves to (x, 0, x), which is x·1.41 from the enemy at the
// origin (20 gives 28.3, 1 gives 1.41). The tag sets that frame's animator state.
foreach (var (x, tag) in new[] { (20f, ""), (3f, ""), (1f, ""), (1f, ""), (1f, "RTA"), (1f, ""), (3f, "") })
{
    player.transform.position = new Vector3(x, 0, x);
    animator.stateTag = tag;
    typeof(EnemyAi).GetMethod("Update", Private).Invoke(ai, null);
    Console.WriteLine($"player {player.transform.position} destination {agent.destination} rotation {enemy.transform.rotation} {string.Join(" ", animator.parameters)}");
}
EnemyAi.instance.Die();
// The cast is false only if no Rigidbody is left in the enemy's component list.
Console.WriteLine($"rigidbody {(bool)ai.GetComponent<Rigidbody>()} collider {ai.GetComponent<CapsuleCollider>().enabled} agent {agent.enabled} script {ai.enabled} {string.Join(" ", animator.parameters)}");
