// Stand-in for XNA Game Studio 3.1's Microsoft.Xna.Framework.Content. The game's art, fonts, sound, video
// and bloom shader are missing, so no file is read: Load hands out a blank placeholder of the asked type that
// keeps its asset name, the same object for the same name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        internal ContentManager() { }

        public string RootDirectory { get; set; }

        public T Load<T>(string assetName)
        {
            if (!loaded.TryGetValue(assetName, out object asset))
                loaded[assetName] = asset = Activator.CreateInstance(typeof(T),
                    BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { assetName }, null);
            return (T)asset;
        }
    }
}
