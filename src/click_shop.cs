/*
 * Drives the shop screen's buttons. The play button removes the menu music, slides the shop halves
 * away, writes item counts and points to the save file and loads the main scene one second later.
 * Each buy button spends points from pointt.filePoint to add three of one item. The item counter
 * is capped at 36, and then the point display and the item's counter are refreshed. The counters
 * and points live in static fields shared with pointt, show_meat, show_power and show_bomb.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class click_shop : MonoBehaviour {

	GameObject num_point;
	/// <summary>
	/// Holds the price set by the last buy button, before the affordability check reads it.
	/// </summary>
	public static int priceItem = 0;
	// Use this for initialization
	void Start () 
	{
		num_point = GameObject.Find ("num_point");
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnMouseDown()
	{
		if (this.name.Equals ("shop_btn_Play")) {
			GameObject go_desMusic = GameObject.Find ("Music_menu");
			Destroy (go_desMusic);

			GameObject shop = GameObject.Find ("shop_1");
			GameObject shop_2 = GameObject.Find ("shop_2");
			iTween.MoveTo (shop, new Vector2 (0f, 9f), 0.75f);
			iTween.MoveTo (shop_2, new Vector2 (0f, -9f), 0.75f);

			// Written before the delayed load, while the static counters still hold this visit's
			// purchases.
			save_item ();
			Invoke ("delay_main", 1f);
		}
		if (this.name.Equals ("buy_item_1")) {
			priceItem = 5;
			// A purchase needs room below the cap and enough points: with 4 points and a price of
			// 5 the difference is negative, so nothing happens.
			if (show_meat.index_meat < 36 && pointt.filePoint - priceItem >= 0) {
				pointt.filePoint = pointt.filePoint -priceItem;
				num_point.GetComponent<pointt> ().check ();
				show_meat.index_meat += 3;
				// Clamp: a count of 35 becomes 38 after buying and is stored as 36.
				if (show_meat.index_meat > 36) {
					show_meat.index_meat = 36;
				}
				GameObject go_item1 = GameObject.Find ("it1");
				go_item1.GetComponent<show_meat> ().check ();
			}
		}
		if (this.name.Equals ("buy_item_2")) {
			priceItem = 10;
			if (show_power.index_power < 36 && pointt.filePoint - priceItem >= 0) {
				pointt.filePoint = pointt.filePoint -priceItem;
				num_point.GetComponent<pointt> ().check ();
				show_power.index_power += 3;
				if (show_power.index_power > 36) {
					show_power.index_power = 36;
				}
				GameObject go_item2 = GameObject.Find ("it2");
				go_item2.GetComponent<show_power> ().check ();
			}
		}
		if (this.name.Equals ("buy_item_3")) {
			priceItem = 15;
			if (show_bomb.index_bomb < 36 && pointt.filePoint - priceItem >= 0) {
				pointt.filePoint = pointt.filePoint - priceItem;
				num_point.GetComponent<pointt> ().check ();
				show_bomb.index_bomb += 3;
				if (show_bomb.index_bomb > 36) {
					show_bomb.index_bomb = 36;
				}
				GameObject go_item3 = GameObject.Find ("it3");
				go_item3.GetComponent<show_bomb> ().check ();
			}
		}
	}
	void delay_main(){
		if (Application.loadedLevelName == "select_lv") {
			// A chosen level below write_Load.step sets click_replay, which show_bomb's Awake
			// reads to use name_lv instead of the step.
			if (save_name_scene.name_lv < write_Load.step) {
				save_status.click_replay = true;
			} else {
				save_status.click_replay = false;
			}
		}
		Application.LoadLevel ("main");
	}
	// save info item
	public void save_item(){
		string path = Application.persistentDataPath + "/save_info.xml";
		if (File.Exists (path)) {
			XmlDocument document = new XmlDocument ();
			document.XmlResolver = null;
			document.Load (path);
			XmlNodeList node_item = document.SelectNodes ("//info/item");
			XmlNodeList node_point = document.SelectNodes ("//info/step");
			// Every item and step node gets the same values; if the file does not exist, nothing
			// is written.
			foreach (XmlNode currentNode in node_item) {
				currentNode ["meat"].InnerText = show_meat.index_meat.ToString ();
				currentNode ["power"].InnerText = show_power.index_power.ToString ();
				currentNode ["bomb"].InnerText = show_bomb.index_bomb.ToString ();
			}
			foreach (XmlNode currentNode in node_point) {
				currentNode ["point"].InnerText = pointt.filePoint.ToString ();
			}
			document.Save (path);
		}
	}
}
