/*
 * Share buttons that pass a fixed message and link to SocialConnector.Share. SocialPost sends the
 * completion message and SocialPostTitle sends the app title message, both with the same link.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SocialConnector
{
    public class SocialConnectorPost : MonoBehaviour
    {
        public void SocialPost()
        {
            string textToSend = "cube90 complete !! #cube90 #vallavik ";
            string url = "vallavik.com/r/c90.html";
            SocialConnector.Share(textToSend, url);
        }

        public void SocialPostTitle()
        {

            string textToSend = "Cube rolling App - cube90 - #cube90 #vallavik ";
            string url = "vallavik.com/r/c90.html";
            SocialConnector.Share(textToSend, url);
        }
    }

}
