using UnityEngine;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;

/// <summary>
/// Sits on the GameControl prefab and talks to the ranking server; each answer goes back through the caller's
/// WebServiceInterface.Request.
/// </summary>
public class WebServiceController : MonoBehaviour {

	public const int OPERATION_ADD_PLAYER = 5;

	// Set on the prefab; it points at the ranking server.
	public string urlServer = "http://localhost:5080/";

	public static WebServiceController getInstance(){
		return GameControl.getInstance().webServer;
	}

	/// <summary>
	/// Posts the player's ranking entry as JSON. The answer is the entry the server sends back, and the status
	/// is 0 when the server can't be reached.
	/// </summary>
	public void sendPostRanking(WebServiceInterface webServiceInterface){
		ObjectRanking objectRanking = new ObjectRanking();
		objectRanking.setName(GameControl.getInstance().ownerUser.getName());
		objectRanking.setScore(GameControl.getInstance().ownerUser.getScore());
		objectRanking.setPlatform(Application.platform.ToString());

		Hashtable data = new Hashtable();
		data.Add("name", objectRanking.getName());
		data.Add("score", objectRanking.getScore());
		data.Add("platform", objectRanking.getPlatform());

		Hashtable answer = null;
		int statusCode = 0;
		try{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlServer+"ranking");
			request.Method = "POST";
			request.ContentType = "application/json";
			request.Timeout = 10000;
			byte[] body = Encoding.UTF8.GetBytes(data.toJson());
			using(Stream stream = request.GetRequestStream()){
				stream.Write(body, 0, body.Length);
			}
			using(HttpWebResponse response = (HttpWebResponse)request.GetResponse()){
				statusCode = (int)response.StatusCode;
				answer = new StreamReader(response.GetResponseStream()).ReadToEnd().hashtableFromJson();
			}
		}
		catch(WebException e){
			if(e.Response != null){
				statusCode = (int)((HttpWebResponse)e.Response).StatusCode;
			}
		}
		webServiceInterface.Request(answer, OPERATION_ADD_PLAYER, statusCode);
	}
}
