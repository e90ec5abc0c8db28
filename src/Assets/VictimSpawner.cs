/*
 * Spawns a victim prefab near the player on a timer, but only if no victim already stands nearby
 * on the x axis, and shows the quest object for eight seconds around the first spawn. Start
 * schedules the first check ten seconds out, and Update then checks again every delay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VictimSpawner : MonoBehaviour 
{
    public GameObject victim;
	public float range = 5;
    public float delay = 5;
	public GameObject spawnParent;
	public GameObject questObject;
    private float nextSpawn = 0;
    private bool questShown = false;
    private GameManager gameManager;

	void Start ()
    {
        gameManager = FindObjectOfType<GameManager>();
        nextSpawn = Time.time + 10;
	}
	
	void Update ()
    {
        if (Time.time > nextSpawn)
        {
            // The spawn point is 4 units behind the player on local x, at y 0 and a fixed z; for
            // example, player x 10 gives spawn x 6, and with range 5 any victim with x strictly
            // between 1 and 11 blocks the spawn.
            Vector3 position = new Vector3(
                gameManager.player.transform.localPosition.x - 4,
                0,
                -8.85f);

            bool existsVictimInRange = false;
            Victim[] activeVictims = FindObjectsOfType<Victim>();
            
            foreach (Victim victim in activeVictims)
            {
                if (victim.transform.localPosition.x > position.x-range && victim.transform.localPosition.x < position.x+range)
                {
                    existsVictimInRange = true;
                    break;
                }
            }

            if (!existsVictimInRange)
            {
                var newVictim = Instantiate(victim);
                newVictim.transform.parent = spawnParent.transform;
                newVictim.transform.localPosition = position;

                // showQuest sets questShown before its first yield, so the flag is already true
                // when Update returns and later spawns skip the quest.
                if (!questShown)
                {
                    StartCoroutine(showQuest());
                }
            }
            // The timer restarts even when the spawn was blocked, so a blocked spawn waits a full
            // delay before the next try.
            nextSpawn = Time.time + delay;
        }
    }

    public IEnumerator showQuest()
	{
        questShown = true;
		questObject.SetActive(true);
		yield return new WaitForSeconds(8);
		questObject.SetActive(false);
    }
	
}
