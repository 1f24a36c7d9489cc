/*
 * cancelAminCamFrist sets Cancel_AnimCAMfristmarhale on the total_script found by tag in Start, so
 * it needs Start to have run first.
 */
using UnityEngine;

public class ux_fristGP : MonoBehaviour {
	
	private total_script Total_script;
	
	public void cancelAminCamFrist()
	{
		Total_script.Cancel_AnimCAMfristmarhale=true;
		
		
		
		}
	
	
	void Start () {
		
		Total_script=GameObject.FindGameObjectWithTag("Total").GetComponent<total_script>() as total_script;
	
		
	
	}
	
		

}
