/*
 * Lets UI buttons load scenes by build index: a given index for restart, and index 1 for home.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class clicks : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The build index comes from the button's inspector parameter. Passing the current level's
    /// index reloads it from the start.
    /// </summary>
    public void onRestartClick(int level)//retry in the end of each level open inspector notice buildIndex which levelIndex is inserted as int param to restart command,
    //number of this levelIndex is defined inside buildSettings 
    {
            Application.LoadLevel(level);
    }
    public void onHomeClick()
    {
            Application.LoadLevel(1);
    }
}
