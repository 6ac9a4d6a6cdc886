/*
 * Loads saved progress from save_info.xml in the persistent data folder into static fields at
 * Start, first writing a default file if none exists. The default holds one step element (lv 1,
 * star 0, point 50, score 0) and one item element with meat, power and bomb set to zero. load_file
 * parses lv into step and splits star and score on commas into arr_star and arr_score. It passes
 * point and the item counts to static fields of pointt, show_meat, show_power and show_bomb.
 */
using UnityEngine;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System;

public class write_Load : MonoBehaviour {
	public static string[] arr_star = new string[100];
	public static string[] arr_score = new string[100];
	public static int step;
	// Use this for initialization
	
	void Start () {
		string file_path = Application.persistentDataPath + "/save_info.xml";
		if(!File.Exists(file_path)){
			write_file();
		}
		if(File.Exists(file_path)){
			load_file();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void write_file(){
		string file_path = Application.persistentDataPath + "/save_info.xml";
		// The XML is written to a string first, then parsed into an XmlDocument, which saves it to
		// file_path.
		StringWriter stringWriter = new StringWriter();
		XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);
		xmlTextWriter.Formatting = Formatting.Indented;		
		xmlTextWriter.WriteStartDocument();
		
		xmlTextWriter.WriteStartElement("info");
		xmlTextWriter.WriteStartElement("step");
		xmlTextWriter.WriteElementString("lv","1");
		xmlTextWriter.WriteElementString("star","0");
		xmlTextWriter.WriteElementString("point","50");
		xmlTextWriter.WriteElementString("score","0");
		
		xmlTextWriter.WriteEndElement();
		
		xmlTextWriter.WriteStartElement("item");
		xmlTextWriter.WriteElementString("meat","0");
		xmlTextWriter.WriteElementString("power","0");
		xmlTextWriter.WriteElementString("bomb","0");
		xmlTextWriter.WriteEndElement();
		
		xmlTextWriter.WriteEndDocument();
		
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.LoadXml(stringWriter.ToString());
		
		xmlDocument.Save(file_path);
	}
	void load_file(){
		string file_path = Application.persistentDataPath + "/save_info.xml";
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;

		if(File.Exists(file_path)){
			xmlDoc.Load(file_path);
		}
		XmlNodeList step = xmlDoc.GetElementsByTagName ("step");
		XmlNodeList item = xmlDoc.GetElementsByTagName ("item");
		foreach(XmlNode node in step){
			string s_lv = node["lv"].InnerText;
			// int.Parse throws on text that is not a whole number, so lv, point, meat, power and
			// bomb must each hold one.
			write_Load.step = int.Parse(s_lv);
			string star = node["star"].InnerText;
			// Comma-separated parts fill the array from index 0; for example, "3,2" sets
			// arr_star[0] to "3" and arr_star[1] to "2". Slots past the part count keep their
			// earlier values.
			string[] star_ = star.Split(new char[] {','});
			for (int i = 0 ; i< star_.Length;i++)
			{
				arr_star[i] = star_[i];
			}
			string point = node["point"].InnerText;
			pointt.filePoint = int.Parse(point);
			string score = node["score"].InnerText;
			string[] score_ = score.Split(new char[] {','});
			for (int i = 0 ; i< score_.Length;i++)
			{
				arr_score[i] = score_[i];
			}
		}
		foreach(XmlNode node in item){
			string s_meat= node["meat"].InnerText;
			string s_pow = node["power"].InnerText;
			string s_bomb = node["bomb"].InnerText;
			show_meat.index_meat = int.Parse(s_meat);
			show_power.index_power = int.Parse(s_pow);
			show_bomb.index_bomb = int.Parse(s_bomb);
		}
	}
}
