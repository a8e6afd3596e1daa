// Stand-in for Unity's UI, EventSystems, SceneManagement and Advertisements namespaces: only the
// members that the game's scripts and the example host use. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public float fillAmount = 1;
        public void SetNativeSize() { }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }

    /// <summary>
    /// A click reaches the listeners only while the button is enabled.
    /// </summary>
    public class Button : Behaviour, IPointerClickHandler
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() => listeners.ForEach(call => call());
        }

        public void OnPointerClick(PointerEventData eventData) => onClick.Invoke();
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Loads over a few frames, then the scene registered under this name replaces the open one.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.loadSceneAsync(sceneName);
        public static void LoadScene(string sceneName) => Engine.loadScene(sceneName);
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Nothing in the project calls it; it makes the namespace that LevelAndUpgradeManager imports.
    /// </summary>
    public static class Advertisement
    {
    }
}
