/*
 * Handles this object's collisions. An enemy loses one hit point per hit and, at zero or below, is
 * destroyed with a sound while the game manager is notified. A victim is destroyed only while the
 * yoyo object is active.
 */
using UnityEngine;

public class YoyoHit : MonoBehaviour
{
    private GameManager gameManager;

    void Start()
    {
        this.gameManager = FindObjectOfType<GameManager>();
    }

    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Enemy")
        {
            var opponent = collision.gameObject.GetComponent<Opponent>();
            opponent.hitPoints--;

            if (opponent.hitPoints <= 0)
            {
                Destroy(collision.gameObject);

                GetComponent<AudioSource>().Play();

                // enemyDestroyed runs as a coroutine on this component.
                StartCoroutine(gameManager.enemyDestroyed());
            }
        } else if (collision.gameObject.tag == "Victim" && GetComponent<YoyoController>().yoyo.activeSelf)
        {
            Destroy(collision.gameObject);
            GetComponent<AudioSource>().Play();
        }
    }
}
