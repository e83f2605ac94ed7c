/*
 * Fills a leaderboard list from LeanCloud: on start it hides a template row, then awaits the
 * "chongwu" leaderboard results with each user's nickname. For each entry it clones the template
 * under the same parent and fills rank, name and count. If nothing comes back, one placeholder row
 * is shown instead.
 */
using System.Collections.Generic;
using UnityEngine;
using LeanCloud.Storage;
using UnityEngine.UI;
public class NSList : MonoBehaviour
{
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        GetNSList();
    }

	
	// Update is called once per frame
    void Update()
    {
        
    }
	

	
	//获取连胜榜
	async void GetNSList() {
		// The template stays hidden so only its clones appear.
		player.SetActive(false);
		
		LCLeaderboard leaderboard = LCLeaderboard.CreateWithoutData("chongwu", "_User");
		
		var query = await leaderboard.GetResults(-1, 0, 20, new List<string> { "nickname" }, null, null);
		
		
		for(int i = 0; i < query.Count; i++) 
		{
			string name = query[i].User["nickname"].ToString();
			double num = query[i].Value;
			
			// Each clone needs children named Index, Name and Num.
			GameObject temp = Instantiate(player, player.transform.parent.transform);
			temp.transform.Find("Index").gameObject.GetComponent<Text>().text = (i+1).ToString();
			temp.transform.Find("Name").gameObject.GetComponent<Text>().text = name;
			temp.transform.Find("Num").gameObject.GetComponent<Text>().text = num.ToString() + " 次";
			temp.SetActive(true);
		}
		if(query.Count == 0)
		{
			GameObject temp = Instantiate(player, player.transform.parent.transform);
			temp.transform.Find("Index").gameObject.GetComponent<Text>().text = "0";
			temp.transform.Find("Name").gameObject.GetComponent<Text>().text = "目前无人获得，实时更新";
			temp.transform.Find("Num").gameObject.GetComponent<Text>().text = "0 次";
			temp.SetActive(true);
		}
	}
}
