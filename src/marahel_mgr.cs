/*
 * Sets total_in_marahel_mgr.minGoal_marhale once, in Start, from its level: 3 for levels 86 and
 * 93, 2 for the other listed levels, and 1 for any other value. The level must therefore be set
 * before this Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class marahel_mgr : MonoBehaviour {
	public total_script total_in_marahel_mgr;
	// Use this for initialization
	void Start () {
		switch (total_in_marahel_mgr.level) {
		case 23:  case 26:   case 30:    case 33:    case 40:
			total_in_marahel_mgr.minGoal_marhale = 2;
			break;
		case 43:   case 46:    case 49:    case 52:    case  55:   case 59:
			total_in_marahel_mgr.minGoal_marhale = 2;
			break;
		case 62:   case 64:    case 67:    case 70:    case  74:   case 77:   case 79:
			total_in_marahel_mgr.minGoal_marhale = 2;
			break;
		case 82:   case 88:    case 91:   case 96:    case  100: 
			total_in_marahel_mgr.minGoal_marhale = 2;
			break;
		case 86:   case 93: 
			total_in_marahel_mgr.minGoal_marhale = 3;
			break;
		default:
			total_in_marahel_mgr.minGoal_marhale = 1;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
