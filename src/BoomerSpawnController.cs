/*
 * Spawns boomer prefabs when the player ship enters this trigger. Start caches the parent
 * BoomerSpawner, a child BoomerLight, the player controller and the spawn points. Entering sets
 * closeEnough on the spawner, lights the BoomerLight and instantiates one boomer; leaving clears
 * those flags.
 */
using UnityEngine;
public class BoomerSpawnController : MonoBehaviour {
	public BoomerSpawner boomerScript;
	public BoomerLight lightScript;
	public float timer = 0.2f;
	public bool inTrigger;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	public GameObject boomerPrefab;
	public Transform boomerSpawns;
	private Transform[] boomerSpawnPoints;
	public float boomerInterval = 1;
	private float nextBoomerSpawnTime;
	void Start(){
		int childIndex = 0;
		boomerScript = (BoomerSpawner) transform.parent.GetComponent("BoomerSpawner");
		lightScript = (BoomerLight) GetComponentInChildren(typeof(BoomerLight));
		// The controller is read from the object tagged Player; the name lookup only decides which
		// controller type to fetch.
		if (GameObject.Find("Lander3 NEW"))
			shipScript = (PlayerControllerClassic) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic));
		if (GameObject.Find("Lander3 NEW Cargo"))
			shipScript2 = (PlayerControllerCargo) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo));
		boomerSpawnPoints = new Transform[boomerSpawns.childCount];
		// Copies each direct child of boomerSpawns into the array in hierarchy order; SpawnBoomer
		// needs at least one.
		foreach(Transform child in boomerSpawns) {
			boomerSpawnPoints[childIndex] = child;
			childIndex++;
		}
	}
	void OnTriggerEnter (Collider tick){
		if((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			boomerScript.closeEnough = true;
			inTrigger = true;
			Tick();
		}
	}
	void OnTriggerExit (Collider tick){
		// Runs for any collider leaving, before the tag check.
		lightScript.ticking = false;
		if((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			boomerScript.closeEnough = false;
			inTrigger = false;
		}
	}
	void Tick(){
		lightScript.ticking = true;
		Boom();
	}
	void Boom(){
		if (inTrigger == true)
			SpawnBoomer();
	}
	void SpawnBoomer(){
		// The int overload excludes the maximum, so with 3 spawn points fireLocation is 0, 1 or 2.
		int fireLocation = Random.Range(0,boomerSpawnPoints.Length);
		Instantiate(boomerPrefab, boomerSpawnPoints[fireLocation].position, boomerSpawnPoints[fireLocation].rotation);
	}
}
