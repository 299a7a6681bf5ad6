// Stand-in for the play-service plug-in that JSUseExample talks to (sign-in is not rebuilt): put
// beside JSUseExample, it answers the connect message with PlayerConnectd.
using UnityEngine;

public class PlayService : MonoBehaviour
{
	void ConnectToPlaySertivce()
	{
		SendMessage("PlayerConnectd");
	}
}
