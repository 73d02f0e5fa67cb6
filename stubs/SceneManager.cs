// A stand-in for the Unity engine's scene loading.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Action BuildScene;

    public static void LoadScene(int sceneBuildIndex)
    {
        Time.Log($"scene {sceneBuildIndex} loads");
        GameObject.Scene.Clear();
        Time.Due.Clear();
        BuildScene();
    }
}
