/*
 * Opens the privacy policy page in the browser when OnClick is invoked.
 */
using UnityEngine;

public class privacy : MonoBehaviour
{

    void OnClick()
    {


        Application.OpenURL("http://www.selrorio.example/privacy-policy.php");
    }
}
