using UnityEngine;

public class followEnemy : MonoBehaviour {

    public Transform target;
    private NavMeshAgent theAgent;
    public float rotateSpeed;
	// Use this for initialization
	void Start () {
        theAgent = GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
        // The destination is set every frame so the agent keeps tracking a moving target.
        theAgent.destination = target.position;

        // The slerp fraction is rotateSpeed * deltaTime. For example, 5 * 0.02 = 0.1 turns a tenth
        // of the remaining angle per frame.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), rotateSpeed * Time.deltaTime);

	}
}
