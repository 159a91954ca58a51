/*
 * Plain mutable struct grouping a link's color, icon id, text, URI and NothingToShow flag.
 */
using Android.Graphics;
using System;

namespace Events.Android.Controls
{
    internal struct LinkBundle
    {
        public Color Color;
        public int IconId;
        public string Text;
        public bool NothingToShow;
        public Uri LinkUri;
    }
}
