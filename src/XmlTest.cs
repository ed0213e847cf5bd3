/*
 * Downloads an XML list and fills four icon widgets from it. Start builds the arrays and starts
 * FinishDownload, which copies up to three child texts per item into the static DataFromXml table
 * and then raises IsTextDownloadComplete. Update sees that flag, or F9, and starts
 * FinishDownload_Image for each row that has a third field; that coroutine adds a texture widget
 * to the matching Icons entry. Return restarts the text download, and the static Icon buttons open
 * each row's second field as a link.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
public class XmlTest : MonoBehaviour {

string url;
  public string[] lines;
	void Start () {
       
		    url = "http://apps.example/apps.xml";
		    urlArr = new string[4];
		    TextursArr  =new Texture2D[4];

		    urlArr[0] = url1;
		    urlArr[1] = url2;
		    urlArr[2] = url3;
		    urlArr[3] = url4;
      // This table is allocated before Download because FinishDownload sizes its loops from the
      // table's dimensions.
      DataFromXml = new string[4,3];
      Download();
      for(int i=0;i<4;i++)
      {
      Icons[i].animation["TestAnim1"].speed = 0.3f;
      
      }

	}
	public string txt = string.Empty;
	
		
	
	public string[] urlArr;
	string  url1;
	string  url2;
	string  url3;
	string  url4;
	string  url5;
	string  url6;
	string  TextureUrl_1;
	string  TextureUrl_2;
	string  TextureUrl_3;
	string  TextureUrl_4;
		public GameObject[] Icons;
    public Texture2D[] TextursArr;
	void Update () {
      if(Input.GetKeyDown(KeyCode.Return))
      {
         Download(); 
      }
       
     if(Input.GetKeyDown(KeyCode.F9) || IsTextDownloadComplete)
      {
        for(int i=0;i<4;i++)
        {
          if(DataFromXml[i,2] != null)
            StartCoroutine(FinishDownload_Image(DataFromXml[i,2],TextursArr[i],i));

        }
        // Clearing the flag here means each finished text download starts the image requests only
        // once.
        IsTextDownloadComplete = false;
      }       
	}
  bool IsTextDownloadComplete;

WWW www;
XmlDocument xmldoc ;

public static string[,] DataFromXml ;
	public static void Icon1_Butt()
	{
		
		Application.OpenURL(DataFromXml[0,1]);
	}	
     public static void Icon2_Butt()
  {
    
    Application.OpenURL(DataFromXml[1,1]);
  }
	public static void Icon3_Butt()
	{
		
		Application.OpenURL(DataFromXml[2,1]);
	}
  public static void Icon4_Butt()
  {
    
    Application.OpenURL(DataFromXml[3,1]);
  }
void Download()
{
   StartCoroutine(FinishDownload(url));
}
IEnumerator FinishDownload(string url) { 

 	    WWW hs_get = new WWW(url);

        yield return hs_get;
	    XmlDocument doc = new XmlDocument();
	    doc.XmlResolver = null;
	    doc.LoadXml(hs_get.text);
	    xmldoc = doc;
       // Clamping keeps writes inside the table: six items in the XML fill only rows 0 to 3, and
       // an item with five children fills only columns 0 to 2.
       int itemCount = Mathf.Min(xmldoc.DocumentElement.ChildNodes.Count, DataFromXml.GetLength(0));
       for(int i=0;i<itemCount;i++) 
	    {
          XmlNode item = xmldoc.DocumentElement.ChildNodes[i];
          int fieldCount = Mathf.Min(item.ChildNodes.Count, DataFromXml.GetLength(1));
          for(int j=0;j<fieldCount;j++)
          {
            DataFromXml[i,j] = item.ChildNodes[j].InnerText;
          }
	   }
       IsTextDownloadComplete = true;
   }

   IEnumerator FinishDownload_Image(string url,Texture2D TextureToCopy, int no ) {

         WWW hs_get2 = new WWW(url);
         yield return hs_get2;

  	     TextureToCopy  = hs_get2.texture;
     TextursArr[no]  = TextureToCopy;
          UITexture   ut  =    NGUITools.AddWidget<UITexture>(Icons[no]);
         ut.material = new Material(Shader.Find("Unlit/Transparent Colored"));
     ut.material.mainTexture = TextursArr[no];
   }
     
}
