/*
 * Sequences a cutscene from one seconds counter. At conversaDesaparece the conversation animator
 * gets "start", at camSobe the camera animator gets "go", at nomeAparece nomeJogo is shown, and at
 * passaFase proximaFase loads. Each trigger is set again on every frame after its threshold.
 */
using UnityEngine;

public class GMfinalCutscene1 : MonoBehaviour {

	public Transform camAnimada;
	public Transform conversa;
	
	private Animator anim1;
	private Animator anim2;
	
	public float tempo;
	
	public float conversaDesaparece;
	
	public float camSobe;
	
	public GameObject nomeJogo;
	public float nomeAparece;
	
	public float passaFase;
	
	public int proximaFase;
	
	// Use this for initialization
	void Start () {
		anim1 = camAnimada.GetComponent<Animator>();
		
		anim2 = conversa.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		tempo += Time.deltaTime;
		
		if (tempo >= conversaDesaparece) {
			anim2.SetTrigger("start");
		}
		
		if (tempo >= camSobe) {
			anim1.SetTrigger("go");
		}
		
		if (tempo >= nomeAparece) {
			nomeJogo.SetActive(true);
		}
		
		if (tempo >= passaFase) {
			
			Application.LoadLevel (proximaFase);
		}
	}
}
