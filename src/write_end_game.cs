/*
 * Updates save_info.xml in place with values passed in by callers. Each method loads the whole
 * file, overwrites child texts in every info/step element (write_file also does every info/item
 * element), and saves it back. If the file does not exist nothing happens, so write_Load must have
 * created it first. Star and score are stored as given, and write_Load later splits them on
 * commas.
 */
using UnityEngine;
using System.Xml;
using System.IO;
using System.Xml.Serialization;

public class write_end_game : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// write star_score
	public void write_file_star(string score, string point){
		string file_path = Application.persistentDataPath + "/save_info.xml";
		if(File.Exists(file_path)){
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(file_path);

			XmlNodeList item = xmlDoc.SelectNodes("//info/step");
			foreach(XmlNode node in item){
				// Each matched element must have score and point children, because a missing child
				// makes the indexer return null and the InnerText assignment throw.
				node["score"].InnerText = score;
				node["point"].InnerText = point;
			}
			xmlDoc.Save(file_path);
		}
	}

	//write_point_*update point
	public void write_pointt(string point){
		string file_path = Application.persistentDataPath + "/save_info.xml";
		if(File.Exists(file_path)){
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(file_path);
			
			XmlNodeList item = xmlDoc.SelectNodes("//info/step");
			foreach(XmlNode node in item){
				node["point"].InnerText = point;
			}
			xmlDoc.Save(file_path);
		}
	}
	// write_file for end_game
	public void write_file(int level,string star,string score, string meat, string power, string bomb,  string point){
		string file_path = Application.persistentDataPath + "/save_info.xml";
		if(File.Exists(file_path)){
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(file_path);
			
			XmlNodeList item = xmlDoc.SelectNodes("//info/item");
			XmlNodeList level_s = xmlDoc.SelectNodes("//info/step");
			foreach(XmlNode node in item){
				node["meat"].InnerText = meat;
				node["power"].InnerText = power;
				node["bomb"].InnerText = bomb;
			}
			foreach(XmlNode node in level_s){
				node["point"].InnerText = point;
				node["score"].InnerText = score;
				node["star"].InnerText = star;
				// The level is stored as decimal text, which write_Load reads back with int.Parse.
				node["lv"].InnerText = level.ToString();
			}
			xmlDoc.Save(file_path);
		}
	}
	
}
