using System.Collections.Generic;
using Sticky.Utils.Services;
using UnityEngine;

namespace Sticky.Utils.CameraControl
{
    /// <summary>
    /// Colour fades over the camera, each kept under the context that added it, drawn over the
    /// screen in every GUI pass.
    /// </summary>
    public class CameraFaderService : IService
    {
        private class Fade
        {
            public object Context;
            public Color From;
            public Color To;
            public float Start;
            public float Duration;
            public bool Removing;

            public float Progress
            {
                get { return Duration > 0f ? Mathf.Clamp01((Time.time - Start) / Duration) : 1f; }
            }

            public Color Current
            {
                get { return From * (1f - Progress) + To * Progress; }
            }
        }

        private readonly List<Fade> fades = new List<Fade>();

        public CameraFaderService(ICallbackService callbackService)
        {
            callbackService.OnGUIEvent += Draw;
        }

        /// <summary>
        /// The colour over the camera now: the latest fade's, clear without one.
        /// </summary>
        public Color Color
        {
            get
            {
                fades.RemoveAll(f => f.Removing && f.Progress >= 1f);
                return fades.Count > 0 ? fades[fades.Count - 1].Current : Color.clear;
            }
        }

        /// <summary>
        /// Replaces the context's fade.
        /// </summary>
        public void AddFade(Color from, Color to, float duration, object context)
        {
            fades.RemoveAll(f => f.Context == context);
            fades.Add(new Fade { Context = context, From = from, To = to, Start = Time.time, Duration = duration });
        }

        /// <summary>
        /// Fades the context's fade out to transparent over the duration, then drops it.
        /// </summary>
        public void RemoveFade(float duration, object context)
        {
            Fade fade = fades.Find(f => f.Context == context);
            if (fade == null)
            {
                return;
            }
            Color now = fade.Current;
            fade.From = now;
            fade.To = new Color(now.r, now.g, now.b, 0f);
            fade.Start = Time.time;
            fade.Duration = duration;
            fade.Removing = true;
        }

        private void Draw()
        {
            Color color = Color;
            if (color.a <= 0f)
            {
                return;
            }
            Color previous = GUI.color;
            GUI.color = color;
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Texture2D.whiteTexture);
            GUI.color = previous;
        }
    }
}
