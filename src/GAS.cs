/*
 * Drives the player's car through a repair stop. Entering the trigger disables AndroidPlayer
 * control and stores the car. Update then steers its NavMeshAgent to InPoint, waits 5 seconds
 * there through IsRepair, and steers it to OutPoint. Within 2 units of OutPoint it disables the
 * agent and releases the car. Leaving the trigger gives control back to AndroidPlayer.
 */
using UnityEngine;
using System.Collections;

public class GAS : MonoBehaviour
{
    /// <summary>
    /// Non-null only while a player car is being serviced.
    /// </summary>
    GameObject player;
    public Transform InPoint;
    public Transform OutPoint;
    public static bool gas = false;
    /// <summary>
    /// beginRepair keeps the wait from starting twice; ifRepairOK switches the destination to
    /// OutPoint.
    /// </summary>
    bool ifRepairOK;
    bool beginRepair;
    void Start()
    {

    }

    void Update()
    {
        if (player != null && !ifRepairOK)
        {
            player.GetComponent<NavMeshAgent>().speed = 10;
            player.GetComponent<NavMeshAgent>().enabled = true;
            player.GetComponent<NavMeshAgent>().stoppingDistance = 1;
            player.GetComponent<NavMeshAgent>().SetDestination(InPoint.position);
        }
        else if (player != null)
        {
            player.GetComponent<NavMeshAgent>().stoppingDistance = 1;
            player.GetComponent<NavMeshAgent>().SetDestination(OutPoint.position);
        }
        // The 1-unit arrival test matches the agent's stoppingDistance; a larger stopping distance
        // could halt the car outside it, and the repair would never start.
        if (player != null && Vector3.Distance(player.transform.position, InPoint.position) <= 1f && !ifRepairOK && !beginRepair)
        {
            StartCoroutine(IsRepair());
        }


        if (player != null && Vector3.Distance(player.transform.position, OutPoint.position) < 2f)
        {
            player.GetComponent<NavMeshAgent>().enabled = false;
            player = null;
            // Clearing both flags lets the next visit repeat the whole sequence.
            ifRepairOK = beginRepair = false;
        }
    }

    void OnTriggerEnter(Collider cd)
    {
        if (cd.tag == Global.TAG)
        {
            player = cd.gameObject;
            player.GetComponent<AndroidPlayer>().enabled = false;
        }
    }

    void OnTriggerExit(Collider cd)
    {
        if (cd.tag == Global.TAG)
        {
            cd.GetComponent<AndroidPlayer>().enabled = true;
        }
    }

    IEnumerator IsRepair()
    {
        beginRepair = true;
        yield return new WaitForSeconds(5);//修理动画
        ifRepairOK = true;
    }
}
