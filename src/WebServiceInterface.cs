/// <summary>
/// Callback for WebServiceController: operation names the request (5 is ADD PLAYER) and HTTP_StatusCode is the
/// server's answer, 0 when it could not be reached.
/// </summary>
public interface WebServiceInterface {
	void Request(object myobject,int operation,int HTTP_StatusCode);
}
