/*
 * Polls once a second to recycle a scrolled water layer behind LayerWater2, show one random child
 * tiered by recycle count, and raise the shared scrolling speeds.
 */
using UnityEngine;

public class LayerWater3Move : MonoBehaviour
{
    public GameObject[] g;
    public GameObject[] fish;
    int count;
    float sped;
    bool snapOnStart;

    // Start is called before the first frame update
    void Start()
    {
        // Polling starts 2.5 s in and repeats every second.
        InvokeRepeating("Move",2.5f,1f);
        count = 0;
        int random = UnityEngine.Random.Range(0, 5);
        g[random].SetActive(true);
        snapOnStart = true;
    }

    void Move()
    {
        // snapOnStart makes this alignment run once, on the first tick after the game starts.
        if(snapOnStart && HorizontalMove.startGame){
            this.gameObject.transform.position = new Vector3 (GameObject.Find("LayerWater2").transform.position.x+30.72f, transform.position.y, transform.position.z);
            snapOnStart = false;
        }


        if(this.gameObject.transform.position.x < -40f){
            this.gameObject.transform.position = new Vector3 (GameObject.Find("LayerWater2").transform.position.x+30.72f, transform.position.y, transform.position.z);

            for(int i=0; i<g.Length; i++){
                g[i].SetActive(false);
            }
            count++;
            // Counts 1–4 pick children 0–4, 5–8 pick 5–6, and 9 and up pick 7–10, so g needs
            // eleven entries.
            if(count > 8){
                int random = UnityEngine.Random.Range(7, 11);
                g[random].SetActive(true);  
            } else if(count > 4){
                int random = UnityEngine.Random.Range(5, 7);
                g[random].SetActive(true); 
            } else {
                int random = UnityEngine.Random.Range(0, 5);
                g[random].SetActive(true);
            }
            // Count 8 gets no speed step, though it still uses the middle tier.
            if(count < 5) increaseSpeed(0.02f);
            else if(count < 8) increaseSpeed(0.008f);
            else increaseSpeed(0f);
        }
    }

    void increaseSpeed(float s){
        // sped accumulates, so successive 0.02 steps add 0.02, then 0.04, to each layer speed.
        sped = sped + s;
        Layer4.speed += sped;
        Layer3.speed += sped;
        Layer2.speed += sped;
        Layer1.speed += sped;
        // Exact float equality holds because callers pass these same literals.
        if(s == 0.02f){
            HorizontalFast.speed *= 1.005f;
            HorizontalMove.speed *= 1.005f;
        } else if(s == 0.008f){
            HorizontalFast.speed *= 1.002f;
            HorizontalMove.speed *= 1.002f;
        }
    }

}
