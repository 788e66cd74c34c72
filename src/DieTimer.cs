/*
 * Counts scaled frame time from Start and destroys its own GameObject once SecondsToDie is
 * exceeded.
 */
using UnityEngine;

public class DieTimer : MonoBehaviour
{
    float m_fTimer;
    public float SecondsToDie = 10.0f;
    void Start()
    {
        m_fTimer = 0.0f;
    }

    void Update()
    {
        m_fTimer += Time.deltaTime;

        if (m_fTimer > SecondsToDie)
        {
            Destroy(this.gameObject);
        }
    }
}
