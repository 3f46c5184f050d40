/*
 * Start and Update are both empty, so attaching this component does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class progressBar : MonoBehaviour
{
    void Start()
    {
       
    }

    void Update()
    {
       
    }
}
