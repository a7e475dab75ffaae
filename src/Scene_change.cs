/*
 * Each class here is a click handler for a UI or scene element. When the EventSystem reports a
 * click on the object carrying it, the handler plays a button sound and then replaces the current
 * scene with one fixed scene named in its code. The sound does not come from the class's own
 * AudioSource field: every handler looks up a scene object named "Audio_source_button_click" at
 * click time and plays its own clip through that object's AudioSource. The classes share no fields
 * with each other, only that named object. Within a click the steps run in a fixed order: find the
 * source, set the clip, start playback, then request the scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Clicks reach this handler only if the scene has an EventSystem and a raycaster can hit the
/// object, such as a graphic raycaster on a canvas or a physics raycaster for colliders.
/// </summary>
public class Load_level_7point5 : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Reassigned on every click by the lookup below, so a value set in the Inspector is replaced
    /// before it is used.
    /// </summary>
    public AudioSource audioSource;
    /// <summary>
    /// The sound for this button. It is copied onto the shared source, so buttons with different
    /// clips can use one source.
    /// </summary>
    public AudioClip audioClip;

    /// <summary>
    /// The EventSystem calls this after a press and release both land on this object. The event
    /// data is not read.
    /// </summary>
    public void OnPointerClick(PointerEventData data)
    {
        // GameObject.Find matches active objects by exact name and walks the hierarchy on each
        // click. If no object matches, it returns null, the GetComponent call throws, and no scene
        // is loaded.
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        // The clip must be set before Play, because Play starts whatever clip the source holds at
        // that moment. The shared source keeps the clip set by the most recently clicked handler.
        audioSource.clip = audioClip;
        // If the source is already playing, Play restarts it from the beginning rather than
        // layering a second copy.
        audioSource.Play();
        // Loading by name needs the scene listed in the build settings. In the default Single mode
        // the current scene is unloaded, so the sound continues only if the object holding the
        // source persists across scene loads.
        SceneManager.LoadScene("Level_7.5");
    }
}

/// <summary>
/// Runs the same four steps as the handler above and differs only in the scene name passed to
/// LoadScene.
/// </summary>
public class Load_level_7point6 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // The load is requested in the same call that starts the sound, so nothing waits for the
        // clip to finish.
        SceneManager.LoadScene("Level_7.6");
    }
}

public class Load_level_7point7 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // The scene name is matched as written, so renaming a scene asset also means changing this
        // string.
        SceneManager.LoadScene("Level_7.7");
    }
}

public class Load_level_8point1 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        // If the found object has no AudioSource, GetComponent yields null and assigning the clip
        // below fails instead.
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_8.1");
    }
}

public class Load_level_8point2 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // LoadScene returns at once, and the new scene finishes loading on the next frame.
        SceneManager.LoadScene("Level_8.2");
    }
}

public class Load_level_8point3 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_8.3");
    }
}

public class Load_level_8point4 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Level_8.4". The string is not checked here, so an unknown name only fails
        // when LoadScene runs.
        SceneManager.LoadScene("Level_8.4");
    }
}

public class Load_level_8point5 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_8.5");
    }
}

public class Load_level_8point6 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Level_8.6". Any objects in the old scene, including this handler, are
        // destroyed when the load completes.
        SceneManager.LoadScene("Level_8.6");
    }
}

public class Load_level_8point7 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_8.7");
    }
}

public class Load_level_8point8 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Level_8.8", the last handler with the 8.x prefix in this file.
        SceneManager.LoadScene("Level_8.8");
    }
}

public class Load_level_9point1 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // The 9.x handlers follow the same pattern, with the scene name built from the digits in
        // the class name.
        SceneManager.LoadScene("Level_9.1");
    }
}

public class Load_level_9point2 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_9.2");
    }
}

public class Load_level_9point3 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_9.3");
    }
}

public class Load_level_9point4 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_9.4");
    }
}

public class Load_level_9point5 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_9.5");
    }
}

public class Load_level_9point6 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // The string passed here is "level_9.6". It must equal the scene's name exactly as stored
        // in the build settings.
        SceneManager.LoadScene("level_9.6");
    }
}

public class Load_level_9point7 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_9.7");
    }
}

public class Load_level_9point8 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_9.8");
    }
}

public class Load_level_9point9 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Level_9.9", the last handler with the 9.x prefix.
        SceneManager.LoadScene("Level_9.9");
    }
}

public class Load_level_Spoint1 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // The S.x handlers load scenes named "Level_S." followed by a digit, using the same sound
        // lookup.
        SceneManager.LoadScene("Level_S.1");
    }
}

public class Load_level_Spoint2 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_S.2");
    }
}

public class Load_level_Spoint3 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_S.3");
    }
}

public class Load_level_Spoint4 : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Level_S.4".
        SceneManager.LoadScene("Level_S.4");
    }
}

public class Load_level_bronze : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Bronze, silver and gold each have their own handler class, and each targets a scene
        // named after its tier.
        SceneManager.LoadScene("Level_Bronze");
    }
}

public class Load_level_gold : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        SceneManager.LoadScene("Level_Gold");
    }
}

public class Load_level_latent_labyrinth : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Level_latent_labyrinth". The name does not follow the numbered pattern, so it
        // is not derived from any other handler's string.
        SceneManager.LoadScene("Level_latent_labyrinth");
    }
}

/// <summary>
/// Handler for returning to the level selection scene.
/// </summary>
public class Load_level_select : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;
    bool loadScene;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Level_select". Attach this to any button in any scene that should lead back
        // to that selection screen.
        SceneManager.LoadScene("Level_select");
    }
}

public class Load_level_silver : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Level_Silver". The capital S must match the scene name.
        SceneManager.LoadScene("Level_Silver");
    }
}

/// <summary>
/// Despite its name, this handler loads the scene "Title_screen_SCENE_2".
/// </summary>
public class Load_main_menu : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Any scene containing this button must also contain the "Audio_source_button_click"
        // object, or the lookup throws before this load runs.
        SceneManager.LoadScene("Title_screen_SCENE_2");
    }
}

/// <summary>
/// Handler for the options screen.
/// </summary>
public class Load_options : MonoBehaviour, IPointerClickHandler
{
    public AudioSource audioSource;
    public AudioClip audioClip;
    bool loadScene;

    public void OnPointerClick(PointerEventData data)
    {
        audioSource = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.Play();
        // Target is "Options". Like every handler here, it replaces the whole current scene
        // instead of adding the options scene on top of it.
        SceneManager.LoadScene("Options");
    }
}
