/*
 * Loads the scene at build index sceneToLoad from whichever Unity lifecycle callback changeAt
 * selects; Never leaves all four callbacks doing nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScene : MonoBehaviour
{
	public enum ChangeAt
	{
		Start,
		Awake,
		OnEnable,
		OnDisable,
		Never
	}

    /// <summary>
    /// This is a build index, not a name; Min(0) keeps the inspector value from going negative.
    /// </summary>
    [SerializeField, Min(0)] private int sceneToLoad;
    [SerializeField] private ChangeAt changeAt;

    /// <summary>
    /// Turns the index into a scene file name for display, or gives n/a when the index lies outside
    /// the build list.
    /// </summary>
    private string SceneNameDebug
    {
        get
        {
            if(0 <= sceneToLoad && sceneToLoad < SceneManager.sceneCountInBuildSettings){
                return System.IO.Path.GetFileNameWithoutExtension(SceneUtility.GetScenePathByBuildIndex(sceneToLoad));
            }
            return "n/a";
        }
    }

	void Awake()
	{
		if (changeAt == ChangeAt.Awake) SceneManager.LoadScene(sceneToLoad);
	}

    void Start()
	{
		if (changeAt == ChangeAt.Start) SceneManager.LoadScene(sceneToLoad);
	}

	void OnEnable()
	{
		if (changeAt == ChangeAt.OnEnable) SceneManager.LoadScene(sceneToLoad);
	}

    void OnDisable()
	{
		if (changeAt == ChangeAt.OnDisable) SceneManager.LoadScene(sceneToLoad);
	}

}
